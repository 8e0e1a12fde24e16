/*
 * Runs the checkup end to end through the Driver, each test on a fresh profile. Folders plants
 * files under the profile's Program Files and Desktop, a checkup starts from its button or from
 * the settings read at start, and WaitForTheEnd pumps the message loop until both Main_btn and
 * CheckupIgnore_btn are enabled again. Rows then reads the result list as sorted "file name:
 * classification" strings, so the assertions do not depend on the order in which files were
 * reached.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Crystal_X.Tests.AnalyzeTests;

namespace Crystal_X.Tests
{
    public class CheckupTests
    {
        // A file known as malware, one the seed lists as good, one never seen, and no program.
        static string[] Folders(Driver app)
        {
            // Putting it in a subfolder means the expected eicar.exe row only appears if the
            // checkup goes below the top of Program Files.
            string malware = Path.Combine(app.ProgramFiles, "Tools", "eicar.exe");
            // Only the Program Files folder itself exists beforehand, so the Tools subfolder has
            // to be created before writing into it.
            Directory.CreateDirectory(Path.GetDirectoryName(malware));
            File.WriteAllText(malware, Eicar);
            string good = Path.Combine(app.Desktop, "good.exe");
            File.WriteAllText(good, "known good\r\n");
            string unseen = Path.Combine(app.ProgramFiles, "unseen.exe");
            File.WriteAllText(unseen, Unseen());
            // This has the same content as unseen.exe, but no test expects a readme.txt row, so
            // the checkup must leave it out.
            File.WriteAllText(Path.Combine(app.ProgramFiles, "readme.txt"), Unseen());
            // The order matters: the Remove test uses files[0] for the malware path and files[2]
            // for the unseen one.
            return new[] { malware, good, unseen };
        }

        /// <summary>
        /// Row text is a full path, so only the file name is kept and joined with the third column,
        /// as in "eicar.exe: Malware [100%]".
        /// </summary>
        static string[] Rows(Driver app) =>
            app.Get<ListView>("listView1").Items.Cast<ListViewItem>().Select(row => Path.GetFileName(row.Text) + ": " + row.SubItems[2].Text).OrderBy(row => row).ToArray();

        static void WaitForTheEnd(Driver app)
        {
            // Main_btn stays disabled while a checkup runs or is paused, which the pause test
            // relies on.
            app.WaitFor(() => app.Get<Button>("Main_btn").Enabled && app.Get<Button>("CheckupIgnore_btn").Enabled, "the end of the checkup");
            Assert.EndsWith(app.Translation(6), app.Get<Label>("EngineStatus_lbl").Text);
            Assert.Contains("Start Checkup: No,", app.SettingsText);
        }

        [Fact]
        public void TheCheckupReportsTheKindsTheReportOptionsKeep()
        {
            using (var app = new Driver())
            {
                Folders(app);
                // Message boxes shown during the checkup are closed with OK, and their texts are
                // recorded in Shown.
                app.Answer(DialogResult.OK);
                app.Get<Button>("Checkup_btn").PerformClick();
                Assert.Contains(app.Get<TextBox>("Checkupmode_txt").Text, app.Shown);
                WaitForTheEnd(app);
                Assert.Equal(new[] { "eicar.exe: Malware [100%]", "unseen.exe: Unknown" }, Rows(app));
                Assert.Contains(app.Log(), line => line.StartsWith(app.Translation(91)));

                app.Get<Button>("Main_btn").PerformClick();
                app.Get<Button>("Settings_btn").PerformClick();
                app.Get<CheckBox>("ReportSafeCheckbox").Checked = true;
                // With Safe reported and Unknown no longer reported, the second run swaps
                // unseen.exe for good.exe.
                app.Get<CheckBox>("ReportUnknownCheckbox").Checked = false;
                app.Get<Button>("Apply_btn").PerformClick();
                app.Get<Button>("Main_btn").PerformClick();
                app.Get<Button>("Checkup_btn").PerformClick();
                WaitForTheEnd(app);
                Assert.Equal(new[] { "eicar.exe: Malware [100%]", "good.exe: Safe" }, Rows(app));
            }
        }

        [Fact]
        public void PauseHoldsTheCheckupUntilContinueAndStopEndsIt()
        {
            using (var app = new Driver())
            {
                Folders(app);
                app.Answer(DialogResult.OK);
                app.Get<Button>("Checkup_btn").PerformClick();
                // Waiting for a first row means the pause below lands while the checkup is still
                // running.
                app.WaitFor(() => app.Get<ListView>("listView1").Items.Count > 0, "the first row");
                // The handler is invoked by reflection with null event args because a LinkLabel
                // offers no PerformClick.
                app.Call("Pause_btn_LinkClicked", app.Get<LinkLabel>("Pause_btn"), null);
                Assert.Equal(app.Translation(3), app.Get<LinkLabel>("Pause_btn").Text);
                // If the pause holds, the checkup has not ended after three seconds, so Main_btn
                // is still disabled.
                app.Pump(3000);
                Assert.False(app.Get<Button>("Main_btn").Enabled);
                app.Call("Pause_btn_LinkClicked", app.Get<LinkLabel>("Pause_btn"), null);
                Assert.Equal(app.Translation(4), app.Get<LinkLabel>("Pause_btn").Text);
                WaitForTheEnd(app);
                Assert.Equal(2, Rows(app).Length);

                app.Get<Button>("Main_btn").PerformClick();
                app.Get<Button>("Checkup_btn").PerformClick();
                // Stop is invoked right after the start, with no pumping in between.
                app.Call("Stop_btn_LinkClicked", app.Get<LinkLabel>("Stop_btn"), null);
                WaitForTheEnd(app);
                // Translation(17) is the text a row shows while still pending, as Driver.Verdict
                // also treats it.
                Assert.DoesNotContain(app.Get<ListView>("listView1").Items.Cast<ListViewItem>(), row => row.SubItems[2].Text == app.Translation(17));
                Assert.Empty(app.Get<ListBox>("listBox1").Items);
            }
        }

        [Fact]
        public void RemoveDeletesTheChosenFileAndIgnoreOnlyDropsItsRow()
        {
            using (var app = new Driver())
            {
                string[] files = Folders(app);
                app.Answer(DialogResult.OK);
                app.Get<Button>("Checkup_btn").PerformClick();
                WaitForTheEnd(app);
                // The rows are copied into an array first, because Remove and Ignore change the
                // list's Items.
                var rows = app.Get<ListView>("listView1").Items.Cast<ListViewItem>().ToArray();
                rows.Single(row => row.Text == files[0]).Selected = true;
                app.Get<Button>("CheckupRemove_btn").PerformClick();
                Assert.False(File.Exists(files[0]));
                rows.Single(row => row.Text == files[2]).Selected = true;
                app.Get<Button>("CheckupIgnore_btn").PerformClick();
                Assert.True(File.Exists(files[2]));
                // Only eicar.exe and unseen.exe were reported, so once both are handled the list
                // is empty.
                Assert.Empty(app.Get<ListView>("listView1").Items);
            }
        }

        [Fact]
        public void AStartWithStartCheckupRunsTheCheckupAndTheDailyOneRunsOnceADay()
        {
            using (var app = new Driver())
            {
                Folders(app);
                // The first start has already written the settings file, so the flag is appended
                // to its text and read by the rebuilt form.
                File.WriteAllText(app.SettingsPath, app.SettingsText + "Start Checkup: Yes,");
                app.Restart();
                WaitForTheEnd(app);
                Assert.Equal(2, Rows(app).Length);

                File.WriteAllText(app.SettingsPath, app.SettingsText.Replace("Daily Checkup: No", "Daily Checkup: Yes"));
                app.Restart();
                WaitForTheEnd(app);
                Assert.Equal(2, Rows(app).Length);
                Assert.Contains("Daily Checkup date: " + DateTime.Today.ToShortDateString(), app.SettingsText);

                // Today's date is now stored as the daily checkup date, so this third start must
                // not run another checkup.
                app.Restart();
                app.Pump(2000);
                Assert.Empty(app.Get<ListView>("listView1").Items);
            }
        }
    }
}
