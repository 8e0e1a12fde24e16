/*
 * Drives the settings panel through Driver: options are toggled, applied with Apply_btn, and
 * checked both in the controls after Restart and in the settings text. Entries splits that text on
 * commas, drops empty pieces and sorts the rest, so lists compare regardless of saved order. The
 * four facts cover restoring applied options and returning to defaults, switching the language to
 * German and keeping it, copying the program into a Startup folder under AppData and removing it,
 * and starting minimized. Each test disposes its own Driver at the end of a using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Crystal_X.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Clicks the settings button by its control name; the tests call it before changing
        /// settings controls, also after a Restart.
        /// </summary>
        static void OpenSettings(Driver app) => app.Get<Button>("Settings_btn").PerformClick();

        /// <summary>
        /// The trailing comma of the settings text yields an empty last piece, which is dropped.
        /// For example "B: No,A: Yes," gives ["A: Yes", "B: No"], so comparisons ignore the saved
        /// order.
        /// </summary>
        static string[] Entries(string settings) => settings.Split(',').Where(entry => entry != "").OrderBy(entry => entry).ToArray();

        [Fact]
        public void AppliedOptionsAreRestoredAndDefaultsPutThemBack()
        {
            using (var app = new Driver())
            {
                // Kept from the first start so that the end of the test can check every default
                // entry against what Defaults_btn and Apply write.
                string defaults = app.SettingsText;
                app.Restart();
                OpenSettings(app);
                app.Get<CheckBox>("QuickModeCheckbox").Checked = true;
                app.Get<CheckBox>("ReportSafeCheckbox").Checked = true;
                app.Get<CheckBox>("CheckupLogCheckbox").Checked = false;
                app.Get<Button>("Apply_btn").PerformClick();
                // A disabled Apply_btn right after the click means nothing is left to apply; after
                // Defaults_btn changes the boxes, it is expected to be enabled again.
                Assert.False(app.Get<Button>("Apply_btn").Enabled);

                // The checkboxes are read straight after the restart without opening settings, so
                // their state must come from the saved file.
                app.Restart();
                Assert.True(app.Get<CheckBox>("QuickModeCheckbox").Checked);
                Assert.True(app.Get<CheckBox>("ReportSafeCheckbox").Checked);
                Assert.False(app.Get<CheckBox>("CheckupLogCheckbox").Checked);

                // Drop Zone and Downloads Integration both on share one entry, saved once.
                OpenSettings(app);
                foreach (string box in new[] { "DropZoneCheckbox", "DownloadsCheckbox" })
                {
                    // The path and the dialog acceptance are set again for each box, because each
                    // check is expected to raise the folder dialog once.
                    app.Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = app.Profile;
                    app.AcceptNextDialog();
                    app.Get<CheckBox>(box).Checked = true;
                }
                app.Get<Button>("Apply_btn").PerformClick();
                // Assert.Single fails on zero or on two matches, so the combined entry must appear
                // exactly once even with both boxes on.
                Assert.Single(Entries(app.SettingsText), entry => entry == "Drop Zone-Downloads Detected: No");

                // Daily Checkup is changed but not applied right before Defaults_btn, so Defaults
                // must override a pending change too.
                app.Get<CheckBox>("DailyCheckupCheckbox").Checked = true;
                app.Get<Button>("Defaults_btn").PerformClick();
                Assert.False(app.Get<CheckBox>("QuickModeCheckbox").Checked);
                Assert.True(app.Get<Button>("Apply_btn").Enabled);
                // Two Apply clicks in a row: the second must not add another copy of any entry.
                app.Get<Button>("Apply_btn").PerformClick();
                app.Get<Button>("Apply_btn").PerformClick();
                // However often Apply is clicked, the file holds each default once and none of
                // their opposites.
                string[] saved = Entries(app.SettingsText);
                // Comparing the sorted array with its Distinct sequence fails if any entry occurs
                // twice; ["Quick Mode: No", "Quick Mode: No"] would not equal its one-element
                // Distinct.
                Assert.Equal(saved.Distinct(), saved);
                foreach (string entry in Entries(defaults))
                {
                    Assert.Contains(entry, saved);
                    // For "Quick Mode: No" the opposite "Quick Mode: Yes" must be absent; entries
                    // ending in neither suffix, such as the language, are checked only for
                    // presence.
                    if (entry.EndsWith(": Yes")) Assert.DoesNotContain(entry.Replace(": Yes", ": No"), saved);
                    if (entry.EndsWith(": No")) Assert.DoesNotContain(entry.Replace(": No", ": Yes"), saved);
                }
            }
        }

        [Fact]
        public void GermanIsAppliedAndKeptAtTheNextStart()
        {
            using (var app = new Driver())
            {
                OpenSettings(app);
                // Choosing the item and clicking Apply must change the button texts at once,
                // without a restart.
                app.Get<ComboBox>("Language_cbox").SelectedItem = "German";
                app.Get<Button>("Apply_btn").PerformClick();
                Assert.Equal("Einstellungen", app.Get<Button>("Settings_btn").Text);
                Assert.Equal("Analysieren mit ", app.Translation(10));

                // Analysing a file after the switch checks that the log lines, and not only the
                // buttons, use the German text.
                string file = app.NewFile("eicar.com", AnalyzeTests.Eicar);
                app.Get<Button>("Main_btn").PerformClick();
                app.AddFile(file);
                app.Analyze(file, app.Translation(10) + "NictaTech");
                app.Verdict(file, "NictaTech");
                Assert.Contains(app.Log(), line => line.StartsWith("Ergebnis für Datei: "));

                app.Restart();
                Assert.Equal("Einstellungen", app.Get<Button>("Settings_btn").Text);
                Assert.Equal("German", app.Get<ComboBox>("Language_cbox").SelectedItem);
                // The tooltip is read after the restart without opening settings; it must equal
                // translation 113 and differ from the English text, so tooltips follow the saved
                // language from the start.
                string tip = app.Get<ToolTip>("SettingsInformation").GetToolTip(app.Get<CheckBox>("QuickModeCheckbox"));
                Assert.Equal(app.Translation(113), tip);
                Assert.NotEqual("Checkup will be faster (critical areas)", tip);

                // The answer is given before the click, so any dialog the checkup raises is
                // answered with OK.
                app.Answer(DialogResult.OK);
                app.Get<Button>("Checkup_btn").PerformClick();
                // WaitFor takes a condition and a description; Main_btn being enabled again marks
                // the end of the checkup.
                app.WaitFor(() => app.Get<Button>("Main_btn").Enabled, "the end of the checkup");
                Assert.Contains(app.Log(), line => line.StartsWith("Überprüfung gestartet"));
                Assert.Contains(app.Log(), line => line.StartsWith(app.Translation(91)));
            }
        }

        [Fact]
        public void StartWithWindowsCopiesTheProgramToTheStartupFolderAndRemovesIt()
        {
            using (var app = new Driver())
            {
                // The Startup folder is built under app.AppData and created first, so whether the
                // copy appears depends only on the Apply step.
                string startup = Path.Combine(app.AppData, "Microsoft", "Windows", "Start Menu", "Programs", "Startup");
                Directory.CreateDirectory(startup);
                OpenSettings(app);
                app.Get<CheckBox>("StartwithWindowsChekbox").Checked = true;
                app.Get<Button>("Apply_btn").PerformClick();
                Assert.True(File.Exists(Path.Combine(startup, "Crystal X.exe")));

                // Unchecking and applying again must delete the copy.
                app.Get<CheckBox>("StartwithWindowsChekbox").Checked = false;
                app.Get<Button>("Apply_btn").PerformClick();
                Assert.False(File.Exists(Path.Combine(startup, "Crystal X.exe")));
            }
        }

        [Fact]
        public void MinimizeOnStartUpStartsOneWindowMinimizedOutOfTheTaskbar()
        {
            using (var app = new Driver())
            {
                OpenSettings(app);
                app.Get<CheckBox>("MinimizeonStartupCheckbox").Checked = true;
                app.Get<Button>("Apply_btn").PerformClick();
                // Created is set before Restart so the handler counts Load on every form created
                // during the new start; exactly one load means no second window appears.
                int loads = 0;
                app.Created = form => form.Load += (s, e) => loads++;
                app.Restart();
                // Pumping for 1500 milliseconds lets the minimize take effect before the window
                // state is read.
                app.Pump(1500);
                Assert.Equal(1, loads);
                // Assert.Single returns the one desktop window with the form's title and fails if
                // there are none or several; that window must be iconic and carry
                // _NET_WM_STATE_SKIP_TASKBAR, the window-manager hint that keeps it off the
                // taskbar.
                IntPtr window = Assert.Single(Desktop.Windows(app.Form.Text));
                Assert.Equal(Desktop.Iconic, Desktop.State(window));
                Assert.Contains("_NET_WM_STATE_SKIP_TASKBAR", Desktop.NetStates(window));
            }
        }
    }
}
