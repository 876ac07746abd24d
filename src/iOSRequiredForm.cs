using System;
using System.Windows.Forms;
using WirelessTransferWin.Properties;

namespace WirelessTransferWin
{
    /// <summary>
    /// Tells the user that the app must be running on the phone, which then shows its address.
    /// </summary>
    public partial class iOSRequiredForm : Form
    {
        /// <summary>
        /// Shows "Don't show this again"; set only for the dialog opened at start.
        /// </summary>
        public bool showCheckBox;

        public iOSRequiredForm()
        {
            InitializeComponent();
        }

        private void iOSRequiredForm_Load(object sender, EventArgs e)
        {
            checkBoxDonotShow.Visible = showCheckBox;
        }

        private void iOSRequiredForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (checkBoxDonotShow.Checked)
            {
                Settings.Default.donotShowIosWnd = true;
                Settings.Default.Save();
            }
        }
    }
}
