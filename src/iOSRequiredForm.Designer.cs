namespace WirelessTransferWin
{
    partial class iOSRequiredForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxPhone = new System.Windows.Forms.PictureBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.pictureBoxAppStore = new System.Windows.Forms.PictureBox();
            this.pictureBoxPlayStore = new System.Windows.Forms.PictureBox();
            this.checkBoxDonotShow = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAppStore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayStore)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxPhone
            // 
            this.pictureBoxPhone.Image = global::WirelessTransferWin.Properties.Resources.iphone_ui;
            this.pictureBoxPhone.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxPhone.Name = "pictureBoxPhone";
            this.pictureBoxPhone.Size = new System.Drawing.Size(160, 300);
            this.pictureBoxPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPhone.TabStop = false;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(185, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(300, 180);
            this.labelInfo.Text = "To reach your photos, the companion app must be running on your phone, and the phone must be on the same network as this computer.\n\nThe app shows the phone's address, such as http://<IP address>:6688. Type it into the address box and press Enter.\n\nThe app is in your phone's app store:";
            // 
            // pictureBoxAppStore
            // 
            this.pictureBoxAppStore.Image = global::WirelessTransferWin.Properties.Resources.Available_on_the_App_Store__black_;
            this.pictureBoxAppStore.Location = new System.Drawing.Point(185, 200);
            this.pictureBoxAppStore.Name = "pictureBoxAppStore";
            this.pictureBoxAppStore.Size = new System.Drawing.Size(135, 40);
            this.pictureBoxAppStore.TabStop = false;
            // 
            // pictureBoxPlayStore
            // 
            this.pictureBoxPlayStore.Image = global::WirelessTransferWin.Properties.Resources.googleplaystore_60;
            this.pictureBoxPlayStore.Location = new System.Drawing.Point(330, 200);
            this.pictureBoxPlayStore.Name = "pictureBoxPlayStore";
            this.pictureBoxPlayStore.Size = new System.Drawing.Size(135, 40);
            this.pictureBoxPlayStore.TabStop = false;
            // 
            // checkBoxDonotShow
            // 
            this.checkBoxDonotShow.AutoSize = true;
            this.checkBoxDonotShow.Location = new System.Drawing.Point(185, 260);
            this.checkBoxDonotShow.Name = "checkBoxDonotShow";
            this.checkBoxDonotShow.TabIndex = 1;
            this.checkBoxDonotShow.Text = "Don't show this again";
            this.checkBoxDonotShow.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(410, 286);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // iOSRequiredForm
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(497, 324);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxDonotShow);
            this.Controls.Add(this.pictureBoxPlayStore);
            this.Controls.Add(this.pictureBoxAppStore);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.pictureBoxPhone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "iOSRequiredForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Start the app on your phone";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.iOSRequiredForm_FormClosed);
            this.Load += new System.EventHandler(this.iOSRequiredForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAppStore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayStore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxPhone;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.PictureBox pictureBoxAppStore;
        private System.Windows.Forms.PictureBox pictureBoxPlayStore;
        private System.Windows.Forms.CheckBox checkBoxDonotShow;
        private System.Windows.Forms.Button buttonOK;
    }
}
