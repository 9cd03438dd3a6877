using System;
using System.Windows.Forms;

namespace ScubaScreenSaver
{
    /// <summary>
    /// The settings dialog. The controls show libConfig's values; only OK writes them back to
    /// config.ini.
    /// </summary>
    public partial class FormSaverSetting : Form
    {
        //--- constructor ------------------------
        public FormSaverSetting()
        {
            InitializeComponent();
        }

        //--- events ------------------------
        private void FormSaverSetting_Load(object sender, EventArgs e)
        {
            this.showConfigData();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            libConfig myConfig = libConfig.getInstance();

            myConfig.serverAccess = this.checkBoxServerAccess.Checked;
            myConfig.imagehost = this.textBoxImagehost.Text;
            myConfig.serverDuration = (int)this.numericUpDownServerDuration.Value;
            myConfig.ServerOnlyOnce = this.checkBoxServerOnlyOnce.Checked;
            myConfig.slideshow = (int)this.numericUpDownSlideshow.Value;
            myConfig.useDefaultImages = this.checkBoxUseDefaultImages.Checked;
            myConfig.logSwitch = this.checkBoxLogSwitch.Checked;
            myConfig.logFilePath = this.textBoxLogFilePath.Text;
            myConfig.saveConfigData();

            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            libConfig.getInstance().resetSettings();
            libConfig.getInstance().loadConfigData();
            this.showConfigData();
        }

        //--- controls ------------------------
        private void showConfigData()
        {
            libConfig myConfig = libConfig.getInstance();

            this.checkBoxServerAccess.Checked = myConfig.serverAccess;
            this.textBoxImagehost.Text = myConfig.imagehost;
            this.numericUpDownServerDuration.Value = myConfig.serverDuration;
            this.checkBoxServerOnlyOnce.Checked = myConfig.ServerOnlyOnce;
            this.numericUpDownSlideshow.Value = myConfig.slideshow;
            this.checkBoxUseDefaultImages.Checked = myConfig.useDefaultImages;
            this.checkBoxLogSwitch.Checked = myConfig.logSwitch;
            this.textBoxLogFilePath.Text = myConfig.logFilePath;
        }
    }
}
