using System;
using System.Windows.Forms;
using System.Reflection;

namespace ScubaScreenSaver
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Touching the config first builds the singleton. This creates the data folder and
            // config file and loads logSwitch before the first log write.
            libConfig.getInstance();

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // Log the location of the executing assembly.
            libFileLog.getInstance().writeLog(Assembly.GetExecutingAssembly().Location);

            if (args.Length > 0)
            {
                // Lower-cased and trimmed so /C and /c match alike.
                string firstArg = args[0].ToLower().Trim();
                string secondArg = null;

                // A switch with its value attached, e.g. "/p:123456", splits into "/p" and
                // "123456". Index 3 skips the separator character.
                if (firstArg.Length > 2)
                {
                    // Handle cases where the /c or /p argument is directly appended with its value (no space)
                    secondArg = firstArg.Substring(3).Trim();
                    firstArg = firstArg.Substring(0, 2);
                }
                else if (args.Length > 1)
                {
                    // Otherwise, assume the /c or /p argument is followed by a space
                    secondArg = args[1];
                }

                if (firstArg == "/c") // Configuration mode
                {
                    libFileLog.getInstance().writeLog("*****Configuration Mode Start");
                    Application.Run(new FormSaverSetting());
                }
                else if (firstArg == "/p") // Preview mode
                {
                    if (secondArg == null)
                    {
                        MessageBox.Show("Sorry, but the expected window handle was not provided.",
                            "ScreenSaver", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    libFileLog.getInstance().writeLog("*****Preview Mode Start");
                    // The preview handle must be a decimal number; long.Parse throws otherwise.
                    IntPtr previewWndHandle = new IntPtr(long.Parse(secondArg));
                    Application.Run(new FormScreenSaver(previewWndHandle));
                }
                else if (firstArg == "/s") // Full-screen mode
                {
                    libFileLog.getInstance().writeLog("*****Full-Screen Mode Start");
                    ShowScreenSaver();
                    // The loop is run without a form, so closing one screen's form does not end
                    // it. It keeps running until Application.Exit is called.
                    Application.Run();
                }
                else
                {
                    MessageBox.Show("Sorry, but the command line argument '" + firstArg + "' is not valid.",
                        "ScreenSaver", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else // No arguments - treat like /c
            {
                libFileLog.getInstance().writeLog("*****No Arguments Setting Mode Start");
                Application.Run(new FormSaverSetting());
            }
        }

    /// <summary>
    /// One form per monitor, sized to that screen's Bounds, so every display is covered.
    /// </summary>
    static void ShowScreenSaver()
    {
        FormScreenSaver screensaver;

        // Create a new full-screen screen saver on each screen
        foreach (Screen screen in Screen.AllScreens)
        {
            screensaver = new FormScreenSaver(screen.Bounds);
            screensaver.Show();
        }
    }
}
}
