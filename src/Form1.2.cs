/*
 * Applies the saved settings at startup and lays out the main window. Settings treats the items of
 * SettingsBox as the settings store, each item an exact "Key: Value" string. It picks a language
 * first, then may run a file checkup over system folders through ListFiles, relaunching itself
 * elevated when OSInfo says rights are required. It probes url for an update, mirrors each Yes/No
 * pair onto its checkbox, turns on the folder monitors, and finally rewrites Settings.txt from the
 * list. OtherSettings only places controls at fixed pixel positions and attaches the tray menu.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Security.Principal;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// application is the source file copied into the startup folder, StartUpFolderPath is the
        /// folder that receives "Crystal X.exe", and url is probed for an update redirect. All
        /// three are assigned outside this file, so they must be set before Settings runs.
        /// </summary>
        private string application, StartUpFolderPath, url;

        /// <summary>
        /// Matching is by whole item, so a key is applied only when an item equals the literal text
        /// exactly; "Quick Mode: yes" matches neither branch. For a Yes/No pair that appears with
        /// neither value, the checkbox keeps its current state. If both values are present, both
        /// blocks run and the "No" block, which comes later, decides the checkbox. Settings can end
        /// early by returning after an elevated relaunch; in that case nothing after that point is
        /// applied.
        /// </summary>
        void Settings()
        {
            // The first language found in this order wins. With both "Language: Dutch" and
            // "Language: German" present, Dutch is chosen, and with no language item English is
            // used.
            if (SettingsBox.Items.Contains("Language: English"))
            {
                LanguageEnglish();
                Language_cbox.SelectedItem = "English";
            }

            else if (SettingsBox.Items.Contains("Language: Dutch"))
            {
                LanguageDutch();
                Language_cbox.SelectedItem = "Dutch";
            }

            else if (SettingsBox.Items.Contains("Language: Estonian"))
            {
                LanguageEstonian();
                Language_cbox.SelectedItem = "Estonian";
            }

            else if (SettingsBox.Items.Contains("Language: German"))
            {
                LanguageGerman();
                Language_cbox.SelectedItem = "German";
            }

            else if (SettingsBox.Items.Contains("Language: Hungarian"))
            {
                LanguageHungarian();
                Language_cbox.SelectedItem = "Hungarian";
            }

            else if (SettingsBox.Items.Contains("Language: Swedish"))
            {
                LanguageSwedish();
                Language_cbox.SelectedItem = "Swedish";
            }

            else
            {
                LanguageEnglish();
                Language_cbox.SelectedItem = "English";
            }

            // The checkup runs before any checkbox is synced. Its outcome, the extra "Start
            // Checkup" items, also decides whether the folder monitors are enabled further down.
            if (SettingsBox.Items.Contains("Start Checkup: Yes"))
            {
                notifyIcon1.Visible = true;
                // The balloon is shown with a 30000 ms timeout, and its text is the first
                // Translation item, read after the language has been applied. listView1 is then
                // emptied before any folder is listed.
                notifyIcon1.ShowBalloonTip(30000, "Crystal X", Translation.Items[0].ToString(), ToolTipIcon.Info);
                listView1.Items.Clear();
                // Only the exact text "Require" triggers the administrator check. Any other OSInfo
                // text takes the else branch and scans without asking for rights.
                if (OSInfo.Text == "Require")
                {
                    WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                    bool hasAdministrativeRight = pricipal.IsInRole(WindowsBuiltInRole.Administrator);
                    if (hasAdministrativeRight == true)
                    {
                        // Only an explicit "Quick Mode: No" adds the Windows folder. "Quick Mode:
                        // Yes", or no quick-mode item at all, lists just Program Files, AppData
                        // and the Desktop.
                        if (SettingsBox.Items.Contains("Quick Mode: No"))
                        {
                            ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Windows));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                        }

                        else
                        {
                            ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                        }

                        if (SettingsBox.Items.Contains("Checkup Create log: Yes"))
                        {
                            // The start line is in the current language, as in the branch below.
                            listBox2.Items.Add(Translation.Items[90].ToString() + DateTime.Now);
                        }

                        // Switches the form into the checkup view. The navigation buttons are
                        // hidden, and Main, Remove and Ignore are shown but left disabled at this
                        // point.
                        TopMost = false;
                        ShowInTaskbar = true;
                        Visible = true;
                        WindowState = System.Windows.Forms.FormWindowState.Normal;
                        Checkup_btn.Visible = false;
                        Settings_btn.Visible = false;
                        Events_btn.Visible = false;
                        FileManager_btn.Visible = false;
                        Main_btn.Visible = true;
                        CheckupRemove_btn.Visible = true;
                        CheckupIgnore_btn.Visible = true;
                        Main_btn.Enabled = false;
                        CheckupRemove_btn.Enabled = false;
                        CheckupIgnore_btn.Enabled = false;
                    }

                    else
                    {
                        // Without administrator rights the user is asked first. Cancel skips the
                        // scan, and Settings carries on with the remaining settings. OK relaunches
                        // the same executable with the "runas" verb, which asks Windows to start
                        // it elevated.
                        if (MessageBox.Show(CheckpAdminRights_txt.Text, "Crystal X", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            ProcessStartInfo processInfo = new ProcessStartInfo();
                            processInfo.Verb = "runas";
                            processInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
                            try
                            {
                                // If starting the elevated process throws, for example when the
                                // elevation prompt is declined, the catch exits without writing
                                // the settings. The new instance then finds "Start Checkup: Yes"
                                // only if the write below succeeded.
                                Process.Start(processInfo);
                                // Forces the saved state to "Start Checkup: Yes" and drops any
                                // "No", so the relaunched process takes this same checkup path.
                                SettingsBox.Items.Add("Start Checkup: Yes");
                                if (SettingsBox.Items.Contains("Start Checkup: No"))
                                {
                                    SettingsBox.Items.Remove("Start Checkup: No");
                                }
                                // Settings.txt is overwritten with every item followed by a comma.
                                // Items "Quick Mode: No" and "Drop Zone: Yes" become "Quick Mode:
                                // No,Drop Zone: Yes,", including the trailing comma.
                                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Settings.txt";
                                TextWriter tw5 = new StreamWriter(filepath);
                                String text5 = "";
                                foreach (var item in SettingsBox.Items)
                                {
                                    text5 = text5 + item.ToString() + ",";
                                }
                                tw5.Write(text5);
                                tw5.Close();
                                tw5.Dispose();
                                Application.Exit();
                            }
                            catch
                            {
                                Application.Exit();
                            }
                            Application.Exit();
                            // Exit only closes the forms later; this start goes no further.
                            return;
                        }
                    }
                }

                else
                {
                    // When OSInfo does not require rights, this runs the same folder choice as the
                    // elevated branch and switches to the same checkup view.
                    if (SettingsBox.Items.Contains("Quick Mode: No"))
                    {
                        ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                        ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Windows));
                        ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                        ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                    }

                    else
                    {
                        ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                        ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                        ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                    }

                    if (SettingsBox.Items.Contains("Checkup Create log: Yes"))
                    {
                        listBox2.Items.Add(Translation.Items[90].ToString() + DateTime.Now);
                    }
                    TopMost = false;
                    ShowInTaskbar = true;
                    Visible = true;
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                    Checkup_btn.Visible = false;
                    Settings_btn.Visible = false;
                    Events_btn.Visible = false;
                    FileManager_btn.Visible = false;
                    Main_btn.Visible = true;
                    CheckupRemove_btn.Visible = true;
                    CheckupIgnore_btn.Visible = true;
                    Main_btn.Enabled = false;
                    CheckupRemove_btn.Enabled = false;
                    CheckupIgnore_btn.Enabled = false;
                }
            }

            // Minimizing happens at once. The taskbar flag is changed later through BeginInvoke,
            // as the comment below explains.
            if (SettingsBox.Items.Contains("Minimize on Startup: Yes"))
            {
                MinimizeonStartupCheckbox.Checked = true;
                WindowState = System.Windows.Forms.FormWindowState.Minimized;
                // Changing the taskbar flag recreates the window, so it waits until the window is up.
                BeginInvoke(new Action(() => ShowInTaskbar = false));
            }

            if (SettingsBox.Items.Contains("Minimize on Startup: No"))
            {
                MinimizeonStartupCheckbox.Checked = false;
            }
            // The copy is made only when no "Crystal X.exe" exists yet, so a file already in the
            // startup folder is never replaced. Any copy failure, such as a missing folder or
            // denied access, is swallowed and the checkbox still shows checked.
            if (SettingsBox.Items.Contains("Start with Windows: Yes"))
            {
                StartwithWindowsChekbox.Checked = true;
                if (!File.Exists(StartUpFolderPath + "\\Crystal X.exe"))
                {
                    try
                    {
                        File.Copy(application, StartUpFolderPath + "\\Crystal X.exe");
                    }
                    catch
                    {
                    }
                }
            }

            // Removes the startup copy by its fixed name. This delete is not inside a try, so an
            // exception from it leaves Settings at this point.
            if (SettingsBox.Items.Contains("Start with Windows: No"))
            {
                StartwithWindowsChekbox.Checked = false;
                if (File.Exists(StartUpFolderPath + "\\Crystal X.exe"))
                {
                    File.Delete(StartUpFolderPath + "\\Crystal X.exe");
                }
            }

        // Today's short date string marks the daily checkup as done. A second start on the same
        // day finds "Daily Checkup date: <today>" and does nothing further. Date items from
        // earlier days are not removed here, and the format follows the current culture.
        if (SettingsBox.Items.Contains("Daily Checkup: Yes"))
            {
                DailyCheckupCheckbox.Checked = true;
                if (SettingsBox.Items.Contains("Daily Checkup date: " + DateTime.Today.ToShortDateString()))
                {
                }

                else
                {
                    // The date is added and saved before the checkup starts. The day therefore
                    // counts as checked even if the user then cancels elevation or the relaunch
                    // fails.
                    SettingsBox.Items.Add("Daily Checkup date: " + DateTime.Today.ToShortDateString());
                    string filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Settings.txt";
                    TextWriter tw5 = new StreamWriter(filepath);
                    String text5 = "";
                    foreach (var item in SettingsBox.Items)
                    {
                        text5 = text5 + item.ToString() + ",";
                    }
                    tw5.Write(text5);
                    tw5.Close();
                    tw5.Dispose();
                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(30000, "Crystal X", Translation.Items[0].ToString(), ToolTipIcon.Info);
                    listView1.Items.Clear();
                    // The rest of this block is the same rights check, folder choice and view
                    // switch as the "Start Checkup: Yes" path above. The difference is that it
                    // also sets the start-checkup item in the list.
                    if (OSInfo.Text == "Require")
                    {
                        WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                        bool hasAdministrativeRight = pricipal.IsInRole(WindowsBuiltInRole.Administrator);
                        if (hasAdministrativeRight == true)
                        {
                            // The files are read as a checkup here (not after a cancelled
                            // elevation), and the end of the checkup saves "No" again.
                            SettingsBox.Items.Remove("Start Checkup: No");
                            // Having "Start Checkup: Yes" in the list also means the Drop Zone and
                            // Downloads blocks below leave their monitors off on this run. The
                            // final write then saves this item.
                            SettingsBox.Items.Add("Start Checkup: Yes");
                            if (SettingsBox.Items.Contains("Quick Mode: No"))
                            {
                                ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                                ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Windows));
                                ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                                ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                            }

                            else
                            {
                                ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                                ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                                ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                            }

                            if (SettingsBox.Items.Contains("Checkup Create log: Yes"))
                            {
                                listBox2.Items.Add(Translation.Items[90].ToString() + DateTime.Now);
                            }

                            TopMost = false;
                            ShowInTaskbar = true;
                            Visible = true;
                            WindowState = System.Windows.Forms.FormWindowState.Normal;
                            Checkup_btn.Visible = false;
                            Settings_btn.Visible = false;
                            Events_btn.Visible = false;
                            FileManager_btn.Visible = false;
                            Main_btn.Visible = true;
                            CheckupRemove_btn.Visible = true;
                            CheckupIgnore_btn.Visible = true;
                            Main_btn.Enabled = false;
                            CheckupRemove_btn.Enabled = false;
                            CheckupIgnore_btn.Enabled = false;
                        }

                        else
                        {
                            // This elevation prompt behaves like the one for the start checkup. On
                            // OK it saves "Start Checkup: Yes" together with the date already
                            // added, so the elevated instance runs the checkup and not the daily
                            // branch.
                            if (MessageBox.Show(CheckpAdminRights_txt.Text, "Crystal X", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                ProcessStartInfo processInfo = new ProcessStartInfo();
                                processInfo.Verb = "runas";
                                processInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
                                try
                                {
                                    Process.Start(processInfo);
                                    SettingsBox.Items.Add("Start Checkup: Yes");
                                    if (SettingsBox.Items.Contains("Start Checkup: No"))
                                    {
                                        SettingsBox.Items.Remove("Start Checkup: No");
                                    }
                                    // This reuses the filepath, tw5 and text5 declared in the
                                    // enclosing else block, and writes the same comma-terminated
                                    // format.
                                    filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Settings.txt";
                                    tw5 = new StreamWriter(filepath);
                                    text5 = "";
                                    foreach (var item in SettingsBox.Items)
                                    {
                                        text5 = text5 + item.ToString() + ",";
                                    }
                                    tw5.Write(text5);
                                    tw5.Close();
                                    tw5.Dispose();
                                    Application.Exit();
                                }
                                catch
                                {
                                    Application.Exit();
                                }
                                Application.Exit();
                                return;
                            }
                        }
                    }

                    else
                    {
                        // Without a rights requirement, the daily checkup marks the start-checkup
                        // state the same way as the elevated branch and scans directly.
                        SettingsBox.Items.Remove("Start Checkup: No");
                        SettingsBox.Items.Add("Start Checkup: Yes");
                        if (SettingsBox.Items.Contains("Quick Mode: No"))
                        {
                            ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Windows));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                        }

                        else
                        {
                            ListFiles(Environment.GetEnvironmentVariable("PROGRAMFILES"));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                            ListFiles(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                        }

                        if (SettingsBox.Items.Contains("Checkup Create log: Yes"))
                        {
                            listBox2.Items.Add(Translation.Items[90].ToString() + DateTime.Now);
                        }
                        TopMost = false;
                        ShowInTaskbar = true;
                        Visible = true;
                        WindowState = System.Windows.Forms.FormWindowState.Normal;
                        Checkup_btn.Visible = false;
                        Settings_btn.Visible = false;
                        Events_btn.Visible = false;
                        FileManager_btn.Visible = false;
                        Main_btn.Visible = true;
                        CheckupRemove_btn.Visible = true;
                        CheckupIgnore_btn.Visible = true;
                        Main_btn.Enabled = false;
                        CheckupRemove_btn.Enabled = false;
                        CheckupIgnore_btn.Enabled = false;
                    }
                }
            }

            // The daily checkbox is cleared only by an explicit "No" item. Setting it has no
            // effect on the scan that may already have run above.
            if (SettingsBox.Items.Contains("Daily Checkup: No"))
            {
                DailyCheckupCheckbox.Checked = false;
            }

            // Update detection relies on the server answering url with a redirect. Auto-redirect
            // is off so the Location header can be read, and any non-empty Location counts as an
            // available update.
            if (SettingsBox.Items.Contains("Check updates automatically: Yes"))
            {
                CheckUpdatesCheckbox.Checked = true;
                // url is parsed before the try, so only a WebException raised by the request
                // itself is absorbed below. The request is synchronous, so startup waits for the
                // answer or for the request timeout.
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.AllowAutoRedirect = false;
                try
                {
                    // With redirects disabled, a 3xx answer is returned as a normal response and
                    // not followed. The response is disposed when the using block ends.
                    using (var response = httpWebRequest.GetResponse())
                    {
                        var redirectUrl = response.Headers["Location"];
                        if (!string.IsNullOrEmpty(redirectUrl))
                        {
                            // An update counts as found only with a non-empty Location header. It
                            // installs only when "Install updates automatically: Yes" is present,
                            // and otherwise it just reports through EngineStatus_lbl.
                            if (SettingsBox.Items.Contains("Install updates automatically: Yes"))
                            {
                                if (OSInfo.Text == "Require")
                                {
                                    WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                                    bool hasAdministrativeRight = pricipal.IsInRole(WindowsBuiltInRole.Administrator);
                                    // With rights already held, or when OSInfo does not require
                                    // them, the install runs on backgroundWorker1. That keeps the
                                    // rest of Settings, and the UI, going while it works.
                                    if (hasAdministrativeRight == true)
                                    {
                                        backgroundWorker1.RunWorkerAsync();
                                    }

                                    else
                                    {
                                        // Unlike the checkup prompts, this relaunch saves no
                                        // settings first. On Cancel the update is neither
                                        // installed nor reported, and Settings continues.
                                        if (MessageBox.Show(Installmode_txt.Text, "Crystal X", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                        {
                                            ProcessStartInfo processInfo = new ProcessStartInfo();
                                            processInfo.Verb = "runas";
                                            processInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
                                            try
                                            {
                                                Process.Start(processInfo);
                                                Application.Exit();
                                            }
                                            catch
                                            {
                                                Application.Exit();
                                            }
                                            Application.Exit();
                                            return;
                                        }
                                    }
                                }

                                else
                                {
                                    backgroundWorker1.RunWorkerAsync();
                                }
                            }

                            else
                            {
                                // Shown only when an update was found but automatic install is
                                // off. The message is the second Translation item.
                                EngineStatus_lbl.Text = Translation.Items[1].ToString();
                            }
                        }
                    }
                }
                catch (WebException)
                {
                    // An unreachable update server or an error status counts as no update.
                }
            }

            if (SettingsBox.Items.Contains("Check updates automatically: No"))
            {
                CheckUpdatesCheckbox.Checked = false;
            }

            // The install checkbox is synced here even when automatic checking is off. In that
            // case the install branch above is never reached.
            if (SettingsBox.Items.Contains("Install updates automatically: Yes"))
            {
                InstallUpdatesCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Install updates automatically: No"))
            {
                InstallUpdatesCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("General Create log: Yes"))
            {
                GeneralLogCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("General Create log: No"))
            {
                GeneralLogCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Advanced Checkup: Yes"))
            {
                AdvancedCheckupCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Advanced Checkup: No"))
            {
                AdvancedCheckupCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Quick Mode: Yes"))
            {
                QuickModeCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Quick Mode: No"))
            {
                QuickModeCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Checkup Create log: Yes"))
            {
                CheckupLogCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Checkup Create log: No"))
            {
                CheckupLogCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Manual Re-analyse: Yes"))
            {
                ManualReanalyzeCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Manual Re-analyse: No"))
            {
                ManualReanalyzeCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Manual VirusTotal: Yes"))
            {
                MAVT_cbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Manual VirusTotal: No"))
            {
                MAVT_cbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Manual Valkyrie: Yes"))
            {
                MACI_cbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Manual Valkyrie: No"))
            {
                MACI_cbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Manual CAMAS: Yes"))
            {
                MACA_cbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Manual CAMAS: No"))
            {
                MACA_cbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Manual NictaTech: Yes"))
            {
                MANI_cbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Manual NictaTech: No"))
            {
                MANI_cbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Manual File Intelligence: Yes"))
            {
                MAFI_cbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Manual File Intelligence: No"))
            {
                MAFI_cbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Manual Create log: Yes"))
            {
                ManualCreateLogCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Manual Create log: No"))
            {
                ManualCreateLogCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Automatic analysis: Yes"))
            {
                AutomaticReanalyzeCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Automatic analysis: No"))
            {
                AutomaticReanalyzeCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Report Safe: Yes"))
            {
                ReportSafeCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Report Safe: No"))
            {
                ReportSafeCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Report Suspicious: Yes"))
            {
                ReportSuspiciousCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Report Suspicious: No"))
            {
                ReportSuspiciousCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Report Unknown: Yes"))
            {
                ReportUnknownCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Report Unknown: No"))
            {
                ReportUnknownCheckbox.Checked = false;
            }

            if (SettingsBox.Items.Contains("Drop Zone: Yes"))
            {
                // The monitored folder is read from its own file in full, including any trailing
                // line break. The text box keeps its current text if the file does not exist.
                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Drop Zone.txt";
                if (File.Exists(filepath))
                {
                    StreamReader reader = new StreamReader(filepath);
                    Dropzonepath.Text = reader.ReadToEnd();
                    reader.Close();
                }
                DropZoneCheckbox.Checked = true;
                // The monitor stays off on a run that has "Start Checkup: Yes", including a run
                // where the daily checkup just added that item. With no checkup pending, it starts
                // raising events now.
                if (SettingsBox.Items.Contains("Start Checkup: Yes"))
                {
                }

                else
                {
                    DropZoneMonitor.EnableRaisingEvents = true;
                }
            }

            if (SettingsBox.Items.Contains("Drop Zone: No"))
            {
                DropZoneCheckbox.Checked = false;
                // An explicit "No" turns the monitor off, even if the "Yes" block above had just
                // enabled it.
                DropZoneMonitor.EnableRaisingEvents = false;
            }

            if (SettingsBox.Items.Contains("Downloads Integration: Yes"))
            {
                // Works the same as the Drop Zone block, with the path taken from "Downloads
                // Integration.txt" and DownloadsMonitor as the watcher.
                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Downloads Integration.txt";
                if (File.Exists(filepath))
                {
                    StreamReader reader = new StreamReader(filepath);
                    Downloadspath.Text = reader.ReadToEnd();
                    reader.Close();
                }
                DownloadsCheckbox.Checked = true;
                if (SettingsBox.Items.Contains("Start Checkup: Yes"))
                {
                }

                else
                {
                    DownloadsMonitor.EnableRaisingEvents = true;
                }
            }

            if (SettingsBox.Items.Contains("Downloads Integration: No"))
            {
                DownloadsCheckbox.Checked = false;
                DownloadsMonitor.EnableRaisingEvents = false;
            }

            // This repeats the earlier Report Unknown mapping and ends in the same checkbox state.
            if (SettingsBox.Items.Contains("Report Unknown: Yes"))
            {
                ReportUnknownCheckbox.Checked = true;
            }

            if (SettingsBox.Items.Contains("Report Unknown: No"))
            {
                ReportUnknownCheckbox.Checked = false;
            }
            // Repaints the form at once, so the changes above are visible before the file work
            // that follows.
            this.Refresh();
            // Creates the settings folder if it is missing, since the StreamWriter below needs the
            // folder to exist.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X";
            if (Directory.Exists(folderPath))
            {

            }

            else
            {
                Directory.CreateDirectory(folderPath);
            }

            // The full list is saved, including any date or start-checkup item added above. The
            // format is again each item followed by a comma.
            string filepath2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Settings.txt";
            TextWriter tw2 = new StreamWriter(filepath2);
            String text2 = "";
            foreach (var item in SettingsBox.Items)
            {
                text2 = text2 + item.ToString() + ",";
            }
            tw2.Write(text2);
            tw2.Close();
            tw2.Dispose();
        }

        /// <summary>
        /// Fixed positions shared by several views. Apply, CheckupIgnore, XRemove and Savelog all
        /// sit at (450, 470), and Defaults, CheckupRemove, XAddFile and Clearlog at (369, 470), so
        /// only one of each group should be visible at a time. Cancel and Details share the same
        /// link position as well.
        /// </summary>
        void OtherSettings()
        {
            Main_btn.Location = new System.Drawing.Point(531, 470);
            CheckupIgnore_btn.Location = new System.Drawing.Point(450, 470);
            CheckupRemove_btn.Location = new System.Drawing.Point(369, 470);
            listBox2.Size = new System.Drawing.Size(594, 302);
            listBox2.Location = new System.Drawing.Point(12, 161);
            SettingsPanel.Size = new System.Drawing.Size(594, 294);
            SettingsPanel.Location = new System.Drawing.Point(12, 161);
            Apply_btn.Location = new System.Drawing.Point(450, 470);
            Defaults_btn.Location = new System.Drawing.Point(369, 470);
            FileManager.Size = new System.Drawing.Size(594, 294);
            FileManager.Location = new System.Drawing.Point(12, 161);
            XAddFile_btn.Location = new System.Drawing.Point(369, 470);
            XRemove_btn.Location = new System.Drawing.Point(450, 470);
            XAnalyze_btn.Location = new System.Drawing.Point(276, 470);
            XServices_cmb.Location = new System.Drawing.Point(96, 470);
            Savelog_btn.Location = new System.Drawing.Point(450, 470);
            Clearlog_btn.Location = new System.Drawing.Point(369, 470);
            // The tray tooltip is set to the form title. NotifyIcon.Text throws if that title is
            // longer than 63 characters.
            notifyIcon1.Text = Text;
            notifyIcon1.ContextMenu = SysTrayMenu;
            Cancel_lnk.Location = new System.Drawing.Point(546, 134);
            Details_lnk.Location = new System.Drawing.Point(546, 134);
            Skip_lnk.Location = new System.Drawing.Point(496, 134);
        }
    }
}
