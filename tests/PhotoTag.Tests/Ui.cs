using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using facerec;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoTag.Tests
{
    /// <summary>
    /// Drives Form2 as a user would: its handlers are called as a click calls them, and the modal
    /// dialogs it opens are answered in turn.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(method, All).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the next modal dialogs, one result each, in order; act runs on a dialog before
        /// it is answered. Returns the dialogs seen.
        /// </summary>
        public static List<Form> Answer(DialogResult[] results, Action<Form> act = null)
        {
            List<Form> seen = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f))
                        continue;
                    seen.Add(f);
                    if (act != null)
                        act(f);
                    f.DialogResult = results[seen.Count - 1];
                    if (seen.Count == results.Length)
                        timer.Stop();
                    break;
                }
            };
            timer.Start();
            return seen;
        }

        public static List<Form> Answer(DialogResult result, Action<Form> act = null)
        {
            return Answer(new[] { result }, act);
        }

        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Application.DoEvents();
                Thread.Sleep(20);
                if (watch.Elapsed.TotalSeconds > 120)
                    throw new TimeoutException();
            }
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "phototag-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string PhotosDir()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "PhotoTag.sln")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "tests", "photos");
        }

        /// <summary>
        /// Writes a test photo as a JPEG: "astronaut" (one face), "messi" (a face of 85 px) or
        /// "blank" (none), scaled by scale.
        /// </summary>
        public static string Photo(string dir, string name, string photo, double scale = 1)
        {
            string path = Path.Combine(dir, name + ".jpg");
            using (Bitmap source = photo == "blank" ? new Bitmap(400, 300) : new Bitmap(Path.Combine(PhotosDir(), photo == "messi" ? "messi5.jpg" : "astronaut.png")))
            using (Bitmap scaled = new Bitmap(source, (int)(source.Width * scale), (int)(source.Height * scale)))
                scaled.Save(path, ImageFormat.Jpeg);
            return path;
        }

        /// <summary>
        /// The settings a test starts from: a new data folder, inside the trial, wizard done.
        /// </summary>
        public static string Settings(bool iptc = false, bool fileName = false)
        {
            string dataDir = TempDir();
            Directory.CreateDirectory(Path.Combine(dataDir, "thumbs"));
            Properties.Settings s = Properties.Settings.Default;
            s.DataDir = dataDir;
            s.FirstTime = 0;
            s.CheckUpdates = false;
            s.IPTCTag = iptc;
            s.FileNameTag = fileName;
            s.L3 = DateTime.Now;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return dataDir;
        }

        /// <summary>
        /// Starts Form2 on a photos folder, as a start with that folder in the folder box does,
        /// and waits until its faces are listed.
        /// </summary>
        public static Form2 Start(string photos)
        {
            Form2 form = new Form2();
            Get<ComboBox>(form, "comboBoxDir").Text = photos;
            form.Show();
            WaitForFaces(form);
            return form;
        }

        public static void WaitForFaces(Form2 form)
        {
            WaitFor(() => Get<object>(form, "curViewState").ToString() == "DisplayPhotos");
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks face i, then tags it with the typed name and OK.
        /// </summary>
        public static void TypeTag(Form2 form, int face, string name)
        {
            ListView faces = Get<ListView>(form, "listViewFaces");
            faces.SelectedItems.Clear();
            faces.Items[face].Selected = true;
            Get<ComboBox>(form, "comboBoxNames").Text = name;
            Click(form, "button1_Click");
        }

        public static string Exiftool(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("exiftool", args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
