/*
 * Appends timestamped lines to the file named by libConfig.logFilePath, but only when logSwitch is
 * on. A lock serializes writers within the process, and each call opens and closes the file. Any
 * failure, such as an empty or unwritable path, is silently ignored.
 */
using System;

using System.IO;

namespace ScubaScreenSaver
{
    public class libFileLog
    {

        object lockobj = new object();

        static libFileLog myInstance = new libFileLog();   //for singleton pattern

        private libFileLog()
        {

        }

        public static libFileLog getInstance()
        {
            return myInstance;
        }

        public void writeLog(string txt)
        {
            try
            {
                if (!libConfig.getInstance().logSwitch)
                    return;

                lock (lockobj)
                {
                    using (StreamWriter sw = new StreamWriter(libConfig.getInstance().logFilePath, true))
                    {
                        sw.WriteLine(System.DateTime.Now.ToString() + ":" + txt);
                    }
                }

            }
            catch (Exception)
            {

            }

        }

    }
}
