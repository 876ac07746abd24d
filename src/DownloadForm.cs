using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using WirelessTransferWin.Resources;

namespace WirelessTransferWin
{
    public partial class DownloadForm : Form
    {
        public ArrayList photoList;

        public String deviceHost;

        public String downloadFolder;

        public DownloadForm()
        {
            InitializeComponent();
        }

        private void DownloadForm_Load(object sender, EventArgs e)
        {
            progressBarDownload.Maximum = photoList.Count;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Saves each photo as "&lt;ID&gt;.&lt;EXT&gt;" in downloadFolder; Cancel is seen between photos.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            using (WebClient client = new WebClient())
            {
                for (int i = 0; i < photoList.Count; i++)
                {
                    if (backgroundWorker1.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    PhotoItem photo = (PhotoItem)photoList[i];
                    String fileName = photo.strID + "." + photo.strExtension;
                    backgroundWorker1.ReportProgress(i, fileName);
                    client.DownloadFile(deviceHost + "/ideviceimg_" + fileName, Path.Combine(downloadFolder, fileName));
                }
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            labelProgress.Text = String.Format("Downloading {0} ({1} of {2})", e.UserState, e.ProgressPercentage + 1, photoList.Count);
            progressBarDownload.Value = e.ProgressPercentage;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error is WebException)
            {
                MessageBox.Show(Resource1.String6, Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (e.Error != null)
            {
                MessageBox.Show("Exception raised!" + e.Error.Source + e.Error.Message);
            }

            this.DialogResult = (e.Error == null && !e.Cancelled) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
        }

        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            backgroundWorker1.CancelAsync();
        }
    }
}
