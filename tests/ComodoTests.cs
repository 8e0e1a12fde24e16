/*
 * Exercises the online service lookups from the File Manager. A file is added through the Add file
 * dialog, then analyzed either through a combo entry, whose text is Translation(10) followed by
 * the service name, or through a context menu item. Driver.Verdict waits until that file's row for
 * the service is no longer pending. WaitIdle waits for Analyze to be enabled again before the next
 * step, because the next analysis or log read needs the previous one to be finished.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Crystal_X.Tests.AnalyzeTests;

namespace Crystal_X.Tests
{
    public class ComodoTests
    {
        [Fact]
        public void ValkyrieUploadsAnInfectedPeACleanPeAndAFileThatIsNoPe()
        {
            using (var app = new Driver())
            {
                // The PE header is followed by the same text as the malware file, which leads to a
                // Malware verdict.
                string pe = app.NewPe("infected.exe", false, Unseen() + Eicar);
                // This is plain text with an .exe name, which is why its later analysis ends in
                // "Failed [No PE]".
                string text = app.NewFile("notes.exe", Unseen());
                app.AddFile(pe);
                app.AddFile(text);
                app.Analyze(pe, app.Translation(10) + "Valkyrie");
                Assert.Equal("Malware", app.Verdict(pe, "Valkyrie"));
                app.WaitIdle();
                // A poll of the result page after the verdict leaves it as it is.
                int lines = app.Log().Count;
                // The timer handler is invoked directly with a null sender, and the form is then
                // pumped for a second.
                app.Call("timer2_Tick", null, EventArgs.Empty);
                app.Pump(1000);
                Assert.Equal(lines, app.Log().Count);

                // Without the malware text appended, the same kind of PE header gives "Normal".
                string clean = app.NewPe("clean.exe", false, Unseen());
                app.AddFile(clean);
                app.Analyze(clean, app.Translation(10) + "Valkyrie");
                Assert.Equal("Normal", app.Verdict(clean, "Valkyrie"));
                app.WaitIdle();
                app.Analyze(text, app.Translation(10) + "Valkyrie");
                Assert.Equal("Failed [No PE]", app.Verdict(text, "Valkyrie"));
                app.WaitIdle();
                Assert.Contains(app.Translation(43) + "Failed [No PE]", app.Log());
            }
        }

        [Fact]
        public void ValkyrieLooksUpAHashNeverSeen()
        {
            using (var app = new Driver())
            {
                string file = app.NewFile("unseen.exe", Unseen());
                app.AddFile(file);
                app.Select(file);
                // The CIMA menu item acts on the selected row; content no service has seen gives
                // "Unknown".
                app.Get<MenuItem>("CIMA").PerformClick();
                Assert.Equal("Unknown", app.Verdict(file, "Valkyrie"));
                app.WaitIdle();
            }
        }

        [Fact]
        public void CamasUploadsWithAgreementAndLooksUpByHash()
        {
            using (var app = new Driver())
            {
                string file = app.NewFile("infected.exe", Unseen() + Eicar);
                app.AddFile(file);
                app.Analyze(file, app.Translation(10) + "CAMAS");
                Assert.Equal("Suspicious++", app.Verdict(file, "CAMAS"));
                app.WaitIdle();

                app.Get<Button>("FileManager_btn").PerformClick();
                app.Select(file);
                app.Get<MenuItem>("CAMAS").PerformClick();
                // The row from the first analysis is still there, so without waiting for a second
                // row Verdict could return that older one at once.
                app.WaitFor(() => app.Get<ListView>("listView1").Items.Count == 2, "the second row");
                Assert.Equal("Suspicious++", app.Verdict(file, "CAMAS"));
            }
        }

        [Fact]
        public void FileIntelligenceLooksUpTheHash()
        {
            using (var app = new Driver())
            {
                // The .com file holds only the malware text, and its hash lookup gives Malware;
                // the unseen file gives Unknown.
                string known = app.NewFile("eicar.com", Eicar);
                string unseen = app.NewFile("unseen.exe", Unseen());
                app.AddFile(known);
                app.AddFile(unseen);
                app.Select(known);
                app.Get<MenuItem>("Fileintelligence").PerformClick();
                Assert.Equal("Malware", app.Verdict(known, "File Intelligence"));
                app.WaitIdle();
                app.Get<Button>("FileManager_btn").PerformClick();
                app.Select(unseen);
                app.Get<MenuItem>("Fileintelligence").PerformClick();
                Assert.Equal("Unknown", app.Verdict(unseen, "File Intelligence"));
                Assert.Contains(app.Translation(73) + "Unknown", app.Log());
            }
        }

        [Fact]
        public void TurningFileIntelligenceOnAsksAndANewStartTurnsItOff()
        {
            using (var app = new Driver())
            {
                // OK on the question opens the website (the browser stand-in records it).
                string log = Path.Combine(Environment.GetEnvironmentVariable("RUN_DIR"), "browser.log");
                // Removing any earlier log makes the File.Exists wait below depend on a write from
                // this run.
                File.Delete(log);
                app.Answer(DialogResult.OK);
                app.Get<Button>("Settings_btn").PerformClick();
                app.Get<CheckBox>("MAFI_cbox").Checked = true;
                // Ticking the box shows exactly one message box, whose text is Translation(111).
                Assert.Equal(new[] { app.Translation(111) }, app.Shown);
                app.WaitFor(() => File.Exists(log), "the browser stand-in");
                Assert.Equal("www.product-site.example", File.ReadAllText(log).Trim());
                Assert.True(app.Form.Visible);
                Assert.True(app.Get<Button>("Apply_btn").Enabled);
                app.Get<Button>("Apply_btn").PerformClick();
                app.Get<Button>("Main_btn").PerformClick();
                app.Get<Button>("FileManager_btn").PerformClick();
                // After Apply, the service combo in the File Manager gains the File Intelligence
                // entry.
                Assert.Contains(app.Translation(10) + "File Intelligence", app.Get<ComboBox>("XServices_cmb").Items.Cast<object>());
                app.Restart();
                // A new form built on the same profile starts with the box unchecked again.
                Assert.False(app.Get<CheckBox>("MAFI_cbox").Checked);
            }
        }
    }
}
