/*
 * Rebuilds the settings list from the form's checkboxes and language box when Apply is clicked,
 * then saves that list as one comma-separated line in the user's application data folder. Each
 * option is held in SettingsBox as a "Name: Yes" or "Name: No" string. Each block walks a copy of
 * the list, removes both forms of its option and appends the current value, so the option appears
 * once and moves to the end. The startup option also copies or deletes the program's file in
 * StartUpFolderPath, and two options switch event raising on or off for their monitors. The file
 * is written only after every block has run, so it holds the final order of the list.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        // Stores the chosen settings and disables the Apply button.
        private void Apply_btn_Click(object sender, EventArgs e)
        {
            // Check Calculations and add to Settings list

            // Minimize on Startup check
            if (MinimizeonStartupCheckbox.Checked)
            {
                // The loop walks a copy rather than SettingsBox.Items because Remove changes the
                // live collection. With the copy every matching entry is still visited, so two
                // stray "Minimize on Startup" entries are both removed, one per Remove call.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                // Setting.Equals compares by value when the item is a string. Items of any other
                // type never match one of these texts and stay where they are.
                foreach (object Setting in SettingsChecker)
                {
                    // Both values are removed, so the Add below leaves the option once however
                    // often Apply is clicked.
                    if (Setting.Equals("Minimize on Startup: No") || Setting.Equals("Minimize on Startup: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                // Add appends, so the option moves to the end of the list. For example, [A,
                // "Minimize on Startup: No", B] becomes [A, B, "Minimize on Startup: Yes"]. Each
                // later block moves its own entry behind this one in the same way, so after Apply
                // the managed entries follow the order of the blocks.
                SettingsBox.Items.Add("Minimize on Startup: Yes");
            }
            else
            {
                // The unchecked branch clears the same two texts, with the Equals tests in the
                // other order, and appends "No". Either stored value is removed, so switching from
                // Yes to No never leaves both in the list.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Minimize on Startup: Yes") || Setting.Equals("Minimize on Startup: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Minimize on Startup: No");
            }

            // Start with Windows check
            if (StartwithWindowsChekbox.Checked)
            {
                // Same removal for the startup entry. The list is updated before any file work, so
                // the new entry is in place even if the copy below fails.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Start with Windows: No") || Setting.Equals("Start with Windows: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                // The file is copied only when no "Crystal X.exe" exists in StartUpFolderPath yet.
                // An existing copy is therefore left as it is, and File.Copy, which is called
                // without overwrite, is never asked to replace a file.
                SettingsBox.Items.Add("Start with Windows: Yes");

                // Place Crystal-X in StartUp Folder
                if (File.Exists(StartUpFolderPath + @"\Crystal X.exe") != true)
                    try
                    {
                        // The source is the path held in application. Any exception from the copy,
                        // such as a missing source or a folder that refuses the write, is caught
                        // and dropped. The "Start with Windows: Yes" entry is still saved even
                        // when no copy was made.
                        File.Copy(application, StartUpFolderPath + @"\Crystal X.exe");
                    }
                    catch
                    {
                    }
            }
            else
            {
                // When the box is unchecked, the entry becomes "No" and the copied file is deleted
                // if it is present.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Start with Windows: Yes") || Setting.Equals("Start with Windows: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                // The delete below is not wrapped in try. An exception from File.Delete leaves the
                // handler before the monitors, the language and the settings file are updated,
                // while the entries already changed stay in the list.
                SettingsBox.Items.Add("Start with Windows: No");

                // Remove Crystal-X from StartUp Folder
                if (File.Exists(StartUpFolderPath + @"\Crystal X.exe") == true)
                    File.Delete(StartUpFolderPath + @"\Crystal X.exe");
            }

            // Check updates automatically check
            if (CheckUpdatesCheckbox.Checked)
            {
                // The update-check option only changes its list entry. Nothing else in this
                // handler depends on its value.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Check updates automatically: No") || Setting.Equals("Check updates automatically: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                // Its entry is appended after the startup entry, keeping the block order in the
                // saved file.
                SettingsBox.Items.Add("Check updates automatically: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Check updates automatically: Yes") || Setting.Equals("Check updates automatically: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Check updates automatically: No");
            }

            // Install updates automatically check
            if (InstallUpdatesCheckbox.Checked)
            {
                // The install-updates option follows the same pattern. It is stored independently
                // of the check-updates option, so "Install updates automatically: Yes" can be
                // saved next to "Check updates automatically: No".
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Install updates automatically: No") || Setting.Equals("Install updates automatically: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Install updates automatically: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Install updates automatically: Yes") || Setting.Equals("Install updates automatically: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Install updates automatically: No");
            }

            // General create log check
            if (GeneralLogCheckbox.Checked)
            {
                // The text is "General Create log", which is different from the "Checkup Create
                // log" and "Manual Create log" entries further down. Each of the three is matched
                // on its own full text, so they never remove one another.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("General Create log: No") || Setting.Equals("General Create log: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("General Create log: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("General Create log: Yes") || Setting.Equals("General Create log: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("General Create log: No");
            }

            // Advanced CheckUp check
            if (AdvancedCheckupCheckbox.Checked)
            {
                // Equals on strings is exact and case-sensitive, so only "Advanced Checkup" with a
                // lowercase u is matched. An entry stored with other casing would stay in the list
                // next to the new one.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Advanced Checkup: No") || Setting.Equals("Advanced Checkup: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Advanced Checkup: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Advanced Checkup: Yes") || Setting.Equals("Advanced Checkup: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Advanced Checkup: No");
            }

            // QuickMode check
            if (QuickModeCheckbox.Checked)
            {
                // The Quick Mode entry follows the same remove-then-append steps and changes
                // nothing but the list.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Quick Mode: No") || Setting.Equals("Quick Mode: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Quick Mode: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Quick Mode: Yes") || Setting.Equals("Quick Mode: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Quick Mode: No");
            }

            // Daily CheckUp check
            if (DailyCheckupCheckbox.Checked)
            {
                // The daily option is stored as "Daily Checkup", spelled with the same casing as
                // "Advanced Checkup".
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Daily Checkup: No") || Setting.Equals("Daily Checkup: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Daily Checkup: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Daily Checkup: Yes") || Setting.Equals("Daily Checkup: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Daily Checkup: No");
            }

            // CheckUp create log check
            if (CheckupLogCheckbox.Checked)
            {
                // This is the Checkup log option, kept separate from the General log entry above.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Checkup Create log: No") || Setting.Equals("Checkup Create log: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Checkup Create log: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Checkup Create log: Yes") || Setting.Equals("Checkup Create log: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Checkup Create log: No");
            }

            // Manual VirusTotal check
            if (MAVT_cbox.Checked)
            {
                // MAVT_cbox controls the "Manual VirusTotal" entry. The text, not the control
                // name, is what reaches the settings file.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual VirusTotal: No") || Setting.Equals("Manual VirusTotal: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual VirusTotal: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual VirusTotal: Yes") || Setting.Equals("Manual VirusTotal: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual VirusTotal: No");
            }

            // Manual Valkyrie check
            if (MACI_cbox.Checked)
            {
                // MACI_cbox controls the "Manual Valkyrie" entry.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual Valkyrie: No") || Setting.Equals("Manual Valkyrie: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual Valkyrie: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual Valkyrie: Yes") || Setting.Equals("Manual Valkyrie: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual Valkyrie: No");
            }

            // Manual CAMAS check
            if (MACA_cbox.Checked)
            {
                // MACA_cbox controls the "Manual CAMAS" entry.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual CAMAS: No") || Setting.Equals("Manual CAMAS: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual CAMAS: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual CAMAS: Yes") || Setting.Equals("Manual CAMAS: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual CAMAS: No");
            }

            // Manual NictaTech check
            if (MANI_cbox.Checked)
            {
                // MANI_cbox controls the "Manual NictaTech" entry. The four Manual entries are
                // appended in this fixed order on every Apply.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual NictaTech: No") || Setting.Equals("Manual NictaTech: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual NictaTech: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual NictaTech: Yes") || Setting.Equals("Manual NictaTech: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual NictaTech: No");
            }

            // Manual Reanalyze check
            if (ManualReanalyzeCheckbox.Checked)
            {
                // ManualReanalyzeCheckbox writes "Manual Re-analyse", spelled with an s and a
                // hyphen. Any lookup of this entry must use that exact text, or it will not match.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual Re-analyse: No") || Setting.Equals("Manual Re-analyse: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual Re-analyse: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual Re-analyse: Yes") || Setting.Equals("Manual Re-analyse: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual Re-analyse: No");
            }

            // Automatic analysis check
            if (AutomaticReanalyzeCheckbox.Checked)
            {
                // AutomaticReanalyzeCheckbox writes "Automatic analysis", not a Re-analyse text.
                // The two options are separate entries.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Automatic analysis: No") || Setting.Equals("Automatic analysis: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Automatic analysis: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Automatic analysis: Yes") || Setting.Equals("Automatic analysis: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Automatic analysis: No");
            }

            // Manual create log check
            if (ManualCreateLogCheckbox.Checked)
            {
                // The manual log option is the third log entry, matched only on "Manual Create
                // log".
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual Create log: No") || Setting.Equals("Manual Create log: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual Create log: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Manual Create log: Yes") || Setting.Equals("Manual Create log: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Manual Create log: No");
            }

            // Report safe check
            if (ReportSafeCheckbox.Checked)
            {
                // Each of the three Report options is stored on its own. Checking one does not
                // touch the other two.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Report Safe: No") || Setting.Equals("Report Safe: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Report Safe: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Report Safe: Yes") || Setting.Equals("Report Safe: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Report Safe: No");
            }

            // Report suspicious check
            if (ReportSuspiciousCheckbox.Checked)
            {
                // The Report Suspicious entry follows the same pattern as the other Report
                // options.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Report Suspicious: No") || Setting.Equals("Report Suspicious: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Report Suspicious: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Report Suspicious: Yes") || Setting.Equals("Report Suspicious: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Report Suspicious: No");
            }

            // Report unknown check
            if (ReportUnknownCheckbox.Checked)
            {
                // This is the last of the three Report entries. It is appended after Suspicious.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Report Unknown: No") || Setting.Equals("Report Unknown: Yes"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Report Unknown: Yes");
            }
            else
            {
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Report Unknown: Yes") || Setting.Equals("Report Unknown: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Report Unknown: No");
            }

            // Drop Zone check
            if (DropZoneCheckbox.Checked)
            {
                // Besides its own entry, this loop also clears "Drop Zone-Downloads Detected" in
                // either form, so that entry is reset whenever Drop Zone is on.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Drop Zone: No") || Setting.Equals("Drop Zone: Yes"))
                        SettingsBox.Items.Remove(Setting);
                    // This entry is shared with the Downloads block below; both blocks remove it
                    // and add a "No".
                    if (Setting.Equals("Drop Zone-Downloads Detected: Yes") || Setting.Equals("Drop Zone-Downloads Detected: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                // "Drop Zone: Yes" is appended first and "Drop Zone-Downloads Detected: No"
                // second. If the Downloads block below also takes its checked branch, it removes
                // that second entry again and re-adds it after its own.
                SettingsBox.Items.Add("Drop Zone: Yes");
                SettingsBox.Items.Add("Drop Zone-Downloads Detected: No");
                // Apply turns the Drop Zone monitor's events on in the same step that saves "Drop
                // Zone: Yes".
                DropZoneMonitor.EnableRaisingEvents = true;
            }
            else
            {
                // The unchecked branch leaves the shared "Downloads Detected" entry alone. With
                // both Drop Zone and Downloads unchecked, that entry keeps whatever value it had,
                // "Yes" included.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Drop Zone: Yes") || Setting.Equals("Drop Zone: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Drop Zone: No");
                // The monitor stops raising events, but the monitor object itself is kept.
                DropZoneMonitor.EnableRaisingEvents = false;
            }

            // Downloads Integration Check
            if (DownloadsCheckbox.Checked)
            {
                // Mirrors the Drop Zone block: it also clears the shared "Drop Zone-Downloads
                // Detected" entry and adds "No".
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                // This is the same snapshot loop with two tests per item, so one pass clears both
                // the Downloads entry and the shared entry.
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Downloads Integration: No") || Setting.Equals("Downloads Integration: Yes"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Drop Zone-Downloads Detected: Yes") || Setting.Equals("Drop Zone-Downloads Detected: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                // With both boxes checked, the list ends ..., "Drop Zone: Yes", "Downloads
                // Integration: Yes", "Drop Zone-Downloads Detected: No". The shared entry appears
                // once because this loop removed the copy that the Drop Zone block had just added.
                SettingsBox.Items.Add("Downloads Integration: Yes");
                SettingsBox.Items.Add("Drop Zone-Downloads Detected: No");
                // Downloads events start only here, after the shared entry has been reset to "No".
                DownloadsMonitor.EnableRaisingEvents = true;
            }
            else
            {
                // When Downloads is unchecked, only its own entry is replaced. The shared entry is
                // left as the Drop Zone block set it.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Downloads Integration: Yes") || Setting.Equals("Downloads Integration: No"))
                        SettingsBox.Items.Remove(Setting);
                }
                SettingsBox.Items.Add("Downloads Integration: No");
                // The Downloads monitor is switched off alongside the saved "No".
                DownloadsMonitor.EnableRaisingEvents = false;
            }

            // Language Check
            if (Language_cbox.SelectedItem.ToString() == "English")
            {
                // The test above reads Language_cbox.SelectedItem.ToString(), so a language must
                // be selected when Apply is clicked. LanguageEnglish runs before the list is
                // touched, so the form text changes even though the entry is only added below.
                LanguageEnglish();
                // Every language entry is removed, the selected one too, before it is added again.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                // All six language texts are tested on every item, so any leftover entry, even
                // several different languages, is cleared in one pass.
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Language: English"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Dutch"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Estonian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: German"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Hungarian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Swedish"))
                        SettingsBox.Items.Remove(Setting);
                }
                // The language block runs last, so its entry is the final item in the list and in
                // the file. For example, [..., "Language: German", "Quick Mode: No"] ends as [...,
                // "Quick Mode: No", "Language: English"].
                SettingsBox.Items.Add("Language: English");
            }
            else if (Language_cbox.SelectedItem.ToString() == "Dutch")
            {
                // Same pattern for Dutch: switch the text, remove the language entries, then append
                // this one.
                LanguageDutch();
                // The same six texts are tested, only in a different order. Order inside the loop
                // does not matter, since each test removes just its own exact text.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Language: Dutch"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: English"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Estonian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: German"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Hungarian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Swedish"))
                        SettingsBox.Items.Remove(Setting);
                }
                // The Dutch entry is appended last, after every other option.
                SettingsBox.Items.Add("Language: Dutch");
            }
            else if (Language_cbox.SelectedItem.ToString() == "Estonian")
            {
                // LanguageEstonian is called before the list changes, as in the other branches.
                LanguageEstonian();
                // The removal covers all six languages, with Estonian first.
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Language: Estonian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: English"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Dutch"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: German"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Hungarian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Swedish"))
                        SettingsBox.Items.Remove(Setting);
                }
                // After this Add exactly one language entry remains, because the loop above
                // cleared every one of the six.
                SettingsBox.Items.Add("Language: Estonian");
            }
            else if (Language_cbox.SelectedItem.ToString() == "German")
            {
                // The German branch calls LanguageGerman, then replaces the entry.
                LanguageGerman();
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Language: German"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: English"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Dutch"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Estonian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Hungarian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Swedish"))
                        SettingsBox.Items.Remove(Setting);
                }
                // As in every branch, the entry goes to the end of the list.
                SettingsBox.Items.Add("Language: German");
            }
            else if (Language_cbox.SelectedItem.ToString() == "Swedish")
            {
                // The Swedish branch calls LanguageSwedish, then replaces the entry.
                LanguageSwedish();
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Language: Swedish"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: English"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Dutch"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Estonian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: German"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Hungarian"))
                        SettingsBox.Items.Remove(Setting);
                }
                // The Swedish entry is appended last.
                SettingsBox.Items.Add("Language: Swedish");
            }
            else
            {
                // This branch runs for "Hungarian" and also for any selected text not tested
                // above. An unlisted language would therefore switch the form to Hungarian and be
                // saved as "Language: Hungarian".
                LanguageHungarian();
                ArrayList SettingsChecker = new ArrayList(SettingsBox.Items);
                foreach (object Setting in SettingsChecker)
                {
                    if (Setting.Equals("Language: Hungarian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: English"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Dutch"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Estonian"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: German"))
                        SettingsBox.Items.Remove(Setting);
                    if (Setting.Equals("Language: Swedish"))
                        SettingsBox.Items.Remove(Setting);
                }
                // Hungarian is the last of the six possible language entries.
                SettingsBox.Items.Add("Language: Hungarian");
            }

            // Write to Settings Data File
            string AppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The path is built by plain concatenation: for an AppData folder ending in \Roaming,
            // the file is \Roaming\Crystal X\Settings.txt. The "Crystal X" folder must already
            // exist, because StreamWriter creates the file but not its directory.
            string PathForSettings = AppDataPath + @"\Crystal X" + @"\Settings.txt";
            // StreamWriter with a path creates the file or empties an existing one, so the file
            // afterwards holds only what this handler writes.
            var tw = new StreamWriter(PathForSettings);
            // The whole line is built in memory first and written with a single Write.
            string SettingsOutput = "";
            foreach (var Setting in SettingsBox.Items)
            {
                // Every item is followed by a comma, the last one included. For example, ["Quick
                // Mode: No", "Language: English"] becomes "Quick Mode: No,Language: English,", and
                // an empty list writes an empty file. Unmanaged items are written too, in their
                // list position.
                SettingsOutput += Setting.ToString() + ",";
            }
            // The text is buffered by the writer and reaches the file on Close.
            tw.Write(SettingsOutput);
            // Close flushes the buffered text and releases the file.
            tw.Close();
            tw.Dispose();

            // Refresh Form1
            this.Refresh();
            // The button is disabled only after the file is written. If an earlier step throws,
            // the button stays enabled and Apply can be clicked again.
            Apply_btn.Enabled = false;
        }
    }

}
