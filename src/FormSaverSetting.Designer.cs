namespace ScubaScreenSaver
{
    partial class FormSaverSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxServerAccess = new System.Windows.Forms.CheckBox();
            this.labelImagehost = new System.Windows.Forms.Label();
            this.textBoxImagehost = new System.Windows.Forms.TextBox();
            this.labelServerDuration = new System.Windows.Forms.Label();
            this.numericUpDownServerDuration = new System.Windows.Forms.NumericUpDown();
            this.checkBoxServerOnlyOnce = new System.Windows.Forms.CheckBox();
            this.labelSlideshow = new System.Windows.Forms.Label();
            this.numericUpDownSlideshow = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseDefaultImages = new System.Windows.Forms.CheckBox();
            this.checkBoxLogSwitch = new System.Windows.Forms.CheckBox();
            this.labelLogFilePath = new System.Windows.Forms.Label();
            this.textBoxLogFilePath = new System.Windows.Forms.TextBox();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServerDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlideshow)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxServerAccess
            // 
            this.checkBoxServerAccess.AutoSize = true;
            this.checkBoxServerAccess.Location = new System.Drawing.Point(12, 12);
            this.checkBoxServerAccess.Name = "checkBoxServerAccess";
            this.checkBoxServerAccess.TabIndex = 0;
            this.checkBoxServerAccess.Text = "Download photos from the image host";
            // 
            // labelImagehost
            // 
            this.labelImagehost.AutoSize = true;
            this.labelImagehost.Location = new System.Drawing.Point(12, 43);
            this.labelImagehost.Name = "labelImagehost";
            this.labelImagehost.TabIndex = 1;
            this.labelImagehost.Text = "Image host catalog:";
            // 
            // textBoxImagehost
            // 
            this.textBoxImagehost.Location = new System.Drawing.Point(150, 40);
            this.textBoxImagehost.Name = "textBoxImagehost";
            this.textBoxImagehost.Size = new System.Drawing.Size(300, 20);
            this.textBoxImagehost.TabIndex = 2;
            // 
            // labelServerDuration
            // 
            this.labelServerDuration.AutoSize = true;
            this.labelServerDuration.Location = new System.Drawing.Point(12, 71);
            this.labelServerDuration.Name = "labelServerDuration";
            this.labelServerDuration.TabIndex = 3;
            this.labelServerDuration.Text = "Catalog every (minutes):";
            // 
            // numericUpDownServerDuration
            // 
            this.numericUpDownServerDuration.Location = new System.Drawing.Point(150, 68);
            this.numericUpDownServerDuration.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownServerDuration.Name = "numericUpDownServerDuration";
            this.numericUpDownServerDuration.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownServerDuration.TabIndex = 4;
            // 
            // checkBoxServerOnlyOnce
            // 
            this.checkBoxServerOnlyOnce.AutoSize = true;
            this.checkBoxServerOnlyOnce.Location = new System.Drawing.Point(12, 96);
            this.checkBoxServerOnlyOnce.Name = "checkBoxServerOnlyOnce";
            this.checkBoxServerOnlyOnce.TabIndex = 5;
            this.checkBoxServerOnlyOnce.Text = "Load the catalog only once a run";
            // 
            // labelSlideshow
            // 
            this.labelSlideshow.AutoSize = true;
            this.labelSlideshow.Location = new System.Drawing.Point(12, 127);
            this.labelSlideshow.Name = "labelSlideshow";
            this.labelSlideshow.TabIndex = 6;
            this.labelSlideshow.Text = "Photo time (milliseconds):";
            // 
            // numericUpDownSlideshow
            // 
            this.numericUpDownSlideshow.Location = new System.Drawing.Point(150, 124);
            this.numericUpDownSlideshow.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.numericUpDownSlideshow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSlideshow.Name = "numericUpDownSlideshow";
            this.numericUpDownSlideshow.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownSlideshow.TabIndex = 7;
            // 
            // checkBoxUseDefaultImages
            // 
            this.checkBoxUseDefaultImages.AutoSize = true;
            this.checkBoxUseDefaultImages.Location = new System.Drawing.Point(12, 152);
            this.checkBoxUseDefaultImages.Name = "checkBoxUseDefaultImages";
            this.checkBoxUseDefaultImages.TabIndex = 8;
            this.checkBoxUseDefaultImages.Text = "Show the photos beside the program too";
            // 
            // checkBoxLogSwitch
            // 
            this.checkBoxLogSwitch.AutoSize = true;
            this.checkBoxLogSwitch.Location = new System.Drawing.Point(12, 180);
            this.checkBoxLogSwitch.Name = "checkBoxLogSwitch";
            this.checkBoxLogSwitch.TabIndex = 9;
            this.checkBoxLogSwitch.Text = "Write a log file";
            // 
            // labelLogFilePath
            // 
            this.labelLogFilePath.AutoSize = true;
            this.labelLogFilePath.Location = new System.Drawing.Point(12, 211);
            this.labelLogFilePath.Name = "labelLogFilePath";
            this.labelLogFilePath.TabIndex = 10;
            this.labelLogFilePath.Text = "Log file:";
            // 
            // textBoxLogFilePath
            // 
            this.textBoxLogFilePath.Location = new System.Drawing.Point(150, 208);
            this.textBoxLogFilePath.Name = "textBoxLogFilePath";
            this.textBoxLogFilePath.Size = new System.Drawing.Size(300, 20);
            this.textBoxLogFilePath.TabIndex = 11;
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(12, 245);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(75, 23);
            this.buttonDefault.TabIndex = 12;
            this.buttonDefault.Text = "Default";
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(294, 245);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(375, 245);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSaverSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(462, 280);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.textBoxLogFilePath);
            this.Controls.Add(this.labelLogFilePath);
            this.Controls.Add(this.checkBoxLogSwitch);
            this.Controls.Add(this.checkBoxUseDefaultImages);
            this.Controls.Add(this.numericUpDownSlideshow);
            this.Controls.Add(this.labelSlideshow);
            this.Controls.Add(this.checkBoxServerOnlyOnce);
            this.Controls.Add(this.numericUpDownServerDuration);
            this.Controls.Add(this.labelServerDuration);
            this.Controls.Add(this.textBoxImagehost);
            this.Controls.Add(this.labelImagehost);
            this.Controls.Add(this.checkBoxServerAccess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSaverSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScubaScreenSaver Settings";
            this.Load += new System.EventHandler(this.FormSaverSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServerDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlideshow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxServerAccess;
        private System.Windows.Forms.Label labelImagehost;
        private System.Windows.Forms.TextBox textBoxImagehost;
        private System.Windows.Forms.Label labelServerDuration;
        private System.Windows.Forms.NumericUpDown numericUpDownServerDuration;
        private System.Windows.Forms.CheckBox checkBoxServerOnlyOnce;
        private System.Windows.Forms.Label labelSlideshow;
        private System.Windows.Forms.NumericUpDown numericUpDownSlideshow;
        private System.Windows.Forms.CheckBox checkBoxUseDefaultImages;
        private System.Windows.Forms.CheckBox checkBoxLogSwitch;
        private System.Windows.Forms.Label labelLogFilePath;
        private System.Windows.Forms.TextBox textBoxLogFilePath;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
