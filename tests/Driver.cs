using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace Crystal_X.Tests
{
    /// <summary>
    /// Drives the real Form1 as a person would: a fresh profile, the form built with its
    /// constructor and shown, its controls used by name, and its message loop pumped until the
    /// expected result shows. Run with the environment of run.sh (services stand-in, display).
    /// </summary>
    public sealed class Driver : IDisposable
    {
        public readonly string Profile;
        public Form1 Form;
        public readonly List<string> Shown = new List<string>();
        DialogResult answer = DialogResult.Cancel;
        bool acceptDialog;
        readonly Timer answering = new Timer { Interval = 200 };

        public Driver(bool start = true)
        {
            // The profile's application data, Desktop and Program Files are folders of their own.
            Profile = Path.Combine(Path.GetTempPath(), "crystal-x-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(AppData);
            Directory.CreateDirectory(Desktop);
            Directory.CreateDirectory(ProgramFiles);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Desktop);
            Environment.SetEnvironmentVariable("PROGRAMFILES", ProgramFiles);
            // The folder holding the one named "C:\" that stands in for the system drive.
            Directory.SetCurrentDirectory(Environment.GetEnvironmentVariable("RUN_DIR"));
            answering.Tick += (s, e) => CloseModalBoxes();
            answering.Start();
            if (start) Start();
        }

        public static string Services => Environment.GetEnvironmentVariable("SERVICES_DIR");

        public string AppData => Path.Combine(Profile, "config");

        public string Desktop => Path.Combine(Profile, "Desktop");

        public string ProgramFiles => Path.Combine(Profile, "Program Files");

        public string SettingsPath => Path.Combine(AppData, "Crystal X", "Settings.txt");

        public string SettingsText => File.ReadAllText(SettingsPath);

        /// <summary>Runs with each new form before it is shown.</summary>
        public Action<Form1> Created = form => { };

        public void Start()
        {
            Form = new Form1();
            Created(Form);
            Form.Show();
            Pump(300);
        }

        public void Restart()
        {
            Close();
            Start();
        }

        void Close()
        {
            NotifyIcon icon = Get<NotifyIcon>("notifyIcon1");
            icon.Visible = false;
            icon.Dispose();
            Form.Dispose();
            Pump(100);
        }

        /// <summary>A control, menu item or component of the form, by its field name.</summary>
        public T Get<T>(string name)
        {
            FieldInfo field = typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return (T)field.GetValue(Form);
        }

        public void Call(string method, params object[] args)
        {
            typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public string Translation(int index) => Get<ListBox>("Translation").Items[index].ToString();

        public List<string> Log()
        {
            var lines = new List<string>();
            foreach (object line in Get<ListBox>("listBox2").Items) lines.Add(line.ToString());
            return lines;
        }

        public string NewFile(string name, string content)
        {
            string path = Path.Combine(Profile, "files", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>A minimal PE image (32- or 64-bit) followed by the given text.</summary>
        public string NewPe(string name, bool is64, string tail)
        {
            var image = new byte[0x200];
            image[0] = (byte)'M';
            image[1] = (byte)'Z';
            image[0x3C] = 0x80;
            image[0x80] = (byte)'P';
            image[0x81] = (byte)'E';
            image[0x98] = is64 ? (byte)0x0B : (byte)0x0B;
            image[0x99] = is64 ? (byte)0x02 : (byte)0x01;
            string path = NewFile(name, "");
            using (var file = File.OpenWrite(path))
            {
                file.Write(image, 0, image.Length);
                byte[] text = System.Text.Encoding.ASCII.GetBytes(tail);
                file.Write(text, 0, text.Length);
            }
            return path;
        }

        /// <summary>Runs the click and types the text into the chooser it opens, then Enter.</summary>
        public void TypeIntoDialog(Action click, string text)
        {
            var typing = new Timer { Interval = 500 };
            typing.Tick += (s, e) =>
            {
                typing.Stop();
                SendKeys.SendWait(text);
                SendKeys.Send("{ENTER}");
            };
            typing.Start();
            click();
            typing.Dispose();
        }

        /// <summary>Adds the file to the File Manager through Add file and its dialog.</summary>
        public void AddFile(string path)
        {
            Get<Button>("FileManager_btn").PerformClick();
            TypeIntoDialog(Get<Button>("XAddFile_btn").PerformClick, path);
        }

        public void Select(string path)
        {
            foreach (ListViewItem item in Get<ListView>("FileManager").Items)
                item.Selected = item.Text == path;
        }

        /// <summary>Opens the File Manager, selects the file and analyzes it with the combo's entry.</summary>
        public void Analyze(string path, string entry)
        {
            Get<Button>("FileManager_btn").PerformClick();
            Select(path);
            Get<ComboBox>("XServices_cmb").SelectedItem = entry;
            Get<Button>("XAnalyze_btn").PerformClick();
        }

        /// <summary>The classification of the file's last row for the service, once it is no longer pending.</summary>
        public string Verdict(string path, string service)
        {
            string verdict = null;
            WaitFor(() =>
            {
                foreach (ListViewItem row in Get<ListView>("listView1").Items)
                    if (row.Text == path && row.SubItems[1].Text == service)
                        verdict = row.SubItems[2].Text;
                return verdict != null && verdict != Translation(17);
            }, service + " verdict for " + path);
            return verdict;
        }

        /// <summary>Waits until no analysis runs: Analyze is enabled again.</summary>
        public void WaitIdle() { WaitFor(() => Get<Button>("XAnalyze_btn").Enabled, "the end of the analysis"); }

        /// <summary>The next modal dialog that is no message box (a folder chooser) is accepted as it opens.</summary>
        public void AcceptNextDialog() { acceptDialog = true; }

        /// <summary>Modal boxes shown from now on are answered with this result.</summary>
        public void Answer(DialogResult result) { answer = result; }

        public void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Runs the action with the network out of reach: requests go to a closed port.</summary>
        public static void Offline(Action action)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                action();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        public void WaitFor(Func<bool> condition, string what, int seconds = 40)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException("waited " + seconds + " s for " + what + "; log: " + string.Join(" | ", Log()));
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // A message box records its text and takes the answer; a dialog to accept is accepted.
        void CloseModalBoxes()
        {
            foreach (Form open in new List<Form>(OpenForms()))
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Shown.Add((string)text.GetValue(open));
                    open.DialogResult = answer;
                }
                else if (acceptDialog && open.Modal)
                {
                    acceptDialog = false;
                    open.DialogResult = DialogResult.OK;
                }
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form open in Application.OpenForms) yield return open;
        }

        public void Dispose()
        {
            answering.Dispose();
            if (Form != null) Close();
        }
    }
}
