using System;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using WirelessTransferWin.Resources;

namespace WirelessTransferWin
{
    public partial class CreateAlbumForm : Form
    {
        public String deviceHost;

        /// <summary>
        /// The new album's groupURL, as the phone answered it.
        /// </summary>
        public String groupURL;

        public CreateAlbumForm()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            String name = textBoxName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("Type a name for the new album.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    String json = client.DownloadString(deviceHost + "/createAlbumJson?id=" + HttpUtility.UrlEncode(name));

                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    ser.RegisterConverters(new[] { new DynamicJsonParser.DynamicJsonConverter() });
                    dynamic dyn = ser.Deserialize<object>(json);
                    groupURL = dyn.groupURL;
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (WebException)
            {
                MessageBox.Show(Resource1.String6, Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
