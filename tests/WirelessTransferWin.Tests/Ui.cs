/*
 * Test helpers that run every test body on one long-lived STA thread, fed through a blocking
 * queue, so forms from all tests share a single UI thread. The assembly attribute stops tests from
 * running side by side, since they also share that thread, the port 6688 server and the settings
 * store. Tests call Run, reach into forms by reflection with Get and Call, pump messages with Pump
 * and WaitFor, and answer modal dialogs with Answer, whose timer keeps firing inside each dialog's
 * loop. Phone starts a Python server over a temporary picture library and stops it in Dispose, and
 * Temp makes the unique folders.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WirelessTransferWin.Properties;
using Timer = System.Windows.Forms.Timer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WirelessTransferWin.Tests
{
    /// <summary>
    /// Drives the program's forms on a UI thread of their own, against the phone's stand-in.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// This must match port 6688, which Phone polls before a test goes on.
        /// </summary>
        public const string Address = "http://127.0.0.1:6688";

        // Mono's Windows Forms serves one UI thread well, so every test's forms live on this one.
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>
        /// The thread is a background thread, so its endless loop never keeps the test process
        /// alive. STA is the apartment Windows Forms expects for its dialogs.
        /// </summary>
        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                // Runs queued bodies one at a time, in arrival order, and blocks between them.
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs body on the UI thread with fresh settings; showIosWnd leaves the start dialog on.
        /// </summary>
        public static void Run(Action body, bool showIosWnd = false)
        {
            // The exception is captured by the queued lambda and read only after done is set,
            // which carries it from the UI thread to the calling thread.
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        // Settings are reset and saved before the body runs, so a form the body
                        // starts sees no folders or addresses from earlier tests.
                        Settings.Default.DefaultDestFolder = null;
                        Settings.Default.FolderCollection = null;
                        Settings.Default.UsersAddress = null;
                        // The start dialog is off by default and appears only for callers that
                        // pass showIosWnd.
                        Settings.Default.donotShowIosWnd = !showIosWnd;
                        Settings.Default.Save();
                        body();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        // ToList takes a snapshot because disposing a form removes it from
                        // OpenForms mid-loop. Any dialog a body left open is disposed as well.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            form.Dispose();
                        }
                        done.Set();
                    }
                });
                // The calling test thread blocks here until both the body and its cleanup have
                // finished.
                done.Wait();
            }
            if (failure != null)
            {
                // The wrapping keeps the original exception, with its stack, as InnerException.
                throw new Exception("UI test failed", failure);
            }
        }

        /// <summary>
        /// This runs on the UI thread itself, so it pumps messages between checks or the awaited
        /// work could never run. A condition that is already true returns at once, and after the
        /// given seconds (20 by default) it throws a TimeoutException naming what.
        /// </summary>
        public static void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                {
                    throw new TimeoutException("waited for " + what);
                }
                Pump(50);
            }
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The do-while makes at least one DoEvents pass even for zero. Each pass sleeps 10 ms,
            // so Pump(50) makes about five passes.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Answers the dialogs that open next, in order: each step acts on a form it recognises
        /// and returns true. Actions are posted, so a dialog's own modal loop runs them.
        /// </summary>
        public static List<string> Answer(params Func<Form, bool>[] steps)
        {
            // Steps are used in order, and only the front one is tried at a time.
            Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(steps);
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread and keeps ticking while a modal dialog
            // runs its own loop, which is how steps reach a dialog that a blocking call opened.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Only visible forms other than the main window are candidates. The snapshot
                // guards against a step closing forms mid-loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is MainForm)).ToList())
                {
                    // The front step is tried against each form until one matches. A match is
                    // recorded as type name and title and removed, and the tick ends, so at most
                    // one dialog is handled every 200 ms.
                    if (queue.Count > 0 && queue.Peek()(form))
                    {
                        seen.Add(form.GetType().Name + ": " + form.Text);
                        queue.Dequeue();
                        break;
                    }
                }
                // The timer disposes itself once every step has matched, and an empty step list
                // disposes it on the first tick.
                if (queue.Count == 0)
                {
                    timer.Dispose();
                }
            };
            timer.Start();
            // The list is returned at once and filled later by ticks, so callers read it after the
            // call that opens the dialogs.
            return seen;
        }

        public static Func<Form, bool> Close<T>()
        {
            // The close is posted, so it runs after the tick rather than inside it.
            return form => form is T && Post(form, form.Close);
        }

        public static Func<Form, bool> CloseMessageBox()
        {
            return form => form.GetType().Name == "MessageBoxForm" && Post(form, form.Close);
        }

        public static bool Post(Control control, Action action)
        {
            // BeginInvoke queues the action on the control's thread and returns at once, so Post
            // always yields true and fits inside a step's && chain.
            control.BeginInvoke(action);
            return true;
        }

        public static T Get<T>(object owner, string member)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class. A name found nowhere ends the walk at a null type,
            // which throws. Only fields are searched, not properties.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(member, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // Looks the method up by name on the runtime type, public or not, and invokes it.
            // Event handlers are given a null sender.
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static MainForm StartMainForm()
        {
            // The program reads its selection image beside the running exe: here, the test host.
            string image = Path.Combine(Application.StartupPath, "Resources", "left_gaoliang4.png");
            // The image is copied only once, and later starts find it in place.
            if (!File.Exists(image))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(image));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "left_gaoliang4.png"), image);
            }
            // Show is modeless, so this returns. The 200 ms of pumping lets the load handlers and
            // any start dialog begin.
            MainForm form = new MainForm();
            form.Show();
            Pump(200);
            return form;
        }

        /// <summary>
        /// Types the address and presses Enter, then waits for the first album's photos.
        /// </summary>
        public static void LoadAlbums(MainForm form, int albums)
        {
            // Calls the KeyDown handler directly with Return instead of sending keystrokes.
            Get<ComboBox>(form, "comboBoxAddress").Text = Address;
            Call(form, "comboBoxAddress_KeyDown", null, new KeyEventArgs(Keys.Return));
            // A status containing " of " marks that the selected album's photos were counted, not
            // just that the albums were listed.
            WaitFor(() => Get<ListBox>(form, "listBoxAlbum").Items.Count == albums && Get<Label>(form, "labelStatus").Text.Contains(" of "), "albums");
        }
    }

    /// <summary>
    /// The phone's stand-in (stubs/device) serving a temporary library: Camera Roll with two
    /// pictures, Trips with three.
    /// </summary>
    sealed class Phone : IDisposable
    {
        /// <summary>
        /// Each Phone gets its own new temporary library folder.
        /// </summary>
        public readonly string Library = Temp.Folder();
        private readonly Process process;

        public Phone()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test output directory until it finds the folder that holds
            // stubs/device/device.py.
            while (!File.Exists(Path.Combine(root, "stubs", "device", "device.py")))
            {
                root = Path.GetDirectoryName(root);
            }
            // Pictures are written before the server starts, so its first answer already includes
            // both albums.
            Picture(Path.Combine(Library, "Camera Roll"), 2);
            Picture(Path.Combine(Library, "Trips"), 3);
            // The quotes keep script and library paths that contain spaces as single arguments.
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "device", "device.py") + "\" --library \"" + Library + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Its request log is read and dropped, so that a full pipe never stops it.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // The constructor returns only once a TCP connect to port 6688 succeeds. Each refused
            // attempt pumps 50 ms, and WaitFor throws after 20 seconds.
            Ui.WaitFor(() =>
            {
                try
                {
                    new TcpClient("127.0.0.1", 6688).Close();
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }, "the phone's stand-in");
        }

        /// <summary>
        /// Adds three empty albums whose long names put a two-byte character across the 1024th
        /// byte of both album lists, where the program's reads split the answer.
        /// </summary>
        public string[] AddLongAlbums()
        {
            // Each name is 124 copies of é, two bytes each in UTF-8, plus one digit, which makes
            // 249 bytes, with suffixes 0, 1 and 2.
            string[] names = Enumerable.Range(0, 3).Select(i => new string('\u00e9', 124) + i).ToArray();
            foreach (string name in names)
            {
                Directory.CreateDirectory(Path.Combine(Library, name));
            }
            return names;
        }

        public static void Picture(string folder, int count, string name = "picture")
        {
            Directory.CreateDirectory(folder);
            for (int i = 0; i < count; i++)
            {
                // Widths of 40, 50, 60 and so on, plus a pixel at (i, 0) coloured by i, give every
                // picture distinct bytes, which the content comparisons rely on.
                using (Bitmap bitmap = new Bitmap(40 + 10 * i, 30))
                {
                    bitmap.SetPixel(i, 0, Color.FromArgb(10 * i, 200, 40));
                    bitmap.Save(Path.Combine(folder, name + i + ".png"), ImageFormat.Png);
                }
            }
        }

        public void Dispose()
        {
            // Killing the process and waiting for it frees port 6688 before the next test starts
            // its own server.
            process.Kill();
            process.WaitForExit();
        }
    }

    static class Temp
    {
        public static string Folder()
        {
            // A GUID in "N" form, 32 hex digits without hyphens, makes each folder name unique.
            string folder = Path.Combine(Path.GetTempPath(), "wtw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
