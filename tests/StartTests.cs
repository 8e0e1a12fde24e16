/*
 * Covers the program's start. Defaults is the exact settings text expected after a first start,
 * ending in a version entry and a trailing comma. The tests write settings files by hand and
 * restart to see what the start reads back, keeps or resets. They also restart repeatedly while a
 * shell loop keeps spawning short-lived processes, and restart with a published setup file
 * present, absent, or with Driver.Offline wrapping the restart.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Crystal_X.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The first test compares the whole string with Assert.Equal, so entry order and the final
        /// comma must match exactly.
        /// </summary>
        const string Defaults = "Minimize on Startup: No,Start with Windows: No,Check updates automatically: Yes,Install updates automatically: No,General Create log: Yes,Advanced Checkup: No,Quick Mode: No,Daily Checkup: No,Checkup Create log: Yes,Manual VirusTotal: Yes,Manual Valkyrie: Yes,Manual CAMAS: Yes,Manual NictaTech: Yes,Manual Re-analyse: No,Manual Create log: Yes,Report Safe: No,Report Suspicious: Yes,Report Unknown: Yes,Drop Zone: No,Downloads Integration: No,Drop Zone-Downloads Detected: No,Language: English,1.0.0.20,";

        [Fact]
        public void FirstStartWritesDefaultsAndASecondStartRestoresAChange()
        {
            using (var app = new Driver())
            {
                Assert.True(app.Form.Visible);
                Assert.Equal(Defaults, app.SettingsText);
                // The settings' tooltips are there from the first start on.
                Assert.Equal(app.Translation(114), app.Get<ToolTip>("SettingsInformation").GetToolTip(app.Get<CheckBox>("StartwithWindowsChekbox")));

                // Only Quick Mode is flipped in an otherwise default file; after the restart it
                // must check the box and stay in the text.
                File.WriteAllText(app.SettingsPath, Defaults.Replace("Quick Mode: No", "Quick Mode: Yes"));
                app.Restart();
                Assert.True(app.Get<CheckBox>("QuickModeCheckbox").Checked);
                Assert.Contains("Quick Mode: Yes,", app.SettingsText);
            }
        }

        [Fact]
        public void StartsWhileOtherProcessesEnd()
        {
            // Processes that end while the start looks through the process list.
            using (var busy = Process.Start(new ProcessStartInfo("sh", "-c 'while :; do /bin/true; done'") { UseShellExecute = false }))
            using (var app = new Driver())
            {
                // Ten restarts raise the chance that a process exits while the start is scanning
                // the process list.
                try
                {
                    for (int i = 0; i < 10; i++)
                    {
                        app.Restart();
                        Assert.True(app.Form.Visible);
                    }
                }
                finally
                {
                    // Kill in finally stops the endless shell loop even when an assertion fails.
                    busy.Kill();
                }
            }
        }

        [Fact]
        public void SettingsWithoutTheVersionAreResetToTheDefaults()
        {
            // start: false lets the settings file be written before the first start.
            using (var app = new Driver(start: false))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(app.SettingsPath));
                // This text has no version entry, so the start must drop Quick Mode: Yes and write
                // Defaults in full.
                File.WriteAllText(app.SettingsPath, "Quick Mode: Yes,Language: English,");
                app.Start();
                Assert.False(app.Get<CheckBox>("QuickModeCheckbox").Checked);
                Assert.Equal(Defaults, app.SettingsText);
            }
        }

        [Fact]
        public void AStartWithSettingsAsksTheUpdateHost()
        {
            string setup = Path.Combine(Driver.Services, "published", "Crystal X Setup.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(setup));
            using (var app = new Driver())
            {
                try
                {
                    // With a setup file published, the status label must show translation 1;
                    // deleting the file in finally keeps later tests from seeing a newer setup.
                    File.WriteAllText(setup, "setup");
                    app.Restart();
                    Assert.Equal(app.Translation(1), app.Get<Label>("EngineStatus_lbl").Text);
                }
                finally
                {
                    File.Delete(setup);
                }
                app.Restart();
                // Without the file, the status goes back to the standby text.
                Assert.Equal("Status: Crystal X is in standby mode", app.Get<Label>("EngineStatus_lbl").Text);

                // With the update host out of reach the start goes on with the settings after the check.
                File.WriteAllText(app.SettingsPath, app.SettingsText.Replace("Advanced Checkup: No", "Advanced Checkup: Yes"));
                // Driver.Offline takes the restart as a delegate and runs it while the update host
                // cannot be reached.
                Driver.Offline(app.Restart);
                Assert.True(app.Get<CheckBox>("AdvancedCheckupCheckbox").Checked);
            }
        }
    }
}
