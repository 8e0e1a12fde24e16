/*
 * Exercises the tray icon and the main list: folders watched through the Drop Zone and Downloads
 * options, the close, open and exit paths of the window and tray icon, the update check from the
 * tray menu, and the analysis list's context menu. ChooseFolder applies a watched folder and then
 * restarts, so the watch is read back from saved settings. The update tests write a setup into the
 * published folder under Driver.Services and delete it in finally, so later tests see no newer
 * setup. One test runs the program as a separate mono process from a copied folder because the
 * program exits after starting the updater.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Crystal_X.Tests.AnalyzeTests;

namespace Crystal_X.Tests
{
    public class TrayTests
    {
        /// <summary>
        /// The folder is set and the next dialog accepted before the box is checked, so the box's
        /// folder dialog returns this path; the restart after Apply makes the watch come from the
        /// saved settings.
        /// </summary>
        static void ChooseFolder(Driver app, string box, string folder)
        {
            app.Get<Button>("Settings_btn").PerformClick();
            app.Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = folder;
            app.AcceptNextDialog();
            app.Get<CheckBox>(box).Checked = true;
            app.Get<Button>("Apply_btn").PerformClick();
            app.Restart();
        }

        /// <summary>
        /// Runs once per watched option, each paired with the label that shows its folder.
        /// </summary>
        [Theory]
        [InlineData("DropZoneCheckbox", "Dropzonepath")]
        [InlineData("DownloadsCheckbox", "Downloadspath")]
        public void ANewProgramInTheWatchedFolderIsLookedUpAtVirusTotal(string box, string label)
        {
            using (var app = new Driver())
            {
                // The folder standing in for the C: drive, chosen as Windows names it.
                ChooseFolder(app, box, "C:\\");
                Assert.True(app.Get<CheckBox>(box).Checked);
                // A service chosen with no file selected leaves the folder watched.
                app.Get<MenuItem>("VirusTotal").PerformClick();
                Assert.Equal(new[] { app.Translation(67) }, app.Shown);
                Assert.StartsWith("C:\\", app.Get<Label>(label).Text);

                // Random names keep files from earlier runs in the same folder from matching.
                string first = "C:\\first-" + Guid.NewGuid().ToString("N") + ".exe";
                File.WriteAllText(first, Eicar);
                // The first file must get this exact verdict, the second program with another
                // extension must be Unknown, and the text file must not be added at all.
                Assert.Equal("38 Detected / 82.61%", app.Verdict(first, "VirusTotal"));
                string second = "C:\\second-" + Guid.NewGuid().ToString("N") + ".msi";
                File.WriteAllText(second, Unseen());
                File.WriteAllText("C:\\notes-" + Guid.NewGuid().ToString("N") + ".txt", Unseen());
                Assert.Equal("Unknown", app.Verdict(second, "VirusTotal"));
                // After eight seconds of pumping, the list's distinct row texts must be exactly
                // the two programs in creation order; Distinct tolerates repeated rows for the
                // same file.
                app.Pump(8000);
                Assert.Equal(new[] { first, second }, app.Get<ListView>("listView1").Items.Cast<ListViewItem>().Select(row => row.Text).Distinct());
            }
        }

        [Fact]
        public void ClosingLeavesTheProgramInTheTrayAndExitEndsIt()
        {
            using (var app = new Driver())
            {
                // The window's close box (Mono may report a later close of a test's window as an
                // application exit, so the user's close is raised as Windows raises it).
                var close = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // The handler is called directly with UserClosing; it must set Cancel and hide the
                // form while the tray icon stays visible.
                app.Call("Form1_FormClosing", app.Form, close);
                Assert.True(close.Cancel);
                Assert.False(app.Form.Visible);
                Assert.True(app.Get<NotifyIcon>("notifyIcon1").Visible);
                // Open in the tray menu shows the form again; after another close, a double click
                // on the icon, called with a null sender and null arguments, must show it as well.
                app.Get<MenuItem>("Open").PerformClick();
                Assert.True(app.Form.Visible);
                app.Call("Form1_FormClosing", app.Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                app.Call("notifyIcon1_MouseDoubleClick", null, null);
                Assert.True(app.Form.Visible);

                // Exit closes the window for good (Application.Exit, as at the end of an update),
                // and the tray icon goes with it.
                var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                // A close with ApplicationExitCall must not be cancelled, and FormClosed must then
                // hide the tray icon.
                app.Call("Form1_FormClosing", app.Form, exit);
                Assert.False(exit.Cancel);
                app.Call("Form1_FormClosed", app.Form, new FormClosedEventArgs(CloseReason.ApplicationExitCall));
                Assert.False(app.Get<NotifyIcon>("notifyIcon1").Visible);
            }
        }

        [Fact]
        public void ExitInTheTrayMenuEndsTheProgram()
        {
            using (var app = new Driver(start: false))
            {
                // The program's own message loop, with Exit chosen once it runs; a loop still
                // running later is broken by an exception that leaves Application.Run.
                app.Form = new Form1();
                var exit = new Timer { Interval = 1000 };
                // The timer stops itself before clicking Exit, so Exit is chosen once, one second
                // after the loop starts.
                exit.Tick += (s, e) => { exit.Stop(); app.Get<MenuItem>("Exit").PerformClick(); };
                var watchdog = new Timer { Interval = 15000 };
                // If the loop still runs after 15 seconds this throws; the ThreadException handler
                // rethrows it so it leaves Application.Run and fails the test instead of hanging.
                watchdog.Tick += (s, e) => { watchdog.Stop(); throw new TimeoutException("the program stayed after Exit"); };
                System.Threading.ThreadExceptionEventHandler rethrow = (s, e) => throw e.Exception;
                Application.ThreadException += rethrow;
                exit.Start();
                watchdog.Start();
                try
                {
                    Application.Run(app.Form);
                }
                finally
                {
                    // Stopping the watchdog and removing the handler in finally keeps them from
                    // acting on later tests.
                    watchdog.Stop();
                    Application.ThreadException -= rethrow;
                }
                // An icon left in the tray keeps the process from ending under Mono.
                Assert.False(app.Get<NotifyIcon>("notifyIcon1").Visible);
            }
        }

        [Fact]
        public void CheckForUpdatesAnswersFromTheUpdateHostAndAboutAndLicenseShowTheirBoxes()
        {
            string setup = Path.Combine(Driver.Services, "published", "Crystal X Setup.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(setup));
            using (var app = new Driver())
            {
                // The first check runs with no setup published and the second with one; their
                // messages must appear in that order as translations 70 and 1.
                app.Get<MenuItem>("Updates").PerformClick();
                File.WriteAllText(setup, "setup");
                try
                {
                    app.Get<MenuItem>("Updates").PerformClick();
                }
                finally
                {
                    File.Delete(setup);
                }
                app.Call("AboutInformation_Click", null, EventArgs.Empty);
                app.Call("LicenseInformation_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { app.Translation(70), app.Translation(1), app.Get<TextBox>("About").Text, app.Translation(68) + "1.0.0.20" }, app.Shown);
                Assert.Contains("1.0.0.20", app.Get<TextBox>("About").Text);

                // Out of reach of the update host, the check says so.
                Driver.Offline(app.Get<MenuItem>("Updates").PerformClick);
                Assert.StartsWith("Error: ", app.Shown.Last());
            }
        }

        [Fact]
        public void TheMainListMenuRemovesAddsOpensTheLocationAndClears()
        {
            using (var app = new Driver())
            {
                // Both files are analysed with the same service, with WaitIdle between them, so
                // the list holds two finished rows in order before the menu is used.
                string first = app.NewFile("first.exe", Eicar);
                string second = app.NewFile("second.exe", Eicar);
                app.AddFile(first);
                app.AddFile(second);
                foreach (string file in new[] { first, second })
                {
                    app.Analyze(file, app.Translation(10) + "NictaTech");
                    app.Verdict(file, "NictaTech");
                    app.WaitIdle();
                }
                var list = app.Get<ListView>("listView1");
                var files = app.Get<ListView>("FileManager");
                // FileManager is emptied so that the row added by the next click is the only one.
                files.Items.Clear();

                // With the first row selected, AnalysisFileManager must add exactly that path.
                list.Items[0].Selected = true;
                app.Get<MenuItem>("AnalysisFileManager").PerformClick();
                Assert.Equal(first, files.Items.Cast<ListViewItem>().Single().Text);

                // The log under RUN_DIR is deleted first, so its appearance shows that this click
                // wrote it; it must contain /select, followed by the path.
                string log = Path.Combine(Environment.GetEnvironmentVariable("RUN_DIR"), "explorer.log");
                File.Delete(log);
                app.Get<MenuItem>("AnalysisOpenFileLocation").PerformClick();
                app.WaitFor(() => File.Exists(log), "the explorer stand-in");
                Assert.Equal("/select, " + first, File.ReadAllText(log).Trim());

                // Remove acts on the selected first row and leaves the second; Clear then empties
                // the list.
                app.Get<MenuItem>("AnalysisRemove").PerformClick();
                Assert.Equal(second, list.Items.Cast<ListViewItem>().Single().Text);
                app.Get<MenuItem>("AnalysisClear").PerformClick();
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void ASetupThatCannotBeSavedStartsNoUpdater()
        {
            // A folder stands where the setup is to be saved.
            string target = Path.Combine(Application.StartupPath, "Crystal X Update.exe");
            string setup = Path.Combine(Driver.Services, "published", "Crystal X Setup.exe");
            using (var app = new Driver())
            {
                // Installing updates automatically is switched on in the file so that the restart
                // below starts the download.
                File.WriteAllText(app.SettingsPath, app.SettingsText.Replace("Install updates automatically: No", "Install updates automatically: Yes"));
                File.WriteAllText(setup, "the newer setup");
                // A directory at the setup's target path makes saving the download fail; the test
                // waits for an Error: message, pumps three more seconds, then requires that no
                // Updater.exe exists and the form is visible.
                Directory.CreateDirectory(target);
                try
                {
                    app.Restart();
                    app.WaitFor(() => app.Shown.Any(text => text.StartsWith("Error: ")), "the failed download");
                    app.Pump(3000);
                    Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Updater.exe")));
                    Assert.True(app.Form.Visible);
                }
                finally
                {
                    // Directory.Delete in finally removes the blocking folder, which is empty.
                    Directory.Delete(target);
                    File.Delete(setup);
                }
            }
        }

        [Fact]
        public void AStartInstallsANewerSetupFromTheUpdateHost()
        {
            // The program exits after starting the updater, so it runs here as a process of its own,
            // from a copy of its folder.
            string folder = Path.Combine(Path.GetTempPath(), "crystal-x-tests", Guid.NewGuid().ToString("N") + "-bin");
            // Every file of the built output folder is copied, so the separate process finds what
            // it loads next to it.
            Directory.CreateDirectory(folder);
            string built = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            foreach (string file in Directory.GetFiles(built))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            string setup = Path.Combine(Driver.Services, "published", "Crystal X Setup.exe");
            using (var app = new Driver())
            {
                File.WriteAllText(app.SettingsPath, app.SettingsText.Replace("Install updates automatically: No", "Install updates automatically: Yes"));
                // A Guid in the setup text makes it unique to this run, so the later equality
                // check shows the file was downloaded now.
                File.WriteAllText(setup, "the newer setup " + Guid.NewGuid());
                try
                {
                    var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Crystal X.exe") + "\"") { UseShellExecute = false };
                    using (Process program = Process.Start(start))
                    {
                        // The process must exit within 60 seconds; then the saved update's text
                        // must equal the published setup, and Updater.log must appear in the
                        // copied folder.
                        Assert.True(program.WaitForExit(60000), "the program exits after starting the updater");
                    }
                    Assert.Equal(File.ReadAllText(setup), File.ReadAllText(Path.Combine(folder, "Crystal X Update.exe")));
                    app.WaitFor(() => File.Exists(Path.Combine(folder, "Updater.log")), "the updater's record");
                }
                finally
                {
                    File.Delete(setup);
                }
            }
        }
    }
}
