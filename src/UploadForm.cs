/*
 * Uploads files the user picks to a device over HTTP and lets them choose the device album that
 * receives them. On load the form asks deviceHost for a JSON list of writable albums and fills the
 * combo box; choosing an album sends a request telling the device to upload into it. Each HTTP
 * request carries a RequestState through RespCallback and ReadCallBack on background threads, and
 * its tag decides how ReadCallBack handles the body; UI changes from those threads go through
 * Invoke. A BackgroundWorker uploads the chosen files one at a time with WebClient, then sends an
 * upload-finished request whose response closes the dialog with OK. Cancel and form closing share
 * a static flag and the current WebClient to stop the batch.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using WirelessTransferWin.Properties;

namespace WirelessTransferWin
{
    public partial class UploadForm : Form
    {
        /// <summary>
        /// Each BeginRead asks for this many bytes into reqState.BufferRead, so that buffer must
        /// hold at least this many.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Stored in RequestState.tag so that ReadCallBack knows which request a finished body
        /// belongs to; the values only need to differ.
        /// </summary>
        private const int TAG_JSON_GET_ALBUM           = 500;
        private const int TAG_JSON_UPLOAD_FINISH       = 501;
        private const int TAG_JSON_CHANGE_UPLOAD_ALBUM = 502;


        /// <summary>
        /// Set by the worker thread for each file so that Cancel and FormClosing can cancel the
        /// upload in progress from the UI thread.
        /// </summary>
        public static WebClient uploadWebClient = null;

        /// <summary>
        /// Read by the worker only before it starts each file. Being static, it is shared by every
        /// UploadForm instance.
        /// </summary>
        public static bool bUploadCancelled = false;

        /// <summary>
        /// Paths from the last file dialog, passed to the worker as its argument.
        /// </summary>
        ArrayList uploadFileArray;

        /// <summary>
        /// Album JSON objects, added in the same order as the combo box names, so a combo index is
        /// also an index into this list.
        /// </summary>
        ArrayList writableAlbumArray;

        public static ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Reset before each file and set when that file's upload completes; the worker blocks on
        /// it so files go one at a time.
        /// </summary>
        public static ManualResetEvent doneUpload = new ManualResetEvent(false);

        public UploadForm()
        {
            InitializeComponent();
        }

        private void labelProgress_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on a background thread once response headers arrive, then starts the chain of
        /// chunked body reads handled by ReadCallBack. If the request failed, a message box is
        /// shown from this thread and the body is never read.
        /// </summary>
        private static void RespCallback(IAsyncResult ar)
        {
            RequestState reqState = (RequestState)ar.AsyncState;
            UploadForm uploadForm = reqState.ownerForm as UploadForm;
            // Done before EndGetResponse so the wait cursor is restored even when the request
            // fails.
            uploadForm.setDefaultCursor();

            try
            {
                WebRequest req = reqState.Request;
                WebResponse resp = req.EndGetResponse(ar);
                Stream responseStream = resp.GetResponseStream();
                reqState.ResponseStream = responseStream;
                responseStream.BeginRead(reqState.BufferRead, 0, BUFFER_SIZE, ReadCallBack, reqState);
            }
            catch (WebException e)
            {
                System.Windows.Forms.MessageBox.Show(WirelessTransferWin.Resources.Resource1.String6, WirelessTransferWin.Resources.Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Exception raised!" + e.Source + e.Message);
            }
        }

        /// <summary>
        /// Each call finishes one read, appends the decoded text to RequestData, and starts the
        /// next read with itself as the callback. The chain ends when a read returns 0, and only
        /// then is the whole body handled according to reqState.tag.
        /// </summary>
        private static void ReadCallBack(IAsyncResult asyncResult)
        {
            RequestState reqState = (RequestState)asyncResult.AsyncState;
            UploadForm uploadForm = reqState.ownerForm as UploadForm;
            uploadForm.setDefaultCursor();

            try
            {
                Stream responseStream = reqState.ResponseStream;
                int read = responseStream.EndRead(asyncResult);
                if (read > 0)
                {
                    // Sized for the worst case, as the decoder may still hold bytes of a character
                    // that the previous read split.
                    Char[] charBuffer = new Char[Encoding.UTF8.GetMaxCharCount(BUFFER_SIZE)];
                    int chars = reqState.StreamDecode.GetChars(reqState.BufferRead, 0, read, charBuffer, 0);
                    reqState.RequestData.Append(charBuffer, 0, chars);
                    responseStream.BeginRead(reqState.BufferRead, 0, BUFFER_SIZE, ReadCallBack, reqState);
                    return;
                }
                else
                {
                    responseStream.Close();
                    // An empty body triggers no handling, so an empty finish response leaves the
                    // window open. Nor does one that comes after the form was closed, as Invoke
                    // throws once its handle is gone.
                    if (reqState.RequestData.Length > 0 && uploadForm.IsHandleCreated)
                    {
                        string stringContent = reqState.RequestData.ToString();

                        // Expects an object with deviceName and an albumlist array whose items
                        // have name and groupURL; items are added in order so combo and list
                        // indexes stay aligned.
                        if (reqState.tag == TAG_JSON_GET_ALBUM)
                        {
                            //parse JSON
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            serializer.RegisterConverters(new[] { new DynamicJsonParser.DynamicJsonConverter() });
                            dynamic dyn = serializer.Deserialize<object>(stringContent);
                            String deviceName = dyn.deviceName;
                            uploadForm.setDeviceName(deviceName);
                            dynamic albumlist = dyn.albumlist;
                            for (int i = 0; i < albumlist.Count; i++)
                            {
                                dynamic itemobj = albumlist[i];
                                uploadForm.addAlbumToList(itemobj);
                            }
                            // Called only after every album is added, so the index it picks refers
                            // to filled lists.
                            uploadForm.setCurrentUploadingAlbum();
                        }

                        if (reqState.tag == TAG_JSON_CHANGE_UPLOAD_ALBUM)
                        {
                            //parse JSON
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            serializer.RegisterConverters(new[] { new DynamicJsonParser.DynamicJsonConverter() });
                            dynamic dyn = serializer.Deserialize<object>(stringContent);
                        }

                        // Any non-empty body counts as success; its content is not read.
                        if (reqState.tag == TAG_JSON_UPLOAD_FINISH)
                        {
                            uploadForm.CloseWndAfterUploaded();
                        }
                    }
                }
            }
            catch (WebException e)
            {
                reqState.ResponseStream.Close();
                System.Windows.Forms.MessageBox.Show(WirelessTransferWin.Resources.Resource1.String6, WirelessTransferWin.Resources.Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                reqState.ResponseStream.Close();
                System.Windows.Forms.MessageBox.Show("Exception raised!" + e.Source + e.Message);
            }
        }

        /// <summary>
        /// Returns as soon as the request starts; the albums arrive later through RespCallback and
        /// ReadCallBack, and the wait cursor stays until RespCallback resets it.
        /// </summary>
        public void loadWritableAlbumList()
        {
            writableAlbumArray.Clear();

            Uri targetUri = new Uri(deviceHost + "/photolibjsonforwriting?id=lib");

            this.Cursor = Cursors.WaitCursor;
            try
            {
                WebRequest req = HttpWebRequest.Create(targetUri);
                RequestState st = new RequestState();
                st.Request = req;
                st.tag = TAG_JSON_GET_ALBUM;
                st.ownerForm = this;
                req.BeginGetResponse(new AsyncCallback(RespCallback), st);
                return;
            }
            catch (WebException e)
            {
                // No callback will run when the request could not be started, so the cursor is
                // restored here.
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(WirelessTransferWin.Resources.Resource1.String6, WirelessTransferWin.Resources.Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Exception raised!" + e.Source + e.Message);
            }
        }

        /// <summary>
        /// Both lists must exist before the request, as the response callbacks add to
        /// writableAlbumArray.
        /// </summary>
        private void UploadForm_Load(object sender, EventArgs e)
        {
            uploadFileArray = new ArrayList();
            writableAlbumArray = new ArrayList();
            loadWritableAlbumList();
        }

        /// <summary>
        /// Base address that paths such as "/upload.html" are appended to; it must be set before
        /// the form loads, since the first request is built from it.
        /// </summary>
        public string deviceHost
        {
            get;
            set;
        }

        /// <summary>
        /// Used to preselect the matching album once the list arrives, where null selects the
        /// first; updated whenever the user picks an album.
        /// </summary>
        public string currentGroupURL
        {
            get;
            set;
        }

        public string currentGroupName
        {
            get;
            set;
        }

        private delegate void AddTextCallback(String text);

        /// <summary>
        /// Called on the response thread; the name goes into the combo box before the object into
        /// the list, keeping both in the same order.
        /// </summary>
        private void addAlbumToList(dynamic itemobj)
        {
            String name = itemobj.name;
            addName(name);
            writableAlbumArray.Add(itemobj);
        }

        //define threadsafe method for adding name to unit list box
        private void addName(string name)
        {
            // Off the UI thread this re-invokes itself through Invoke, which waits until the UI
            // thread has added the name.
            if (comboBoxAlbum.InvokeRequired)
            {
                AddTextCallback d = new AddTextCallback(addName);
                this.Invoke(d, new object[] { name });
                return;
            }

            comboBoxAlbum.Items.Add(name);
        }


        delegate void setDeviceNameCallback(string text);

        /// <summary>
        /// Same pattern as addName: marshals to the UI thread and waits.
        /// </summary>
        private void setDeviceName(string name)
        {
            if (labelDeviceName.InvokeRequired)
            {
                setDeviceNameCallback d = new setDeviceNameCallback(setDeviceName);
                this.Invoke(d, new object[] { name });
                return;
            }

            labelDeviceName.Text = name;
        }

        /// <summary>
        /// Leaving the dialog without choosing files changes nothing. Otherwise the paths are
        /// copied and the form switches to uploading mode before the worker starts.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = WirelessTransferWin.Resources.Resource1.String10;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                openFileDialog1.Multiselect = true;

                uploadFileArray.Clear();
                foreach (String filename in openFileDialog1.FileNames)
                {
                     uploadFileArray.Add(filename);
                }
                
                //start background thread
                labelProgress.Visible = true;
                progressBarUpload.Visible = true;
                // Cleared so that a cancel from an earlier batch does not stop this one at once.
                bUploadCancelled = false;

                // Cleared so that Cancel pressed before the first file starts does not act on the
                // previous batch's client.
                uploadWebClient = null;

                buttonCancel.Visible = true;
                buttonClose.Visible = false;
                // The worker reads uploadFileArray, so no other batch is chosen until it ends.
                button1.Enabled = false;
                backgroundWorker1.RunWorkerAsync(uploadFileArray);
            }
        }

        /// <summary>
        /// Runs on the worker thread. After the loop ends, whether all files were sent or the batch
        /// was cancelled, the finish request is still sent.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ArrayList thisFileArray = e.Argument as ArrayList;
            for (int i = 0; i < thisFileArray.Count; i++)
            {
                String thisFilePath = thisFileArray[i] as String;

                // Reset before anything else so a Set left over from the previous file cannot let
                // WaitOne return early.
                doneUpload.Reset();

                if (bUploadCancelled)
                {
                    break;
                }

                // The path goes to backgroundWorker1_ProgressChanged as UserState, where the UI
                // thread shows it.
                backgroundWorker1.ReportProgress(((i + 1) / thisFileArray.Count) * 100, thisFilePath);
                String address = deviceHost + "/upload.html";
                WebClient thisWebClient = new WebClient();
                uploadWebClient = thisWebClient;
                thisWebClient.UploadProgressChanged += new UploadProgressChangedEventHandler(client_UploadProgressChanged);
                thisWebClient.UploadFileCompleted += new UploadFileCompletedEventHandler(client_UploadFileCompleted);
                thisWebClient.UploadFileAsync(new Uri(address), thisFilePath);

                // UploadFileCompleted is also raised when an upload fails or is cancelled, so this
                // wait ends in those cases too.
                doneUpload.WaitOne();
            }

            //send upload finish message
            sendUploadFinishJson();
        }

        /// <summary>
        /// Called from the worker thread. With this tag, a non-empty response makes ReadCallBack
        /// close the dialog with OK.
        /// </summary>
        void sendUploadFinishJson()
        {
            try
            {
                Uri targetUri = new Uri(deviceHost + "/uploadFinishedjson?id=ok");
                WebRequest req = HttpWebRequest.Create(targetUri);
                RequestState st = new RequestState();
                st.Request = req;
                st.tag = TAG_JSON_UPLOAD_FINISH;
                st.ownerForm = this;
                req.BeginGetResponse(new AsyncCallback(RespCallback), st);
            }
            catch (WebException e)
            {
                System.Windows.Forms.MessageBox.Show(WirelessTransferWin.Resources.Resource1.String6, WirelessTransferWin.Resources.Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Exception raised!" + e.Source + e.Message);
            }
        }

        void client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            // Set whatever e.Error or e.Cancelled say, so a failed file lets the batch move on;
            // errors are not reported.
            doneUpload.Set();
        }

        void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            setProgressPercent(e.ProgressPercentage);
        }

        /// <summary>
        /// Runs on the UI thread, so the label is set directly; String9 is used as a format string
        /// with the path as its first argument.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            String thisFilePath = e.UserState as String;
            String outStr = String.Format(WirelessTransferWin.Resources.Resource1.String9, thisFilePath);

            labelProgress.Text = outStr;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, by which time the finish request has been
        /// sent but its response may still be pending.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            labelProgress.Text = WirelessTransferWin.Resources.Resource1.String8;
            button1.Enabled = true;
        }

        delegate void setProgressCallback(int nPercent);

        /// <summary>
        /// Called from the upload's progress events; drops values outside 0 to 100, then marshals
        /// to the UI thread before setting the bar.
        /// </summary>
        private void setProgressPercent(int nPercent)
        {
            if (nPercent < 0 || nPercent > 100)
            {
                return;
            }

            // Reports can still come after the form was closed, when Invoke would throw.
            if (!this.IsHandleCreated)
            {
                return;
            }

            if (progressBarUpload.InvokeRequired)
            {
                setProgressCallback d = new setProgressCallback(setProgressPercent);
                this.Invoke(d, new object[] { nPercent });
                return;
            }

            int thisPercent = 100;
            // Values up to 50 are doubled so that 50 fills the bar, e.g. 25 shows as 50. Values
            // above 50, the response's download, keep the bar full.
            if (nPercent <= 50) //upload by WebClient
            {
                thisPercent = nPercent * 2;
            }

            progressBarUpload.Value = thisPercent;
        }

        /// <summary>
        /// WebClient.CancelAsync stops the current file and raises its completion, so the worker
        /// wakes, sees the flag and leaves the loop, then still sends the finish request.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (uploadWebClient != null)
            {
                uploadWebClient.CancelAsync();
            }

            bUploadCancelled = true;
            backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Setting DialogResult on the UI thread closes a modal form, which raises FormClosing;
        /// Invoke waits until that is done.
        /// </summary>
        public void CloseWndAfterUploaded()
        {
            this.Invoke(
            (MethodInvoker)(() =>
            {
                this.DialogResult = DialogResult.OK;
            }));
        }

        /// <summary>
        /// Called first in both response callbacks, so any response restores the cursor.
        /// </summary>
        public void setDefaultCursor()
        {
            // A response can come after the form was closed, when Invoke would throw.
            if (!this.IsHandleCreated)
            {
                return;
            }

            this.Invoke(
            (MethodInvoker)(() =>
            {
                this.Cursor = Cursors.Default;
            }));
        }

        /// <summary>
        /// On the UI thread it picks the combo index: 0 when currentGroupURL is null, the index of
        /// the album with the same groupURL, or 0 with a message when none matches. With groupURLs
        /// a, b, c and currentGroupURL b, index 1 is chosen. Setting the index raises
        /// SelectedIndexChanged, which tells the device about the album.
        /// </summary>
        public void setCurrentUploadingAlbum()
        {
            this.Invoke(
            (MethodInvoker)(() =>
            {
                if (currentGroupURL == null)
                {
                    comboBoxAlbum.SelectedIndex = 0;
                    return;
                }
                foreach (dynamic item in writableAlbumArray)
                {
                    string itemGroupURL = item.groupURL;
                    if (itemGroupURL.Equals(currentGroupURL))
                    {
                        comboBoxAlbum.SelectedIndex = writableAlbumArray.IndexOf(item);
                        return;
                    }
                }

                comboBoxAlbum.SelectedIndex = 0;
                System.Windows.Forms.MessageBox.Show("Album \"" + currentGroupName + "\" is not writable. changed uploading album to Camera roll.", "Album not Writable", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }));
        }

        private void comboBoxAlbum_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nSelectedIndex = comboBoxAlbum.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and no list entry matches it.
            if (nSelectedIndex == -1)
            {
                return;
            }

            dynamic selectedAlbum = writableAlbumArray[nSelectedIndex];
            // Encoded so the whole groupURL stays one query value; "a/b c" becomes "a%2fb+c".
            String urlEncodedName = HttpUtility.UrlEncode(selectedAlbum.groupURL);
            currentGroupURL = selectedAlbum.groupURL;
            currentGroupName = selectedAlbum.name;

            try
            {
                Uri targetUri = new Uri(deviceHost + "/changeUploadAlbumJson?id=" + urlEncodedName);
                WebRequest req = HttpWebRequest.Create(targetUri);
                RequestState st = new RequestState();
                st.Request = req;
                st.tag = TAG_JSON_CHANGE_UPLOAD_ALBUM;
                st.ownerForm = this;
                req.BeginGetResponse(new AsyncCallback(RespCallback), st);
            }
            catch (WebException e2)
            {
                System.Windows.Forms.MessageBox.Show(WirelessTransferWin.Resources.Resource1.String6, WirelessTransferWin.Resources.Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e2)
            {
                System.Windows.Forms.MessageBox.Show("Exception raised!" + e2.Source + e2.Message);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form and raises FormClosing.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Also runs when the form closes after a finished upload or by other means; stops any
        /// batch the same way Cancel does, while late callbacks skip the UI once the handle is
        /// gone.
        /// </summary>
        private void UploadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (uploadWebClient != null)
            {
                uploadWebClient.CancelAsync();
            }

            bUploadCancelled = true;
            backgroundWorker1.CancelAsync();
        }
    }
}
