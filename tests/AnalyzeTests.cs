/*
 * Drives the application through a Driver to analyze files with single services, mostly NictaTech
 * and VirusTotal, and checks the verdict shown per file and service. Other tests cover the event
 * log, dragging folders into the file manager, a VirusTotal analysis page that is still pending,
 * analyzing with nothing selected, and cancelling. Files are made in the driver's temporary area
 * with NewFile. Either the EICAR test string, which the services flag, or unique Unseen content,
 * which no service knows, decides which answer is expected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Crystal_X.Tests
{
    public class AnalyzeTests
    {
        public const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        // Content no service has seen before.
        public static string Unseen() => "never seen " + Guid.NewGuid();

        /// <summary>
        /// Unseen appends a new Guid, so every call gives content with a hash no service has a
        /// result for, and such files get "Unknown".
        /// </summary>
        [Fact]
        public void NictaTechAnalyzesTwoFilesInARow()
        {
            using (var app = new Driver())
            {
                string infected = app.NewFile("eicar.com", Eicar);
                string unseen = app.NewFile("unseen.exe", Unseen());
                app.AddFile(infected);
                app.AddFile(unseen);
                Assert.Equal(2, app.Get<ListView>("FileManager").Items.Count);

                app.Analyze(infected, app.Translation(10) + "NictaTech");
                Assert.Equal("Malware [100%]", app.Verdict(infected, "NictaTech"));
                // WaitIdle between the two analyses makes the second start only after the first
                // has fully finished.
                app.WaitIdle();
                app.Analyze(unseen, app.Translation(10) + "NictaTech");
                Assert.Equal("Unknown", app.Verdict(unseen, "NictaTech"));
                app.WaitIdle();

                // The log must name the analyzed path after Translation(18) and the verdict after
                // Translation(19).
                Assert.Contains(app.Translation(18) + unseen, app.Log());
                Assert.Contains(app.Translation(19) + "Unknown", app.Log());
                Assert.Empty(app.Get<ListBox>("listBox1").Items);

                // The link's Visited flag is cleared and the handler is then called directly,
                // rather than through a real click.
                app.Get<LinkLabel>("Details_lnk").Links[0].Visited = false;
                app.Call("Details_lnk_LinkClicked", app.Get<LinkLabel>("Details_lnk"), null);
                Assert.True(app.Get<ListBox>("listBox2").Visible);
                Assert.True(app.Get<Button>("Clearlog_btn").Visible);
                string saved = Path.Combine(app.Profile, "events.txt");
                // The save dialog receives the path typed into it. The file written must hold
                // exactly the lines of the log, in order.
                app.TypeIntoDialog(app.Get<Button>("Savelog_btn").PerformClick, saved);
                Assert.Equal(app.Log(), File.ReadAllLines(saved));
                app.Get<Button>("Clearlog_btn").PerformClick();
                Assert.Empty(app.Log());
                app.Get<Button>("Main_btn").PerformClick();
                Assert.True(app.Get<ListView>("listView1").Visible);
            }
        }

        [Fact]
        public void DraggingAFolderAddsItsProgramsAndBatchFiles()
        {
            using (var app = new Driver())
            {
                // The folder holds a .exe, a .bat and a .txt file. After the drop only tool.exe
                // and run.bat are listed, in that order.
                string program = app.NewFile("dragged/tool.exe", Unseen());
                app.NewFile("dragged/run.bat", Unseen());
                app.NewFile("dragged/notes.txt", Unseen());
                app.Get<Button>("FileManager_btn").PerformClick();
                var data = new DataObject(DataFormats.FileDrop, new[] { Path.GetDirectoryName(program) });
                app.Call("FileManager_DragDrop", app.Get<ListView>("FileManager"), new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // Backslashes are turned into slashes first, so Path.GetFileName also finds the
                // name on a system whose separator is '/'.
                var added = app.Get<ListView>("FileManager").Items.Cast<ListViewItem>().Select(item => Path.GetFileName(item.Text.Replace('\\', '/'))).ToArray();
                Assert.Equal(new[] { "tool.exe", "run.bat" }, added);

                app.Get<ListView>("FileManager").Items[0].Selected = true;
                app.Get<ComboBox>("XServices_cmb").SelectedItem = app.Translation(10) + "NictaTech";
                app.Get<Button>("XAnalyze_btn").PerformClick();
                Assert.Equal("Unknown", app.Verdict(app.Get<ListView>("FileManager").Items[0].Text, "NictaTech"));
            }
        }

        [Fact]
        public void VirusTotalUploadsANewFileAndShowsTheLastAnalysisOfASeenOne()
        {
            using (var app = new Driver())
            {
                // EICAR preceded by unique text gives a hash never seen but content still
                // detected. The first run therefore uploads and logs no Translation(32) line; the
                // second run finds the file already known and logs one.
                string file = app.NewFile("upload.exe", Unseen() + Eicar);
                app.AddFile(file);
                app.Analyze(file, app.Translation(10) + "VirusTotal");
                Assert.Equal("38 Detected / 82.61%", app.Verdict(file, "VirusTotal"));
                app.WaitIdle();
                Assert.DoesNotContain(app.Log(), line => line.StartsWith(app.Translation(32)));

                app.Analyze(file, app.Translation(10) + "VirusTotal");
                Assert.Equal("38 Detected / 82.61%", app.Verdict(file, "VirusTotal"));
                Assert.Contains(app.Log(), line => line.StartsWith(app.Translation(32)));
                app.WaitIdle();

                // An analysis page without a count yet keeps the file current and is loaded again.
                string pending = app.NewFile("pending.exe", Unseen());
                // The queue, the result label and the browser address are set by hand to reach the
                // state of a VirusTotal analysis page for a file without a count yet. The app must
                // then re-arm timer3 and keep the file as the only queue entry.
                var queue = app.Get<ListBox>("listBox1");
                queue.Items.Add(pending);
                queue.SetSelected(0, true);
                app.Get<Label>("Result_lbl").Text = "VirusTotal Result";
                app.Get<WebBrowser>("webBrowser1").Navigate("https://www.virustotal.com/file/" + Form1.GetSHA256HashFromFile(pending) + "/analysis/");
                app.WaitFor(() => app.Get<Timer>("timer3").Enabled, "the next load of the analysis");
                Assert.Equal(new object[] { pending }, queue.Items.Cast<object>());
            }
        }

        [Fact]
        public void VirusTotalShowsCountsAboveFortySixByUploadAndByHash()
        {
            using (var app = new Driver())
            {
                string file = app.NewFile("widespread.exe", Unseen() + "STANDIN-TEST-WIDESPREAD-MARKER");
                app.AddFile(file);
                app.Analyze(file, app.Translation(10) + "VirusTotal");
                // 74.29% equals 52 of 70, rounded to two places. The same verdict is expected
                // again below, when the hash is looked up from the menu.
                Assert.Equal("52 Detected / 74.29%", app.Verdict(file, "VirusTotal"));
                app.WaitIdle();
                app.Get<Button>("FileManager_btn").PerformClick();
                app.Select(file);
                app.Get<MenuItem>("VirusTotal").PerformClick();
                app.WaitFor(() => app.Get<ListView>("listView1").Items.Count == 2, "the second row");
                Assert.Equal("52 Detected / 74.29%", app.Verdict(file, "VirusTotal"));
            }
        }

        [Fact]
        public void VirusTotalLooksUpTheHashFromTheMenuWhileReanalyseIsOff()
        {
            using (var app = new Driver())
            {
                string known = app.NewFile("eicar.com", Eicar);
                string unseen = app.NewFile("unseen.exe", Unseen());
                app.AddFile(known);
                app.AddFile(unseen);
                // A new profile starts with ManualReanalyzeCheckbox off, so the VirusTotal menu
                // item looks the hash up instead of uploading. The unseen file therefore gets
                // "Unknown".
                Assert.False(app.Get<CheckBox>("ManualReanalyzeCheckbox").Checked);

                app.Select(known);
                app.Get<MenuItem>("VirusTotal").PerformClick();
                Assert.Equal("38 Detected / 82.61%", app.Verdict(known, "VirusTotal"));
                app.WaitIdle();
                app.Get<Button>("FileManager_btn").PerformClick();
                app.Select(unseen);
                app.Get<MenuItem>("VirusTotal").PerformClick();
                Assert.Equal("Unknown", app.Verdict(unseen, "VirusTotal"));
            }
        }

        [Fact]
        public void AnalyzeWithNoFileSelectedAsksForOne()
        {
            using (var app = new Driver())
            {
                app.Get<Button>("FileManager_btn").PerformClick();
                app.Get<ComboBox>("XServices_cmb").SelectedItem = app.Translation(10) + "NictaTech";
                app.Get<Button>("XAnalyze_btn").PerformClick();
                // Shown holds the messages the app displayed; exactly one, Translation(67), is
                // expected, and nothing is queued or listed.
                Assert.Equal(new[] { app.Translation(67) }, app.Shown);
                Assert.Empty(app.Get<ListBox>("listBox1").Items);
                Assert.Empty(app.Get<ListView>("listView1").Items);
            }
        }

        [Fact]
        public void CancelStopsTheAnalysis()
        {
            using (var app = new Driver())
            {
                string file = app.NewFile("cancelled.exe", Unseen());
                app.AddFile(file);
                app.Select(file);
                app.Get<MenuItem>("VirusTotal").PerformClick();
                // Cancel is invoked right after the VirusTotal lookup starts. The verdict becomes
                // Translation(71) at once and the analyze button is enabled again.
                app.Call("Cancel_lnk_LinkClicked", app.Get<LinkLabel>("Cancel_lnk"), null);
                Assert.Equal(app.Translation(71), app.Verdict(file, "VirusTotal"));
                Assert.True(app.Get<Button>("XAnalyze_btn").Enabled);
                Assert.Empty(app.Get<ListBox>("listBox1").Items);
                // Pumping for 7000 ms lets any late page load arrive; the cancelled verdict must
                // survive it, and the status and last log line must show the cancellation.
                app.Pump(7000);
                Assert.Equal(app.Translation(71), app.Verdict(file, "VirusTotal"));
                Assert.Equal(app.Translation(2), app.Get<Label>("EngineStatus_lbl").Text);
                Assert.StartsWith(app.Translation(71), app.Log()[app.Log().Count - 1]);
            }
        }
    }
}
