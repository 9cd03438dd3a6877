using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ScubaScreenSaver.Tests
{
    public class SettingTests
    {
        [Fact]
        public void okSavesTheControlsToConfigIni()
        {
            libConfig myConfig = libConfig.getInstance();
            FormSaverSetting form = new FormSaverSetting();
            form.Show();

            TestData.find<TextBox>(form, "textBoxImagehost").Text = "http://127.0.0.1:8000/catalog.txt";
            TestData.find<NumericUpDown>(form, "numericUpDownSlideshow").Value = 4321;
            TestData.find<CheckBox>(form, "checkBoxServerAccess").Checked = true;
            TestData.find<Button>(form, "buttonOK").PerformClick();

            myConfig.imagehost = "";
            myConfig.loadConfigData();
            Assert.True(form.IsDisposed);
            Assert.Equal("http://127.0.0.1:8000/catalog.txt", myConfig.imagehost);
            Assert.Equal(4321, myConfig.slideshow);
            Assert.True(myConfig.serverAccess);
        }

        [Fact]
        public void cancelSavesNothing()
        {
            libConfig.getInstance();
            byte[] before = File.ReadAllBytes(libGlobalValues.getConfigFileName());
            FormSaverSetting form = new FormSaverSetting();
            form.Show();

            TestData.find<TextBox>(form, "textBoxLogFilePath").Text = "changed.txt";
            TestData.find<NumericUpDown>(form, "numericUpDownServerDuration").Value = 7;
            TestData.find<Button>(form, "buttonCancel").PerformClick();

            Assert.True(form.IsDisposed);
            Assert.Equal(before, File.ReadAllBytes(libGlobalValues.getConfigFileName()));
            Assert.NotEqual("changed.txt", libConfig.getInstance().logFilePath);
        }

        [Fact]
        public void logIsWrittenOnlyWhileLogSwitchIsOn()
        {
            libConfig myConfig = libConfig.getInstance();
            string logFile = Path.Combine(TestData.clearPhotoFolder(), "test.log");
            myConfig.logFilePath = logFile;

            myConfig.logSwitch = false;
            libFileLog.getInstance().writeLog("while off");
            Assert.False(File.Exists(logFile));

            myConfig.logSwitch = true;
            libFileLog.getInstance().writeLog("while on");
            myConfig.logSwitch = false;
            libFileLog.getInstance().writeLog("off again");

            string log = File.ReadAllText(logFile);
            Assert.Contains("while on", log);
            Assert.DoesNotContain("off again", log);
        }
    }
}
