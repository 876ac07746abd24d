using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Net;
using System.Windows.Forms;
using System.Collections.Specialized;
using WirelessTransferWin.Properties;
using WirelessTransferWin.Resources;
using Manina.Windows.Forms;

using System.Web.Script.Serialization;

using System.Resources;

namespace WirelessTransferWin
{
    //State object for reading client data asynchronously  
    public class RequestState
    {
        /// <summary>
        /// One chunk size serves both the buffer allocation here and the BeginRead count MainForm
        /// passes (its own BUFFER_SIZE, also 1024); the count must not exceed this length.
        /// </summary>
        public const int BufferSize = 1024;
        /// <summary>
        /// Reused for every chunk of one response; each read overwrites it after the previous chunk
        /// has been decoded.
        /// </summary>
        public byte[] BufferRead;
        public WebRequest Request;
        public Stream ResponseStream;
        /// <summary>
        /// Set by the caller to TAG_JSON_ALBUM_LIST or TAG_JSON_ALBUM_PHOTO; ReadCallBack uses it
        /// to choose how the finished body is parsed.
        /// </summary>
        public int tag;
        // Decoder for converting bytes to chars  
        public Decoder StreamDecode = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// Accumulates the decoded response text across all reads until the stream reports zero
        /// bytes.
        /// </summary>
        public StringBuilder RequestData;
        /// <summary>
        /// The form whose handlers are wired to the worker and through which calls are marshalled
        /// back to the UI thread; the static callbacks have no other way to reach it.
        /// </summary>
        public MainForm requestForm;
        public Form ownerForm;
        // Constructor.  
        public RequestState()
        {
            BufferRead = new byte[BufferSize];
            RequestData = new StringBuilder(String.Empty);
            Request = null;
            requestForm = null;
            ResponseStream = null;
        }

    }

    public partial class MainForm : Form
    {
 
        public MainForm()
        {
           InitializeComponent();

        }

        public string deviceIPAddress;

        /// <summary>
        /// Parallel to imageListView1.Items: both are appended together in
        /// ProgressChanged_AlbumPhoto, so index n in the view maps to the PhotoItem at index n
        /// here.
        /// </summary>
        public ArrayList photoArrayList;

        /// <summary>
        /// Shared by every thumbnail added to imageListView1, which is given URLs rather than file
        /// paths.
        /// </summary>
        public ImageListView.ImageListViewItemAdaptor uriAdaptor;


        /// <summary>
        /// Signalled each time a response has been read to the end.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Distinct values so ReadCallBack can tell an album-list response from an album-photo
        /// response.
        /// </summary>
        const int TAG_JSON_ALBUM_LIST = 800;
        const int TAG_JSON_ALBUM_PHOTO = 801;
        const int BUFFER_SIZE = 1024;

        private delegate void showIOSWndCallback();


        /// <summary>
        /// Reads the saved destination folder before touching the combo box, restores folders and
        /// addresses, and reparents the header and status controls. Upload stays disabled until an
        /// album list has loaded.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            uriAdaptor = new ImageListViewItemAdaptors.URIAdaptor();

            photoArrayList = new ArrayList();

            string defaultDestFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            comboBoxDestFolder.Items.Add(defaultDestFolder);
            comboBoxDestFolder.Items.Add(desktopPath);

            // Setting the index raises comboBoxDestFolder_SelectedIndexChanged, which writes this
            // folder into Settings.Default.DefaultDestFolder, so the saved folder is read first.
            String destFolder = Settings.Default.DefaultDestFolder;
            // Selecting index 0 writes the Pictures folder into the setting, so if the saved
            // folder is not found below, Pictures remains the destination.
            comboBoxDestFolder.SelectedIndex = 0;

            // Drawn behind the selected entry in listBoxAlbum_DrawItem; loaded from the Resources
            // folder beside the executable.
            imgSelAlbum = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "left_gaoliang4.png"));
            listBoxAlbum.BackColor = Color.FromArgb(51, 51, 51);

            // A null setting means no folder was ever saved; the Pictures folder is stored as the
            // default.
            if (destFolder == null) //if is the first time to run this app
            {
                Settings.Default.DefaultDestFolder = defaultDestFolder;

            }            

            addUsersFolder();

            // Reselects the previously saved folder if it is still listed; a folder that was
            // dropped from the list because it no longer exists leaves index 0 selected.
            foreach (String item in comboBoxDestFolder.Items)
            {
                if (item.Equals(destFolder))
                {
                     comboBoxDestFolder.SelectedIndex = comboBoxDestFolder.Items.IndexOf(item);
    
                }

            }

            //add previously used addresss
            getCurrentIP();
            addUsersAddress();

            // A Transparent back colour shows the parent's background, so the panels and labels
            // are made children of the picture boxes to let the header and footer images show
            // through.
            panel1.Parent = pictureBox1;
            panel1.BackColor = Color.Transparent;
            label1.Parent = panel1;
            label1.BackColor = Color.Transparent;
            labelAlbumName.Parent = panel1;
            labelAlbumName.BackColor = Color.Transparent;
            
            panelStatus.Parent = pictureFooter;
            panelStatus.BackColor = Color.Transparent;
            labelStatus.Parent = panelStatus;
            labelStatus.BackColor = Color.Transparent;

            labelStatus.Text =Resource1.String11;

            button5.Enabled = false;

        }


        /// <summary>
        /// Fills the address drop-down with every address saved by WorkerCompleted; a null
        /// collection means none has been saved yet.
        /// </summary>
        void addUsersAddress()
        {
            if (Settings.Default.UsersAddress == null)
            {
                return;
            }
            foreach (String ipAddress in Settings.Default.UsersAddress)
            {
                comboBoxAddress.Items.Add(ipAddress);
            }
        }

        /// <summary>
        /// Only puts a resource string into the address box; no address is looked up.
        /// </summary>
        void getCurrentIP()
        {
            comboBoxAddress.Text = Resource1.String1;
        }

        /// <summary>
        /// Restores folders added via buttonFolder_Click, skipping any that no longer exist on disk
        /// so the list never offers a missing target.
        /// </summary>
        void addUsersFolder()
        {
            if(Settings.Default.FolderCollection==null)
            {
                return;
            }

            foreach (String folder in Settings.Default.FolderCollection)
            {
                if(Directory.Exists(folder))
                {
                comboBoxDestFolder.Items.Add(folder);
                }

            }

        }


        /// <summary>
        /// Runs on a thread-pool thread when the response headers arrive, and hands the response
        /// stream to ReadCallBack using the same RequestState. A WebException here, such as an
        /// unreachable host, leads to the device-requirement dialog rather than an error box.
        /// </summary>
        private static void RespCallback(IAsyncResult ar)
        {
            try
            {


                // Get the RequestState object from the asynchronous result.  
                RequestState myRequestState = (RequestState)ar.AsyncState;
                WebRequest myWebRequest = myRequestState.Request;

                // Call EndGetResponse, which produces the WebResponse object  
                //that came from the request issued above.  
                WebResponse myWebResponse = myWebRequest.EndGetResponse(ar);

                //  Start reading data from the response stream.  
                Stream responseStream = myWebResponse.GetResponseStream();

                // Store the response stream in RequestState to read   
                // the stream asynchronously.  
                myRequestState.ResponseStream = responseStream;

                //  Pass myRequestState.BufferRead to BeginRead. Read data into this buffer.  
                responseStream.BeginRead(myRequestState.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), myRequestState);
            }
            catch (WebException)
            {
                RequestState myRequestState = (RequestState)ar.AsyncState;
                myRequestState.requestForm.showIosRequiredWnd();

            }
            catch (Exception e)
            {
                MessageBox.Show("Exception raised!" + e.Source + e.Message);
            }

        }

        /// <summary>
        /// Control.Invoke runs showiOSWnd on the UI thread and blocks the calling callback thread
        /// until the modal dialog closes.
        /// </summary>
        public void showIosRequiredWnd()
        {


            this.Invoke(new MethodInvoker(
                delegate()
                {
                    showiOSWnd();
                }
                ));

        }





        // The callback method invoked when the read has completed.  
        private static void ReadCallBack(IAsyncResult asyncResult)
        {
            // Each call decodes one chunk and starts the next read, so the chain keeps going until
            // EndRead returns 0.
            try
            {
                // Fetch the RequestState object associated with this call.  
                RequestState myRequestState = (RequestState)asyncResult.AsyncState;

                // Fetch the stream object (stored in RequestState) to read the data asynchronously.  
                Stream myResponseStream = myRequestState.ResponseStream;

                // Read the data and store the count of bytes returned.  
                int read = myResponseStream.EndRead(asyncResult);
                if (read > 0)
                {
                    // Allocate the buffer with the encoded characters, sized for the worst case, as the
                    // decoder may still hold bytes of a character that the previous read split.
                    Char[] charBuffer = new Char[Encoding.UTF8.GetMaxCharCount(BUFFER_SIZE)];

                    // Convert byte stream to Char array and then to string.  
                    int chars = myRequestState.StreamDecode.GetChars(myRequestState.BufferRead, 0, read, charBuffer, 0);
                    myRequestState.RequestData.Append(charBuffer, 0, chars);



                    // Then start reading from myResponseStream again.  
                    myResponseStream.BeginRead(myRequestState.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), myRequestState);

                }

                else
                {



                    // An empty body starts no worker; the stream is still closed and allDone
                    // signalled.
                    if (myRequestState.RequestData.Length > 0)
                    {
                        //  All the data has been read.  



                        string resJson = myRequestState.RequestData.ToString();


                        // The tag set by the caller decides which worker parses the JSON:
                        // TAG_JSON_ALBUM_LIST fills the album list, TAG_JSON_ALBUM_PHOTO the photo view.
                        if (myRequestState.tag == TAG_JSON_ALBUM_LIST)
                        {

                            // The new worker receives the whole JSON text as its argument; parsing
                            // and thumbnail downloads happen on its thread, while ProgressChanged
                            // and WorkerCompleted touch the list box on the UI thread.
                            BackgroundWorker bw = new BackgroundWorker();
                            bw.WorkerReportsProgress = true;
                            bw.ProgressChanged += myRequestState.requestForm.ProgressChanged;
                            bw.DoWork += myRequestState.requestForm.DoWorkShowAlbumList;
                            bw.RunWorkerCompleted += myRequestState.requestForm.WorkerCompleted;
                            // Started on the form's thread, so progress and completion run there, in order.
                            myRequestState.requestForm.BeginInvoke(new MethodInvoker(delegate () { bw.RunWorkerAsync(resJson); }));

                        }

                        if (myRequestState.tag == TAG_JSON_ALBUM_PHOTO)
                        {

                            // Paired with the ResumeLayout in WorkerCompleted_AlbumPhoto, so the
                            // view is laid out once after all photos have been added.
                            myRequestState.requestForm.imageListView1.SuspendLayout();

                            BackgroundWorker bw = new BackgroundWorker();

                            bw.WorkerReportsProgress = true;
                            bw.ProgressChanged += myRequestState.requestForm.ProgressChanged_AlbumPhoto;
                            bw.DoWork += myRequestState.requestForm.DoWorkShowAlbumPhotos;
                            bw.RunWorkerCompleted += myRequestState.requestForm.WorkerCompleted_AlbumPhoto;
                            // Started on the form's thread, so progress and completion run there, in order.
                            myRequestState.requestForm.BeginInvoke(new MethodInvoker(delegate () { bw.RunWorkerAsync(resJson); }));

                        }


                    }



                    // Close down the response stream.  
                    myResponseStream.Close();
                    allDone.Set();

                }
            }


            catch (WebException)
            {
                // ResponseStream was assigned in RespCallback before the first read, so it can be
                // closed here.
                RequestState myRequestState = (RequestState)asyncResult.AsyncState;
                myRequestState.ResponseStream.Close();

                System.Windows.Forms.MessageBox.Show(Resource1.String6, Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception e)
            {
                RequestState myRequestState = (RequestState)asyncResult.AsyncState;
                myRequestState.ResponseStream.Close();
                MessageBox.Show("Exception raised!" + e.Source + e.Message);
            }


        }


        void DoWorkShowAlbumList(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            String argument = e.Argument as String;

            JavaScriptSerializer ser = new JavaScriptSerializer();
            ser.RegisterConverters(new DynamicJsonParser.DynamicJsonConverter[] { new DynamicJsonParser.DynamicJsonConverter() });

            dynamic deserializedData = ser.Deserialize<dynamic>(argument);


            List<dynamic> albumList = deserializedData.albumlist;
            for (int i = 0; i < albumList.Count; i++)
            {

                dynamic item = albumList[i];

                String name = item.name;
                int asset_count = item.assetCount;

                VideoItem videoItem = new VideoItem(name);
                videoItem.albumName = name;
                videoItem.assetCount = Convert.ToString(asset_count);

                videoItem.groupURL = item.groupURL;
                videoItem.strID = item.ID;

                videoItem.thumbnail = videoItem.DownloadImage(deviceIPAddress + "/albumimg_" + videoItem.strID + ".jpg");

                // The VideoItem travels in UserState; ProgressChanged reads only that and ignores
                // the percentage.
                bw.ReportProgress((i + 1) / albumList.Count * 100, videoItem); //reporting progress from here  


            }
        }

        /// <summary>
        /// Runs on the UI thread, so adding to the owner-drawn list box is allowed; each add
        /// triggers MeasureItem and DrawItem for the new entry.
        /// </summary>
        void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            VideoItem item = e.UserState as VideoItem;
            listBoxAlbum.Items.Add(item);
        }

        public string currentGroupName { get; set; }


        /// <summary>
        /// After the last album has been added, it enables upload and restores the selection. If
        /// currentGroupURL is set, the album with that URL is selected (unless none matches);
        /// otherwise the first album is chosen. Either choice raises SelectedIndexChanged, which
        /// loads that album's photos.
        /// </summary>
        void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A listing that could not be read enables no upload and saves no address.
            if (e.Error != null)
            {
                MessageBox.Show("Exception raised!" + e.Error.Source + e.Error.Message);
                return;
            }

            button5.Enabled = true;
       


            if (currentGroupURL != null)
            {

                 setCurrentAlbumByGroupURL(currentGroupURL);
            }
            else if (listBoxAlbum.Items.Count > 0)
            {

               listBoxAlbum.SelectedIndex = 0;
                
            }

            // save IP address
            if (Settings.Default.UsersAddress == null)
            {
                Settings.Default.UsersAddress  = new StringCollection();
            }

            Boolean existAdd = false;

            // Exact string comparison, so the same host typed with different letter case is saved
            // as a separate entry.
            foreach (string ipAdd in Settings.Default.UsersAddress)
            {
                if(ipAdd.Equals(deviceIPAddress))
                {
                    existAdd = true;
                    break;
                }

            }

            if(!existAdd)
            {
                comboBoxAddress.Items.Add(deviceIPAddress);
                Settings.Default.UsersAddress.Add(deviceIPAddress);
                Settings.Default.Save();
            }

        }


        /// <summary>
        /// Expects a top-level photoArray whose entries carry ID and EXT; no network access happens
        /// here, since thumbnails are fetched later by the view through uriAdaptor.
        /// </summary>
        void DoWorkShowAlbumPhotos(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            String argument = e.Argument as String;

            JavaScriptSerializer ser = new JavaScriptSerializer();
            ser.RegisterConverters(new DynamicJsonParser.DynamicJsonConverter[] { new DynamicJsonParser.DynamicJsonConverter() });

            dynamic deserializedData = ser.Deserialize<dynamic>(argument);

            dynamic photoArray = deserializedData.photoArray;


            for (int i = 0; i < photoArray.Count; ++i)
            {
                dynamic photo = photoArray[i];

                PhotoItem photoItem = new PhotoItem();
                photoItem.strID = photo.ID;
                photoItem.strExtension = photo.EXT;


                bw.ReportProgress((i + 1) / photoArray.Count * 100, photoItem); //reporting progress from here  

            }



        }

        void ProgressChanged_AlbumPhoto(object sender, ProgressChangedEventArgs e)
        {
            PhotoItem photoItem = e.UserState as PhotoItem;
            String imgUrl = deviceIPAddress + "/ideviceimgthum_" + photoItem.strID + ".jpg";
            imageListView1.Items.Add(imgUrl, photoItem.strExtension, uriAdaptor);

             photoArrayList.Add(photoItem);

        }



        /// <summary>
        /// Shows the selected and total photo counts in the status bar through a format resource
        /// once every photo has been added.
        /// </summary>
        void WorkerCompleted_AlbumPhoto(object sender, RunWorkerCompletedEventArgs e)
        {
            imageListView1.ResumeLayout();
           
            labelStatus.Text = string.Format(Resource1.String12 , imageListView1.SelectedItems.Count, imageListView1.Items.Count);
              

        }




        Boolean IsValidAddress(String strAddress)
        {

            strAddress = strAddress.ToLower();

            //regular expression to check input address is valided.  
            Regex exp = new Regex("^http://(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])\\.(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])\\.(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5])\\.(\\d{1,2}|1\\d\\d|2[0-4]\\d|25[0-5]):6688$");
            Regex exp_local = new Regex("^http://[A-Za-z0-9\\-_]+\\.local:6688$");
            Regex exp_local_point = new Regex("^http://[A-Za-z0-9\\-_]+\\.local\\.:6688$");
            if ((exp.IsMatch(strAddress) || exp_local.IsMatch(strAddress) || exp_local_point.IsMatch(strAddress)))
            {
                return true;
            }


            String info = String.Format(Resource1.String13, "\n");
            MessageBox.Show(info, Resource1.String14, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return false;


        }

        /// <summary>
        /// Clears the photo view even when the address turns out invalid, then starts the
        /// album-list request. The catches here only see failures raised while starting the
        /// request; network errors reach RespCallback instead.
        /// </summary>
        public void loadAlbumList()
        {
            imageListView1.Items.Clear();

           

            if (!IsValidAddress(deviceIPAddress))
            {
                return;
            }

            listBoxAlbum.Items.Clear();
            // The query id=lib asks for the album library; the reply is routed by
            // TAG_JSON_ALBUM_LIST.
            Uri myUri = new Uri(deviceIPAddress + @"/photolibjson?id=lib");
            try
            {

                WebRequest myWebRequest = WebRequest.Create(myUri);

                RequestState myRequestState = new RequestState();

                myRequestState.Request = myWebRequest;
                myRequestState.requestForm = this;

                myRequestState.tag = TAG_JSON_ALBUM_LIST;

                myWebRequest.BeginGetResponse(new AsyncCallback(RespCallback), myRequestState);


            }
            catch (WebException)
            {
                System.Windows.Forms.MessageBox.Show(Resource1.String6, Resource1.String7, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception raised!" + e.Source + e.Message);

            }

        }


        /// <summary>
        /// Leaves currentGroupURL untouched, so the reload reselects the album already being
        /// viewed; the address-box handlers clear it instead.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

          deviceIPAddress = comboBoxAddress.Text;
            

               loadAlbumList();
            
        
        }

        /// <summary>
        /// Every row is 103 pixels high, matching the height of the highlight image in DrawItem.
        /// </summary>
        private void listBoxAlbum_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 103;            
        }

        public Image imgSelAlbum;

        private void listBoxAlbum_DrawItem(object sender, DrawItemEventArgs e)
        {

            // An index of -1 arrives when the list is empty but the control still paints.
            if (e.Index == -1) return;

            ListBox listbox = sender as ListBox;
            VideoItem album = listbox.Items[e.Index] as VideoItem;

            // Copies the top-left 299 by 103 pixels of the highlight image into the row's top-left
            // corner, unscaled.
            Rectangle recSrc = new Rectangle(0, 0, 299, 103);

            Rectangle recDes = new Rectangle(e.Bounds.Left,e.Bounds.Top, 299, 103);

            e.DrawBackground();
                       
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                
            
            e.Graphics.DrawImage(imgSelAlbum, recDes, recSrc, GraphicsUnit.Pixel);
        }

        album.DrawItem(e.Graphics,e.Bounds,this.Font,true); 


        }

        private void button2_Click(object sender, EventArgs e)
        {
           
        }

        private void deviceAddress_TextChanged(object sender, EventArgs e)
        {

        }
     
        public string currentGroupURL { get; set; }

         
        /// <summary>
        /// Records the album's group URL and name for the download, upload and reload paths, clears
        /// the photo view together with its parallel list, and requests that album's photos by ID.
        /// </summary>
        private void listBoxAlbum_SelectedIndexChanged(object sender, EventArgs e)
        {
            VideoItem item = listBoxAlbum.SelectedItem as VideoItem;
            // Clearing the list in loadAlbumList can raise this with no album selected.
            if (item == null) return;
            currentGroupURL = item.groupURL;
            currentGroupName = item.albumName;

             labelAlbumName.Text = item.albumName;
            imageListView1.Items.Clear();
            photoArrayList.Clear();

            Uri myUri = new Uri(deviceIPAddress + @"/idevicealbumhtmljson?id="+item.strID);
      
            WebRequest myWebRequest = WebRequest.Create(myUri);

            RequestState myRequestState = new RequestState();

            myRequestState.Request = myWebRequest;
            myRequestState.requestForm = this;

            myRequestState.tag = TAG_JSON_ALBUM_PHOTO;

            myWebRequest.BeginGetResponse(new AsyncCallback(RespCallback), myRequestState);
        }


        /// <summary>
        /// Selects the first album whose group URL matches; if none matches, the selection and
        /// shown photos stay as they are.
        /// </summary>
        void setCurrentAlbumByGroupURL(String strGroupURL)
        {
            foreach (VideoItem item in listBoxAlbum.Items)
            {


                if (item.groupURL.Equals(strGroupURL))
                {
                    listBoxAlbum.SelectedIndex = listBoxAlbum.Items.IndexOf(item);
                    return;
                }

            }


        }



        /// <summary>
        /// Copies the PhotoItems for the selected view items by index into a new list, so the
        /// download covers only the selection. The target is a subfolder named after the current
        /// album, created if missing.
        /// </summary>
        private void buttonDownloadSelected_Click(object sender, EventArgs e)
        {

            if (imageListView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show(Resource1.String15);
                return;
            }

            ArrayList selPhotoArrayList = new ArrayList();

            foreach (ImageListViewItem imageLVItem in imageListView1.SelectedItems)
            {
                // Depends on photoArrayList being index-aligned with the view's items.
                selPhotoArrayList.Add(photoArrayList[imageLVItem.Index]);
            }
            DownloadForm downloadForm = new DownloadForm();
            downloadForm.photoList = selPhotoArrayList;
            downloadForm.deviceHost = deviceIPAddress;

            String albumFolder = GetAlbumFolder(Settings.Default.DefaultDestFolder, currentGroupName);
            Boolean isExist = System.IO.Directory.Exists(albumFolder);
            if (!isExist)
            {
                System.IO.Directory.CreateDirectory(albumFolder);
            }

            downloadForm.downloadFolder = albumFolder;

            if (downloadForm.ShowDialog() == DialogResult.OK)
            {

                labelStatus.Text = string.Format(Resource1.String16);
                DownloadOKForm dlgOK = new DownloadOKForm();
                dlgOK.ShowDialog();
                dlgOK.Dispose();
            }
            downloadForm.Dispose();
        }

        /// <summary>
        /// Downloads every photo of the current album; the form's own photoArrayList is passed, not
        /// a copy.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {

            if (imageListView1.Items.Count <= 0)
            {
                MessageBox.Show(Resource1.String17, Resource1.String18, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }



            DownloadForm downloadForm = new DownloadForm();

            downloadForm.photoList = photoArrayList;
            downloadForm.deviceHost = deviceIPAddress;

            //First, create folder
            String albumFolder = GetAlbumFolder(Settings.Default.DefaultDestFolder, currentGroupName);
            Boolean isExist = System.IO.Directory.Exists(albumFolder);
            if(!isExist)
            {
            System.IO.Directory.CreateDirectory(albumFolder);
            }

            downloadForm.downloadFolder = albumFolder;

            if (downloadForm.ShowDialog() == DialogResult.OK)
            {
                
                labelStatus.Text = string.Format(Resource1.String16);
                DownloadOKForm dlgOK = new DownloadOKForm();
                dlgOK.ShowDialog();
                dlgOK.Dispose();
            }
            downloadForm.Dispose();

        }


        /// <summary>
        /// Makes an album name usable as one folder name under baseFolder. Each invalid file-name
        /// character becomes '_', so A/B gives A_B. A name of only dots and spaces has its dots
        /// replaced, so .. gives __. A null name yields an empty name and returns baseFolder with a
        /// trailing backslash.
        /// </summary>
        private static string GetAlbumFolder(string baseFolder, string albumName)
        {
            string name = albumName ?? String.Empty;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            if (name.Trim('.', ' ').Length == 0)
            {
                name = name.Replace('.', '_');
            }
            return baseFolder + @"\" + name;
        }

        private void deviceAddress_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                loadAlbumList();


            }


        }

        /// <summary>
        /// The download-selected button is enabled only while at least one photo is selected, and
        /// the status line shows the selected and total counts.
        /// </summary>
        private void imageListView1_SelectionChanged(object sender, EventArgs e)
        {
            if(imageListView1.SelectedItems.Count <= 0)
            {
                buttonDownloadSelected.Enabled = false;
            }
            else
            {
                buttonDownloadSelected.Enabled = true;
            }

            labelStatus.Text = string.Format(Resource1.String12 , imageListView1.SelectedItems.Count, imageListView1.Items.Count);

        }

      

        /// <summary>
        /// On success, the new album's group URL is stored first so the reload selects the album
        /// just created.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            CreateAlbumForm dlgCreateAlbum = new CreateAlbumForm();

            dlgCreateAlbum.deviceHost = deviceIPAddress;

            if (dlgCreateAlbum.ShowDialog() == DialogResult.OK)
            {
                currentGroupURL = dlgCreateAlbum.groupURL;
                loadAlbumList();

            }

            dlgCreateAlbum.Dispose();

        }

        /// <summary>
        /// Reads the address box again, since it may have been edited since the last load, and
        /// validates it before opening the upload dialog. After a successful upload the list is
        /// reloaded and the album reported back by the dialog is selected.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {


            deviceIPAddress = comboBoxAddress.Text;

            if (!IsValidAddress(deviceIPAddress))
            {
                return;
            }



            UploadForm dlgUpload = new UploadForm();
            dlgUpload.currentGroupURL = currentGroupURL;
            dlgUpload.deviceHost = deviceIPAddress;
            dlgUpload.currentGroupName = currentGroupName;
            if (dlgUpload.ShowDialog() == DialogResult.OK)
            {
                currentGroupURL = dlgUpload.currentGroupURL;
               
                loadAlbumList();
            }
            dlgUpload.Dispose();

        }



        /// <summary>
        /// Shows the device-requirement dialog modally without the checkbox that the startup prompt
        /// offers.
        /// </summary>
        public void showiOSWnd()
        {

            iOSRequiredForm dlg = new iOSRequiredForm();
            dlg.ShowDialog();
            dlg.Dispose();
            return;
        }



        /// <summary>
        /// Updates the setting in memory only; it is written to disk by the next
        /// Settings.Default.Save call, such as in buttonFolder_Click or WorkerCompleted.
        /// </summary>
        private void comboBoxDestFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.DefaultDestFolder = comboBoxDestFolder.Text;

        }

        /// <summary>
        /// The chosen folder is added to the list and selected, which updates the destination
        /// setting. It is also stored in FolderCollection so addUsersFolder restores it next start;
        /// picking the same folder twice adds it twice.
        /// </summary>
        private void buttonFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {

                int indx =  comboBoxDestFolder.Items.Add(folderBrowserDialog1.SelectedPath);
                comboBoxDestFolder.SelectedIndex = indx;

                if (Settings.Default.FolderCollection == null)
                {
                    Settings.Default.FolderCollection = new StringCollection();
                }

                Settings.Default.FolderCollection.Add(folderBrowserDialog1.SelectedPath);

                Settings.Default.Save();



            }

        }

        /// <summary>
        /// timer1 starts enabled with a 2000 ms interval, so disabling it on the first tick shows
        /// this startup prompt at most once per run. The dialog's checkbox, with showCheckBox set,
        /// leads to donotShowIosWnd, which skips the prompt.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            if (Settings.Default.donotShowIosWnd)
            {
                return;
            }



            iOSRequiredForm dlg = new iOSRequiredForm();
            dlg.showCheckBox = true;
            dlg.ShowDialog();
            dlg.Dispose();




        }

        /// <summary>
        /// Enter loads the typed address as a new device, so currentGroupURL is cleared and the
        /// first album is selected after loading.
        /// </summary>
        private void comboBoxAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                deviceIPAddress = comboBoxAddress.Text;
                currentGroupURL = null;
                loadAlbumList();
            


            }
        }

        /// <summary>
        /// Picking a saved address reloads from that device, and clearing currentGroupURL makes
        /// WorkerCompleted select its first album.
        /// </summary>
        private void comboBoxAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
              deviceIPAddress = comboBoxAddress.Text;
            currentGroupURL = null;
            loadAlbumList();

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a fixed web address through Process.Start, which hands it to the system's default
        /// handler.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.productsite.example");
        }

     
    }


}
