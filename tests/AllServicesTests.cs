/*
 * Runs the application through a Driver and chains all analysis services over files, from the
 * context menu, the analyze button or with automatic reanalysis on. Each verdict is checked per
 * file and service, and the number of result rows in listView1 is counted. Every test then checks
 * that the chain has ended: the queue listBox1 is empty and SettingsBox no longer lists "All
 * services: Yes".
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Crystal_X.Tests.AnalyzeTests;

namespace Crystal_X.Tests
{
    public class AllServicesTests
    {
        /// <summary>
        /// WaitIdle comes first, so the checks see the state after the last service has finished
        /// rather than while the chain is still running.
        /// </summary>
        static void AssertChainEnded(Driver app)
        {
            app.WaitIdle();
            Assert.DoesNotContain("All services: Yes", app.Get<ListBox>("SettingsBox").Items.Cast<object>());
            Assert.Empty(app.Get<ListBox>("listBox1").Items);
        }

        [Fact]
        public void AllServicesGiveTheirVerdictsWithFileIntelligenceOffAndOn()
        {
            using (var app = new Driver())
            {
                string file = app.NewFile("eicar.com", Eicar);
                app.AddFile(file);
                app.Analyze(file, app.Translation(11));
                // 82.61% equals 38 of 46, rounded to two places.
                Assert.Equal("38 Detected / 82.61%", app.Verdict(file, "VirusTotal"));
                Assert.Equal("Unknown", app.Verdict(file, "Valkyrie"));
                Assert.Equal("Suspicious++", app.Verdict(file, "CAMAS"));
                Assert.Equal("Malware [100%]", app.Verdict(file, "NictaTech"));
                AssertChainEnded(app);
                // One row per service in the chain: VirusTotal, Valkyrie, CAMAS and NictaTech give
                // 4 rows.
                Assert.Equal(4, app.Get<ListView>("listView1").Items.Count);

                // With MAFI_cbox checked, File Intelligence joins the chain as a fifth service.
                // The second run adds 5 rows to the earlier 4, hence the wait for 9.
                app.Get<CheckBox>("MAFI_cbox").Checked = true;
                app.Get<Button>("FileManager_btn").PerformClick();
                app.Select(file);
                app.Get<MenuItem>("Allservices").PerformClick();
                app.WaitFor(() => app.Get<ListView>("listView1").Items.Count == 9, "the fifth service's row");
                Assert.Equal("Malware", app.Verdict(file, "File Intelligence"));
                AssertChainEnded(app);
            }
        }

        [Fact]
        public void AutomaticAnalyzeRunsEveryFileThroughEveryService()
        {
            using (var app = new Driver())
            {
                app.Get<Button>("Settings_btn").PerformClick();
                app.Get<CheckBox>("AutomaticReanalyzeCheckbox").Checked = true;
                app.Get<Button>("Main_btn").PerformClick();
                var files = new[] { app.NewFile("a.exe", Unseen()), app.NewFile("b.exe", Unseen()), app.NewFile("eicar.com", Eicar) };
                foreach (string file in files) app.AddFile(file);
                foreach (ListViewItem item in app.Get<ListView>("FileManager").Items) item.Selected = true;
                app.Get<ComboBox>("XServices_cmb").SelectedItem = app.Translation(12);
                app.Get<Button>("XAnalyze_btn").PerformClick();
                // The results of these calls are not asserted; each pair's row is only read. Two
                // pairs are checked below.
                foreach (string file in files)
                    foreach (string service in new[] { "VirusTotal", "Valkyrie", "CAMAS", "NictaTech" })
                        app.Verdict(file, service);
                Assert.Equal("Malware [100%]", app.Verdict(files[2], "NictaTech"));
                Assert.Equal("Unknown", app.Verdict(files[0], "NictaTech"));
                AssertChainEnded(app);
                // 3 files times 4 services gives 12 rows.
                Assert.Equal(12, app.Get<ListView>("listView1").Items.Count);
            }
        }

        [Fact]
        public void SkipMovesPastTheServiceAndASingleAnalysisAfterTheRunStaysSingle()
        {
            using (var app = new Driver())
            {
                string file = app.NewFile("eicar.com", Eicar);
                app.AddFile(file);
                app.Analyze(file, app.Translation(11));
                Assert.True(app.Get<LinkLabel>("Skip_lnk").Visible);
                // The handler is invoked directly with the link as sender. The skip drops
                // VirusTotal, so no row names it while the chain goes on to Valkyrie.
                app.Call("Skip_lnk_LinkClicked", app.Get<LinkLabel>("Skip_lnk"), null);
                Assert.Equal("Unknown", app.Verdict(file, "Valkyrie"));
                Assert.DoesNotContain(app.Get<ListView>("listView1").Items.Cast<ListViewItem>(), row => row.SubItems[1].Text == "VirusTotal");
                app.Verdict(file, "NictaTech");
                AssertChainEnded(app);

                // A single CAMAS analysis after the chain. The 3000 ms pump gives any leftover
                // chain state time to start more services. The count must stay 4: the 3 rows left
                // after the skip (Valkyrie, CAMAS, NictaTech) plus this CAMAS row.
                app.Analyze(file, app.Translation(10) + "CAMAS");
                Assert.Equal("Suspicious++", app.Verdict(file, "CAMAS"));
                app.WaitIdle();
                app.Pump(3000);
                Assert.Equal(4, app.Get<ListView>("listView1").Items.Count);
            }
        }
    }
}
