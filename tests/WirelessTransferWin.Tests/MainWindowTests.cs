/*
 * End-to-end tests of the main window. Each test starts a local phone server through Phone where
 * it needs one, then runs its body on the shared UI thread through Ui.Run. The body drives
 * controls by reflecting into private fields and handlers, and checks the result on screen, on
 * disk in the phone's library or in the saved settings. Dialogs that a call opens modally are
 * answered by steps registered with Ui.Answer before that call, which is why each Answer line
 * comes before the click it expects. The status label is compared with Resource1.String12,
 * formatted with the selected count and the photo count.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Manina.Windows.Forms;
using WirelessTransferWin.Properties;
using WirelessTransferWin.Resources;
using Xunit;

namespace WirelessTransferWin.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void AddressAndEnter_ListsTheAlbumsAndShowsTheFirstAlbumsPhotos()
        {
            using (Phone phone = new Phone())
            {
                Ui.Run(() =>
                {
                    // The long empty albums are added before the window starts, so the first load
                    // must read album lists whose names cross the split point that
                    // Phone.AddLongAlbums describes.
                    string[] longNames = phone.AddLongAlbums();
                    MainForm form = Ui.StartMainForm();
                    // Five albums are expected: Camera Roll and Trips, plus the three long ones.
                    Ui.LoadAlbums(form, 5);

                    ListBox albums = Ui.Get<ListBox>(form, "listBoxAlbum");
                    // Each row is the album name plus its photo count. Camera Roll has 2 and Trips
                    // 3 from the Phone constructor, and each long album has 0.
                    Assert.Equal(new[] { "Camera Roll 2", "Trips 3" }.Concat(longNames.Select(n => n + " 0")), albums.Items.Cast<VideoItem>().Select(a => a.albumName + " " + a.assetCount));
                    // Only the two albums that hold pictures are checked for a thumbnail, because
                    // the long ones are empty.
                    Assert.All(albums.Items.Cast<VideoItem>().Take(2), a => Assert.NotNull(a.thumbnail));
                    Assert.Equal(0, albums.SelectedIndex);
                    // The first album is selected on load, so the view shows Camera Roll's two
                    // photos and the status reads zero selected of two.
                    Assert.Equal(2, Ui.Get<ImageListView>(form, "imageListView1").Items.Count);
                    Assert.Equal(string.Format(Resource1.String12, 0, 2), Ui.Get<Label>(form, "labelStatus").Text);
                    Assert.True(Ui.Get<Button>(form, "button5").Enabled);
                    // Reload rereads the stored settings, which proves the address was saved and
                    // not just held in memory. Ui.Run cleared the list first, so it holds exactly
                    // this one entry.
                    Settings.Default.Reload();
                    Assert.Equal(new[] { Ui.Address }, Settings.Default.UsersAddress.Cast<string>());
                });
            }
        }

        [Fact]
        public void DownloadSelectedAndAll_SaveThePhotosIntoTheSavedFolder()
        {
            using (Phone phone = new Phone())
            {
                Ui.Run(() =>
                {
                    // The folder list and the default folder are both set before the form starts,
                    // so the destination combo picks the folder up, as the next assert checks.
                    string destination = Temp.Folder();
                    Settings.Default.FolderCollection = new StringCollection { destination };
                    Settings.Default.DefaultDestFolder = destination;
                    MainForm form = Ui.StartMainForm();
                    Assert.Equal(destination, Ui.Get<ComboBox>(form, "comboBoxDestFolder").SelectedItem);
                    Ui.LoadAlbums(form, 2);

                    // With no photo selected, Download Selected answers with a single message box.
                    List<string> seen = Ui.Answer(Ui.CloseMessageBox());
                    Ui.Call(form, "buttonDownloadSelected_Click", null, EventArgs.Empty);
                    Assert.Single(seen);

                    // Switching to Trips reloads the view. The wait for zero of three keeps the
                    // click below from landing before the album's photos arrive.
                    Ui.Get<ListBox>(form, "listBoxAlbum").SelectedIndex = 1;
                    Label status = Ui.Get<Label>(form, "labelStatus");
                    Ui.WaitFor(() => status.Text == string.Format(Resource1.String12, 0, 3), "the album's photos");
                    // A left press at (20, 20) lands on the first thumbnail and selects it, which
                    // turns the status into one of three.
                    Ui.Call(Ui.Get<ImageListView>(form, "imageListView1"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                    Assert.Equal(string.Format(Resource1.String12, 1, 3), status.Text);

                    string album = Path.Combine(destination, "Trips");
                    // Files are compared by content as Base64 strings, so the check does not
                    // depend on the names the program saves them under.
                    Func<string, string> content = file => Convert.ToBase64String(File.ReadAllBytes(file));
                    seen = Ui.Answer(Ui.Close<DownloadOKForm>());
                    Ui.Call(form, "buttonDownloadSelected_Click", null, EventArgs.Empty);
                    Assert.Single(seen);
                    // Downloads go into a subfolder named after the album, and after the selected
                    // download it holds only picture0's bytes.
                    Assert.Equal(new[] { content(Path.Combine(phone.Library, "Trips", "picture0.png")) }, Directory.GetFiles(album).Select(content));

                    seen = Ui.Answer(Ui.Close<DownloadOKForm>());
                    // button4 downloads the whole album. Both sides are sorted because
                    // Directory.GetFiles gives no order, and the equal counts show that picture0
                    // is not stored twice.
                    Ui.Call(form, "button4_Click", null, EventArgs.Empty);
                    Assert.Single(seen);
                    Assert.Equal(Directory.GetFiles(Path.Combine(phone.Library, "Trips")).Select(content).OrderBy(c => c), Directory.GetFiles(album).Select(content).OrderBy(c => c));
                    Assert.Equal(Resource1.String16, status.Text);
                });
            }
        }

        [Fact]
        public void NewAlbum_IsCreatedOnThePhoneAndSelected_AnEmptyNameIsRefused()
        {
            using (Phone phone = new Phone())
            {
                Ui.Run(() =>
                {
                    MainForm form = Ui.StartMainForm();
                    Ui.LoadAlbums(form, 2);

                    // Three dialogs are answered in order: OK with the name left empty, then the
                    // message box that refuses it, then the create dialog again, this time given a
                    // name.
                    List<string> seen = Ui.Answer(
                        f => f is CreateAlbumForm && Ui.Post(f, Ui.Get<Button>(f, "buttonOK").PerformClick),
                        Ui.CloseMessageBox(),
                        f => f is CreateAlbumForm && Ui.Post(f, () =>
                        {
                            Ui.Get<TextBox>(f, "textBoxName").Text = "Trips 2026";
                            Ui.Get<Button>(f, "buttonOK").PerformClick();
                        }));
                    // The handler opens the create dialog modally, so the Answer timer runs inside
                    // that loop and seen is complete when the call returns.
                    Ui.Call(form, "button2_Click_1", null, EventArgs.Empty);
                    Assert.Equal(3, seen.Count);

                    // The new folder exists in the phone's library beside the two original albums.
                    Assert.Equal(new[] { "Camera Roll", "Trips", "Trips 2026" }, Directory.GetDirectories(phone.Library).Select(Path.GetFileName).OrderBy(n => n));
                    ListBox albums = Ui.Get<ListBox>(form, "listBoxAlbum");
                    // The list refreshes asynchronously, so the test waits for three albums with
                    // the new one selected, then for its empty view, zero of zero.
                    Ui.WaitFor(() => albums.Items.Count == 3 && ((VideoItem)albums.SelectedItem).albumName == "Trips 2026", "the new album selected");
                    Ui.WaitFor(() => Ui.Get<Label>(form, "labelStatus").Text == string.Format(Resource1.String12, 0, 0), "its empty photo view");
                });
            }
        }

        [Fact]
        public void Upload_SendsTheChosenFilesIntoTheCurrentAlbumAndShowsThem()
        {
            using (Phone phone = new Phone())
            {
                Ui.Run(() =>
                {
                    string source = Temp.Folder();
                    // The sources are named upload0 and upload1, which differ from Trips' picture
                    // names, so they add to the album instead of replacing files.
                    Phone.Picture(source, 2, "upload");
                    MainForm form = Ui.StartMainForm();
                    Ui.LoadAlbums(form, 2);
                    Ui.Get<ListBox>(form, "listBoxAlbum").SelectedIndex = 1;
                    Label status = Ui.Get<Label>(form, "labelStatus");
                    Ui.WaitFor(() => status.Text == string.Format(Resource1.String12, 0, 3), "the album's photos");

                    // These albums are added after the main list has loaded, so finding them in
                    // the upload form's combo shows that the form fetches its own album list.
                    string[] longNames = phone.AddLongAlbums();
                    UploadForm upload = null;
                    List<string> uploadAlbums = null;
                    // Puts every source path in quotes, joined by spaces, into the file dialog's
                    // name box, then presses its open button, which chooses both files at once.
                    Action choose = () =>
                    {
                        OpenFileDialog dialog = Ui.Get<OpenFileDialog>(upload, "openFileDialog1");
                        Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = string.Join(" ", Directory.GetFiles(source).Select(file => "\"" + file + "\""));
                        Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
                    };
                    // The first step matches only an upload form opened on the current album with
                    // the device name shown. It records the combo's albums, then presses button1
                    // to open the file dialog, which the second step matches by type name.
                    List<string> seen = Ui.Answer(
                        f => (upload = f as UploadForm) != null && Ui.Get<ComboBox>(f, "comboBoxAlbum").Text == "Trips"
                            && Ui.Get<Label>(f, "labelDeviceName").Text == "Test phone"
                            && (uploadAlbums = Ui.Get<ComboBox>(f, "comboBoxAlbum").Items.Cast<string>().ToList()) != null && Ui.Post(f, Ui.Get<Button>(f, "button1").PerformClick),
                        f => f.GetType().Name == "DialogForm" && Ui.Post(f, choose));
                    Ui.Call(form, "button5_Click", null, EventArgs.Empty);
                    Assert.Equal(2, seen.Count);
                    // The first two entries are the original albums, and the long ones follow in
                    // the order they were created.
                    Assert.Equal(longNames, uploadAlbums.Skip(2));

                    foreach (string file in Directory.GetFiles(source))
                    {
                        // Each uploaded file in the phone's Trips folder must be byte-for-byte
                        // equal to its source.
                        Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(phone.Library, "Trips", Path.GetFileName(file))));
                    }
                    // Trips now shows five photos, three originals plus two uploads, and it stays
                    // selected.
                    Ui.WaitFor(() => status.Text == string.Format(Resource1.String12, 0, 5), "the uploaded photos shown");
                    Assert.Equal("Trips", ((VideoItem)Ui.Get<ListBox>(form, "listBoxAlbum").SelectedItem).albumName);

                    // While the files upload no other batch can be chosen.
                    bool chooseEnabled = true;
                    seen = Ui.Answer(
                        f => (upload = f as UploadForm) != null && Ui.Get<ComboBox>(f, "comboBoxAlbum").Text == "Trips" && Ui.Post(f, () =>
                        {
                            // The bar is shown once the files are chosen, just before the worker starts.
                            ProgressBar bar = Ui.Get<ProgressBar>(f, "progressBarUpload");
                            // The handler fires on every visibility change, but it reads button1
                            // only when the bar becomes visible. The read is posted, so it runs on
                            // a later pass of the message loop.
                            bar.VisibleChanged += delegate
                            {
                                if (bar.Visible)
                                {
                                    Ui.Post(f, () => chooseEnabled = Ui.Get<Button>(f, "button1").Enabled);
                                }
                            };
                            Ui.Get<Button>(f, "button1").PerformClick();
                        }),
                        f => f.GetType().Name == "DialogForm" && Ui.Post(f, choose));
                    Ui.Call(form, "button5_Click", null, EventArgs.Empty);
                    Assert.Equal(2, seen.Count);
                    Assert.False(chooseEnabled);
                    // Sending the same two names again still leaves five items once the view
                    // refreshes.
                    Ui.WaitFor(() => Ui.Get<ImageListView>(form, "imageListView1").Items.Count == 5, "the album shown again");
                });
            }
        }

        [Fact]
        public void StartDialog_DontShowAgain_IsSavedAndTheNextStartOpensNone()
        {
            // showIosWnd: true makes Run save the setting that lets the start dialog open.
            Ui.Run(() =>
            {
                bool checkBoxShown = false;
                List<string> seen = Ui.Answer(f => f is iOSRequiredForm && Ui.Post(f, () =>
                {
                    CheckBox checkBox = Ui.Get<CheckBox>(f, "checkBoxDonotShow");
                    checkBoxShown = checkBox.Visible;
                    checkBox.Checked = true;
                    Ui.Get<Button>(f, "buttonOK").PerformClick();
                }));
                MainForm form = Ui.StartMainForm();
                // Allows up to ten seconds for the dialog to be answered and gone from the open
                // forms.
                Ui.WaitFor(() => seen.Count == 1 && !Application.OpenForms.OfType<iOSRequiredForm>().Any(), "the start dialog", 10);
                // The first window is disposed before the second start, so only one main form is
                // open at a time.
                form.Dispose();
                Assert.True(checkBoxShown);
                Settings.Default.Reload();
                Assert.True(Settings.Default.donotShowIosWnd);

                // A Close step stays registered, so a dialog that did open would be closed and
                // recorded. Three seconds of pumping gives it time to appear.
                seen = Ui.Answer(Ui.Close<iOSRequiredForm>());
                Ui.StartMainForm();
                Ui.Pump(3000);
                Assert.Empty(seen);
            }, showIosWnd: true);
        }

        [Fact]
        public void NoPhoneAtTheAddress_OpensTheAppDialog_AMalformedAddressIsExplained()
        {
            Ui.Run(() =>
            {
                // No Phone is started here, so nothing answers at Ui.Address.
                MainForm form = Ui.StartMainForm();
                // The flag starts true, so a dialog that never opens cannot pass the
                // hidden-checkbox check.
                bool checkBoxShown = true;
                List<string> seen = Ui.Answer(f => f is iOSRequiredForm && Ui.Post(f, () =>
                {
                    checkBoxShown = Ui.Get<CheckBox>(f, "checkBoxDonotShow").Visible;
                    f.Close();
                }));
                Ui.Get<ComboBox>(form, "comboBoxAddress").Text = Ui.Address;
                Ui.Call(form, "comboBoxAddress_KeyDown", null, new KeyEventArgs(Keys.Return));
                Ui.WaitFor(() => seen.Count == 1, "the app dialog");
                // When it opens after a failed connection, the dialog hides the don't-show-again
                // checkbox that the start dialog offers.
                Assert.False(checkBoxShown);

                seen = Ui.Answer(Ui.CloseMessageBox());
                // An address without a port is refused with a message box titled String14. The
                // check can follow the call directly because the box is modal within it.
                Ui.Get<ComboBox>(form, "comboBoxAddress").Text = "http://127.0.0.1";
                Ui.Call(form, "comboBoxAddress_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "MessageBoxForm: " + Resource1.String14 }, seen);
            });
        }
    }
}
