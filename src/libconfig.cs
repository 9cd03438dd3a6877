/*
 * Holds the screen saver's settings in one shared instance backed by config.ini in the photo
 * folder, which it reads and writes through the Windows profile-string APIs. The instance is
 * created when the class is first used. Its constructor creates the folder if needed, writes
 * default values when the file is absent and then loads every setting into the properties.
 * saveConfigData, loadConfigData and resetSettings use the same key names. Values are stored as
 * text, so booleans round-trip as "True" and "False".
 */
using System;
using System.Runtime.InteropServices;

namespace ScubaScreenSaver
{
    public class libConfig
    {


        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString
            , uint nSize, string lpFileName);

        /// <summary>
        /// Same call bound to the ANSI entry point; it fills a byte array instead of a
        /// StringBuilder.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
        public static extern uint GetPrivateProfileStringByByteArray(string lpAppName, string lpKeyName, string lpDefault, byte[] lpReturnedString
            , uint nSize, string lpFileName);

        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        /// <summary>
        /// Writes one key, creating the file and section if they don't exist yet.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// Built by the static initializer, so construction runs once, on first access to the
        /// class.
        /// </summary>
        private static libConfig myInstance = new libConfig();   //for singleton pattern

        //--- constructor ------------------------
        private string configDir = libGlobalValues.getPhotoSavePath();

        /// <summary>
        /// Private, so getInstance is the only way to reach the settings.
        /// </summary>
        private libConfig()
        {

            //--- Setting the configDir
            string photoSaveDir = libGlobalValues.getPhotoSavePath();
            if (!System.IO.Directory.Exists(photoSaveDir))
            {
                System.IO.Directory.CreateDirectory(photoSaveDir);
            }

            //--- Setting the ConfigFile
            string configFile = libGlobalValues.getConfigFileName();
            if (!System.IO.File.Exists(configFile))
            {
                libFileLog.getInstance().writeLog("Resetting Config Data");
                // Defaults are written before loading, so a fresh install reads these values
                // instead of the per-key fallbacks in the getters.
                this.resetSettings();
            }

            libFileLog.getInstance().writeLog("Loading Config Data");
            loadConfigData();
        }

        /// <summary>
        /// Nothing reaches the log when logging is off, since writeLog checks logSwitch.
        /// </summary>
        public void dumpConfigSettings()
        {
            libFileLog.getInstance().writeLog("*** Config Data Dump");
            libFileLog.getInstance().writeLog(string.Format("logSwitch={0}", this.logSwitch.ToString()));
            libFileLog.getInstance().writeLog(string.Format("logFilePath={0}", this.logFilePath));
            libFileLog.getInstance().writeLog(string.Format("slideshow={0}", this.slideshow));
            libFileLog.getInstance().writeLog(string.Format("imagehost={0}", this.imagehost));
            libFileLog.getInstance().writeLog(string.Format("serverAccess={0}", this.serverAccess.ToString()));
            libFileLog.getInstance().writeLog(string.Format("serverDuration={0}", this.serverDuration.ToString()));
            libFileLog.getInstance().writeLog(string.Format("ServerOnlyOnce={0}", this.ServerOnlyOnce.ToString()));
            libFileLog.getInstance().writeLog(string.Format("useDefaultImages={0}", this.useDefaultImages.ToString()));
        }

        /// <summary>
        /// Changes to the properties persist only once this is called.
        /// </summary>
        public void saveConfigData()
        {
            string strConfigfile = libGlobalValues.getConfigFileName();
            string strConfigAppName = libGlobalValues.getConfigAppName();

            // The key is server_access even though the property is serverAccess; save, load and
            // reset all use this spelling.
            WritePrivateProfileString(strConfigAppName, "server_access", this.serverAccess.ToString(), strConfigfile);
            WritePrivateProfileString(strConfigAppName, "logSwitch", this.logSwitch.ToString(), strConfigfile);
            WritePrivateProfileString(strConfigAppName, "logFilePath", this.logFilePath, strConfigfile);
            WritePrivateProfileString(strConfigAppName, "imagehost", this.imagehost, strConfigfile);
            WritePrivateProfileString(strConfigAppName, "slideshow", this.slideshow.ToString(), strConfigfile);
            WritePrivateProfileString(strConfigAppName, "serverDuration", this.serverDuration.ToString(), strConfigfile);
            WritePrivateProfileString(strConfigAppName, "ServerOnlyOnce", this.ServerOnlyOnce.ToString(), strConfigfile);
            WritePrivateProfileString(strConfigAppName, "useDefaultImages", this.useDefaultImages.ToString(), strConfigfile);
        }


        /// <summary>
        /// Overwrites every property from the file, discarding any unsaved changes.
        /// </summary>
        public void loadConfigData()
        {
            this.serverAccess = getConfigBool("server_access");
            this.logSwitch = getConfigBool("logSwitch");
            this.logFilePath = getConfigString("logFilePath");
            this.imagehost = getConfigString("imagehost");
            this.slideshow = getConfigInt("slideshow");
            this.serverDuration = getConfigInt("serverDuration");
            this.ServerOnlyOnce = getConfigBool("ServerOnlyOnce");
            this.useDefaultImages = getConfigBool("useDefaultImages");
        }

        private bool getConfigBool(string keyname)
        {
            string configFile = libGlobalValues.getConfigFileName();
            string configAppName = libGlobalValues.getConfigAppName();
            System.Text.StringBuilder temp = new System.Text.StringBuilder(1024);
            // A missing key yields "False"; the buffer holds at most 1024 characters, terminator
            // included.
            GetPrivateProfileString(configAppName, keyname, "False", temp, Convert.ToUInt32(temp.Capacity), configFile);

            // Only text that parses as true or false (any case, surrounding spaces allowed) is
            // accepted; anything else throws FormatException out of the loader.
            return System.Convert.ToBoolean(temp.ToString());
        }

        private int getConfigInt(string keyname)
        {
            string configFile = libGlobalValues.getConfigFileName();
            string configAppName = libGlobalValues.getConfigAppName();

            // A missing key yields 0.
            return (int)GetPrivateProfileInt(configAppName, keyname, 0, configFile);
        }

        private string getConfigString(string keyname)
        {
            string configFile = libGlobalValues.getConfigFileName();
            string configAppName = libGlobalValues.getConfigAppName();

            System.Text.StringBuilder temp = new System.Text.StringBuilder(1024);
            GetPrivateProfileString(configAppName, keyname, "", temp, Convert.ToUInt32(temp.Capacity), configFile);

            // A missing key yields an empty string, and values longer than the buffer come back
            // truncated.
            return temp.ToString();
        }

        public void resetSettings()
        {
            string strConfigfile = libGlobalValues.getConfigFileName();
            string strConfigAppName = libGlobalValues.getConfigAppName();

            WritePrivateProfileString(strConfigAppName, "server_access", "False", strConfigfile);
            WritePrivateProfileString(strConfigAppName, "logSwitch", "False", strConfigfile);
            WritePrivateProfileString(strConfigAppName, "logFilePath", @"c:\temp\log.txt", strConfigfile);
            WritePrivateProfileString(strConfigAppName, "imagehost", "", strConfigfile);
            WritePrivateProfileString(strConfigAppName, "slideshow", "30000", strConfigfile);
            // WorkerThread compares serverDuration in minutes, so this default allows a catalog
            // fetch at most once every 30 minutes.
            WritePrivateProfileString(strConfigAppName, "serverDuration", "30", strConfigfile);
            WritePrivateProfileString(strConfigAppName, "ServerOnlyOnce", "True", strConfigfile);
            WritePrivateProfileString(strConfigAppName, "useDefaultImages", "True", strConfigfile);
        }

        //--- property --


        public Boolean serverAccess
        {
            get;
            set;
        }

        public Boolean logSwitch
        {
            get;
            set;
        }

        public String logFilePath
        {
            get;
            set;
        }

        public String imagehost
        {
            get;
            set;
        }

        public Int32 slideshow
        {
            get;
            set;
        }

        public Int32 serverDuration
        {
            get;
            set;
        }

        public Boolean ServerOnlyOnce
        {
            get;
            set;
        }

        public Boolean useDefaultImages
        {
            get;
            set;
        }


        //--- Singleton
        public static libConfig getInstance()
        {
            return myInstance;
        }

    }
}
