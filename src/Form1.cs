/*
 * Runs the main window's start-up. On load it ends other running copies of the program, then reads
 * the comma-separated settings file under roaming AppData, or creates it with defaults, and fills
 * the SettingsBox list and the option checkboxes from it. It then tidies a few list entries, sets
 * the settings tooltips from the Translation list by fixed index, and appends the English
 * interface strings to Translation. SettingsBox, Translation and the checkboxes are shared form
 * state, so the order of steps in Form1_Load matters: the tooltips read Translation before the
 * English strings are appended. Two native calls silence navigation sounds in the embedded
 * browsers and trim the process working set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Feature identifier passed to CoInternetSetFeatureEnabled by DisableClickSounds.
        /// </summary>
        private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;

        /// <summary>
        /// Native switch for URL moniker features, which also govern the WebBrowser controls on
        /// this form. PreserveSig keeps the HRESULT as the int return instead of turning failures
        /// into exceptions, and DisableClickSounds does not look at it.
        /// </summary>
        [DllImport("urlmon.dll")]
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        static extern int CoInternetSetFeatureEnabled(int FeatureEntry, [MarshalAs(UnmanagedType.U4)] int dwFlags, bool fEnable);

        /// <summary>
        /// Used by FlushMemory: passing -1 for both sizes asks Windows to remove as many pages as
        /// it can from the process working set. The returned bool is not checked.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        public Form1()
        {
            // Creates the designer controls that Form1_Load and the helpers use, so it has to stay
            // first.
            InitializeComponent();
            // Full path of the running executable, file name included.
            application = Application.ExecutablePath;
            // The per-user Startup folder under roaming AppData, where programs placed there
            // launch when the user signs in. The path is joined by string concatenation, so it
            // assumes backslash separators.
            StartUpFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Windows\Start Menu\Programs\Startup";
            url = "http://downloads.example/update";
        }

        /// <summary>
        /// OSInfo reads "Require" where Windows asks for elevation (Vista and later), else the
        /// name of the system.
        /// </summary>
        void GetOSName()
        {
            OperatingSystem os = Environment.OSVersion;
            // Non-NT platforms take the else branch and show the full version string, as do NT
            // versions below 6.
            if (os.Platform == PlatformID.Win32NT && os.Version.Major >= 6)
            {
                OSInfo.Text = "Require";
            }
            else
            {
                OSInfo.Text = os.VersionString;
            }
        }

        /// <summary>
        /// Collects garbage and, on Windows, hands the unused working set back to the system.
        /// </summary>
        void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The working-set trim is a Windows NT call, so on other platforms the method stops
            // after the collection.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        /// <summary>
        /// Load handler, which runs before the window is first shown. OtherSettings runs only once
        /// SettingsBox and the checkboxes hold their final values for this start. The tooltips are
        /// set from Translation before this method appends its own English strings.
        /// </summary>
        void Form1_Load(object sender, EventArgs e)
        {
            // Keeps this process's id so the loop below never ends the process doing the search.
            int currentId = Process.GetCurrentProcess().Id;
            string projectName = "Crystal X";
            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                Process process = processes[i];
                string name;
                // Mono reads the name only now; a process that has ended since the list throws.
                try { name = process.ProcessName; } catch (InvalidOperationException) { continue; }
                // StartsWith is a case-sensitive prefix test, so any process whose name merely
                // begins with the project name is ended, not only exact matches. The newly started
                // copy survives and the older ones end.
                if (name.StartsWith(projectName) && process.Id != currentId)
                {
                    // An exception thrown by Kill is not caught here and leaves Load.
                    process.Kill();
                }
            }

            GetOSName();
            string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Crystal X\Settings.txt";
            // A missing file is treated as a first start: the else branch creates the folder and
            // writes the defaults.
            if (File.Exists(settingsPath))
            {
                // Cleared first so the file's entries replace whatever the list held.
                SettingsBox.Items.Clear();
                TextReader tr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Crystal X\Settings.txt");
                String[] entries = null;
                // Because the text is split on commas, no entry may contain a comma. The trailing
                // comma leaves an empty last piece: "A: No,B: Yes," splits into "A: No", "B: Yes"
                // and "".
                entries = tr.ReadToEnd().Split(',');
                tr.Close();
                tr.Dispose();
                foreach (string entry in entries)
                {
                    // Drops the empty pieces, both the one after the trailing comma and any left
                    // by doubled commas.
                    if (entry != "") SettingsBox.Items.Add(entry);
                }
                // Settings runs on the loaded list before the marker check. In the reset branch
                // below, whatever it set on the checkboxes is overwritten by the defaults.
                Settings();
                // A file without the marker entry is discarded. Both the list and the file are
                // rebuilt from defaults.
                if (SettingsBox.Items.Contains("1.0.0.20"))
                {
                }
                else
                {
                    // The checkbox states and the 23 list entries that follow describe the same
                    // defaults and must change together. The first-start branch repeats both sets,
                    // so all four places need the same edit.
                    SettingsBox.Items.Clear();
                    MinimizeonStartupCheckbox.Checked = false;
                    StartwithWindowsChekbox.Checked = false;
                    CheckUpdatesCheckbox.Checked = true;
                    InstallUpdatesCheckbox.Checked = false;
                    GeneralLogCheckbox.Checked = true;
                    AdvancedCheckupCheckbox.Checked = false;
                    QuickModeCheckbox.Checked = false;
                    DailyCheckupCheckbox.Checked = false;
                    CheckupLogCheckbox.Checked = true;
                    MAVT_cbox.Checked = true;
                    MACA_cbox.Checked = true;
                    MACI_cbox.Checked = true;
                    MANI_cbox.Checked = true;
                    ManualReanalyzeCheckbox.Checked = false;
                    ManualCreateLogCheckbox.Checked = true;
                    ReportSafeCheckbox.Checked = false;
                    ReportUnknownCheckbox.Checked = true;
                    ReportSuspiciousCheckbox.Checked = true;
                    DropZoneCheckbox.Checked = false;
                    DownloadsCheckbox.Checked = false;
                    SettingsBox.Items.Add("Minimize on Startup: No");
                    SettingsBox.Items.Add("Start with Windows: No");
                    SettingsBox.Items.Add("Check updates automatically: Yes");
                    SettingsBox.Items.Add("Install updates automatically: No");
                    SettingsBox.Items.Add("General Create log: Yes");
                    SettingsBox.Items.Add("Advanced Checkup: No");
                    SettingsBox.Items.Add("Quick Mode: No");
                    SettingsBox.Items.Add("Daily Checkup: No");
                    SettingsBox.Items.Add("Checkup Create log: Yes");
                    SettingsBox.Items.Add("Manual VirusTotal: Yes");
                    SettingsBox.Items.Add("Manual Valkyrie: Yes");
                    SettingsBox.Items.Add("Manual CAMAS: Yes");
                    SettingsBox.Items.Add("Manual NictaTech: Yes");
                    SettingsBox.Items.Add("Manual Re-analyse: No");
                    SettingsBox.Items.Add("Manual Create log: Yes");
                    SettingsBox.Items.Add("Report Safe: No");
                    SettingsBox.Items.Add("Report Suspicious: Yes");
                    SettingsBox.Items.Add("Report Unknown: Yes");
                    SettingsBox.Items.Add("Drop Zone: No");
                    SettingsBox.Items.Add("Downloads Integration: No");
                    SettingsBox.Items.Add("Drop Zone-Downloads Detected: No");
                    SettingsBox.Items.Add("Language: English");
                    // The marker goes last so the check above finds it on the next start.
                    SettingsBox.Items.Add("1.0.0.20");
                    string fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Crystal X\Settings.txt";
                    // Opening a StreamWriter on a path overwrites the existing file, so the
                    // defaults replace its old content entirely.
                    TextWriter tw = new StreamWriter(fileName);
                    String content = "";
                    foreach (Object objItem in SettingsBox.Items)
                    {
                        // Each item gets a trailing comma to match the split on load, so 23
                        // entries produce 23 commas.
                        content = content + objItem.ToString() + ',';
                    }
                    tw.Write(content);
                    tw.Close();
                    tw.Dispose();
                    this.Refresh();
                    // The list and the file now agree, so there is nothing left to apply.
                    Apply_btn.Enabled = false;
                    this.Refresh();
                }
            }

            else
            {
                // CreateDirectory does nothing when the folder already exists. The folder must
                // exist before the StreamWriter below creates the file inside it.
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Crystal X");
                // The strings of the language saved below, which the tooltips read as at a later start.
                LanguageEnglish();
                // These are the same defaults as in the reset branch, and both copies must stay in
                // step.
                SettingsBox.Items.Clear();
                MinimizeonStartupCheckbox.Checked = false;
                StartwithWindowsChekbox.Checked = false;
                CheckUpdatesCheckbox.Checked = true;
                InstallUpdatesCheckbox.Checked = false;
                GeneralLogCheckbox.Checked = true;
                AdvancedCheckupCheckbox.Checked = false;
                QuickModeCheckbox.Checked = false;
                DailyCheckupCheckbox.Checked = false;
                CheckupLogCheckbox.Checked = true;
                MAVT_cbox.Checked = true;
                MACA_cbox.Checked = true;
                MACI_cbox.Checked = true;
                MANI_cbox.Checked = true;
                ManualReanalyzeCheckbox.Checked = false;
                ManualCreateLogCheckbox.Checked = true;
                ReportSafeCheckbox.Checked = false;
                ReportUnknownCheckbox.Checked = true;
                ReportSuspiciousCheckbox.Checked = true;
                DropZoneCheckbox.Checked = false;
                DownloadsCheckbox.Checked = false;
                SettingsBox.Items.Add("Minimize on Startup: No");
                SettingsBox.Items.Add("Start with Windows: No");
                SettingsBox.Items.Add("Check updates automatically: Yes");
                SettingsBox.Items.Add("Install updates automatically: No");
                SettingsBox.Items.Add("General Create log: Yes");
                SettingsBox.Items.Add("Advanced Checkup: No");
                SettingsBox.Items.Add("Quick Mode: No");
                SettingsBox.Items.Add("Daily Checkup: No");
                SettingsBox.Items.Add("Checkup Create log: Yes");
                SettingsBox.Items.Add("Manual VirusTotal: Yes");
                SettingsBox.Items.Add("Manual Valkyrie: Yes");
                SettingsBox.Items.Add("Manual CAMAS: Yes");
                SettingsBox.Items.Add("Manual NictaTech: Yes");
                SettingsBox.Items.Add("Manual Re-analyse: No");
                SettingsBox.Items.Add("Manual Create log: Yes");
                SettingsBox.Items.Add("Report Safe: No");
                SettingsBox.Items.Add("Report Suspicious: Yes");
                SettingsBox.Items.Add("Report Unknown: Yes");
                SettingsBox.Items.Add("Drop Zone: No");
                SettingsBox.Items.Add("Downloads Integration: No");
                SettingsBox.Items.Add("Drop Zone-Downloads Detected: No");
                SettingsBox.Items.Add("Language: English");
                SettingsBox.Items.Add("1.0.0.20");
                string fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Crystal X\Settings.txt";
                // Same write as in the reset branch, so the next start finds this file and takes
                // the read path.
                TextWriter tw = new StreamWriter(fileName);
                String content = "";
                foreach (Object objItem in SettingsBox.Items)
                {
                    content = content + objItem.ToString() + ',';
                }
                tw.Write(content);
                tw.Close();
                tw.Dispose();
                this.Refresh();
                Apply_btn.Enabled = false;
                this.Refresh();

            }
            // Runs after both branches, once the list and checkboxes are settled for this start.
            OtherSettings();

            // Keeps the three browser controls from popping up script error dialogs for the pages
            // they show.
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser2.ScriptErrorsSuppressed = true;
            webBrowser3.ScriptErrorsSuppressed = true;
            // The feature is set for the whole process, so it also covers browser controls created
            // later.
            DisableClickSounds();

            // Removes an Updater.exe lying beside the executable, if one is there. File.Delete
            // throws IOException if the file is still open.
            if (File.Exists(Application.StartupPath + @"\Updater.exe"))
            {
                File.Delete(Application.StartupPath + @"\Updater.exe");
            }

            // The loop runs over a copy because removing from SettingsBox.Items while enumerating
            // it would throw. Working on the copy lets every matching entry go, duplicates
            // included.
            ArrayList CleanUp = new ArrayList(SettingsBox.Items);

            foreach (var item in CleanUp)
            {
                // The items are strings, so Equals compares their text, and both values of the old
                // entry are removed however often they occur.
                if (item.Equals("Manual Comodo Analysis: Yes") || item.Equals("Manual Comodo Analysis: No")) SettingsBox.Items.Remove(item);
            }

            // The "No" entry is appended once after the entries are removed. The change exists
            // only in the list; this method does not write it back to Settings.txt.
            SettingsBox.Items.Add("Manual Comodo Analysis: No");
            // Outside a checkup the analyses read "Start Checkup: No" before they reset the screen.
            if (!SettingsBox.Items.Contains("Start Checkup: Yes") && !SettingsBox.Items.Contains("Start Checkup: No"))
            {
                // Added only when neither value is present, so repeated loads never leave two such
                // entries.
                SettingsBox.Items.Add("Start Checkup: No");
            }


            // A checked MAFI_cbox is switched off at every start and Fileintelligence hidden,
            // whatever the saved settings held.
            if (MAFI_cbox.Checked)
            {
                Fileintelligence.Visible = false;
                MAFI_cbox.Checked = false;
            }

            // These indices point at the strings of the current language, which Settings() or the
            // first start put in Translation, in the order of the English list appended below.
            // Counting from the first Add, "Information - if option enabled" lands at index 92, and
            // the next entry, used for minimize on startup, lands at 93. For example, "Crystal X
            // will start automatically on Windows start-up" is index 114.
            try
            {
                // If Translation holds fewer than 93 items at this point, the first lookup throws.
                // The empty catch then silently skips every tooltip in this block.
                SettingsInformation.ToolTipTitle = Translation.Items[92].ToString();
                // StartwithWindowsChekbox takes 114 rather than a number in the 93–97 run, because
                // its text comes late in the block, at 92 + 22.
                SettingsInformation.SetToolTip(this.StartwithWindowsChekbox, Translation.Items[114].ToString());
                SettingsInformation.SetToolTip(this.MinimizeonStartupCheckbox, Translation.Items[93].ToString());
                SettingsInformation.SetToolTip(this.CheckUpdatesCheckbox, Translation.Items[94].ToString());
                SettingsInformation.SetToolTip(this.InstallUpdatesCheckbox, Translation.Items[95].ToString());
                SettingsInformation.SetToolTip(this.DropZoneCheckbox, Translation.Items[96].ToString());
                SettingsInformation.SetToolTip(this.DownloadsCheckbox, Translation.Items[97].ToString());

                // AdvancedCheckupCheckbox takes 112 and QuickModeCheckbox 113, out of order. Index
                // 111, the tutorial prompt, is used by no tooltip.
                SettingsInformation.SetToolTip(this.AdvancedCheckupCheckbox, Translation.Items[112].ToString());
                SettingsInformation.SetToolTip(this.ReportSafeCheckbox, Translation.Items[98].ToString());
                SettingsInformation.SetToolTip(this.ReportSuspiciousCheckbox, Translation.Items[99].ToString());
                SettingsInformation.SetToolTip(this.ReportUnknownCheckbox, Translation.Items[100].ToString());
                SettingsInformation.SetToolTip(this.MAVT_cbox, Translation.Items[101].ToString());
                SettingsInformation.SetToolTip(this.MACI_cbox, Translation.Items[102].ToString());
                SettingsInformation.SetToolTip(this.MACA_cbox, Translation.Items[103].ToString());
                SettingsInformation.SetToolTip(this.MANI_cbox, Translation.Items[104].ToString());
                SettingsInformation.SetToolTip(this.MAFI_cbox, Translation.Items[105].ToString());
                SettingsInformation.SetToolTip(this.ManualReanalyzeCheckbox, Translation.Items[106].ToString());
                // AutomaticReanalyzeCheckbox takes 107, the automatic-analyze text, while
                // ManualReanalyzeCheckbox takes 106, the re-upload text.
                SettingsInformation.SetToolTip(this.AutomaticReanalyzeCheckbox, Translation.Items[107].ToString());
                SettingsInformation.SetToolTip(this.GeneralLogCheckbox, Translation.Items[108].ToString());
                SettingsInformation.SetToolTip(this.CheckupLogCheckbox, Translation.Items[109].ToString());
                SettingsInformation.SetToolTip(this.ManualCreateLogCheckbox, Translation.Items[110].ToString());

                SettingsInformation.SetToolTip(this.QuickModeCheckbox, Translation.Items[113].ToString());
                SettingsInformation.SetToolTip(this.DailyCheckupCheckbox, Translation.Items[115].ToString());
            }
            catch { }

            // These strings are appended at the end of Translation. They land at the indices used
            // above only when Translation was empty beforehand; otherwise they follow whatever is
            // already there, and the lookups read those earlier items. An entry's position is its
            // identity, so inserting or deleting one shifts every later index.
            Translation.Items.Add("Status: Collecting system information...Please wait");
            Translation.Items.Add("Status: New Update is available");
            Translation.Items.Add("Status: Crystal X is in stand by mode");
            Translation.Items.Add("Continue");
            Translation.Items.Add("Pause");
            Translation.Items.Add("Classifying: ");
            Translation.Items.Add(" (100%) - Checkup completed");
            Translation.Items.Add("Status: Checkup completed successfully");
            Translation.Items.Add("Checkup");
            Translation.Items.Add("Suspicious");
            Translation.Items.Add("Analyze with ");
            Translation.Items.Add("Analyze with all services");
            Translation.Items.Add("Automatic analyze");
            Translation.Items.Add("Getting file for ");
            Translation.Items.Add("Getting file completed - ");
            Translation.Items.Add("Status: NictaTech (Analysis completed) - ");
            Translation.Items.Add("Time: ");
            Translation.Items.Add("Analyzing...");
            Translation.Items.Add("Result for file: ");
            Translation.Items.Add("NictaTech result: ");
            Translation.Items.Add("NictaTech Details:");
            Translation.Items.Add("Connecting to VirusTotal ");
            Translation.Items.Add("Connecting to Valkyrie ");
            Translation.Items.Add("Connecting to NictaTech ");
            Translation.Items.Add("Connecting to CAMAS ");
            Translation.Items.Add("Submitting file to VirusTotal ");
            Translation.Items.Add("Submitting file to Valkyrie ");
            Translation.Items.Add("Submitting file to CAMAS ");
            Translation.Items.Add("Re-analysing file via VirusTotal ");
            Translation.Items.Add("Status: VirusTotal (Analyzing...) - ");
            Translation.Items.Add("Re-analysing file via Valkyrie ");
            Translation.Items.Add("Status: Valkyrie (Analyzing...) - ");
            Translation.Items.Add("Getting last report via VirusTotal ");
            Translation.Items.Add("Getting last report via Valkyrie ");
            Translation.Items.Add("Getting last report via CAMAS ");
            Translation.Items.Add("Getting file result - VirusTotal ");
            Translation.Items.Add("Status: VirusTotal (Requerying result...) - ");
            // Entries that differ only by a trailing space or " - " occupy separate indices.
            // "VirusTotal (Analysis completed)" is index 37 and "VirusTotal (Analysis completed) "
            // is index 89, and dropping one as a duplicate would shift every later lookup.
            Translation.Items.Add("VirusTotal (Analysis completed)");
            Translation.Items.Add("VirusTotal result: ");
            Translation.Items.Add("VirusTotal Details:");
            Translation.Items.Add("Status: VirusTotal (Analysis completed) - ");
            Translation.Items.Add("Getting file result - Valkyrie ");
            Translation.Items.Add("Status: Valkyrie (Analysis completed) - ");
            Translation.Items.Add("Valkyrie result: ");
            Translation.Items.Add("Valkyrie Details:");
            Translation.Items.Add("Getting file result - CAMAS ");
            Translation.Items.Add("CAMAS (Analysis completed) ");
            Translation.Items.Add("CAMAS result: ");
            Translation.Items.Add("CAMAS Details:");
            Translation.Items.Add("CAMAS Error ");
            Translation.Items.Add("Possible error reasons:");
            Translation.Items.Add("Reason 1: File size too big / > 20 mb");
            Translation.Items.Add("Reason 2: CIMA server down");
            Translation.Items.Add("Reason 3: Internet connection is unavailable");
            Translation.Items.Add("Connected successfully to VirusTotal ");
            Translation.Items.Add("Status: VirusTotal (Connected) - ");
            Translation.Items.Add("File submitted - VirusTotal ");
            Translation.Items.Add("Connected successfully to Valkyrie ");
            Translation.Items.Add("Status: Valkyrie (Connected) - ");
            Translation.Items.Add("Connected successfully to CAMAS");
            Translation.Items.Add("Status: CAMAS (Connected) - ");
            Translation.Items.Add("NictaTech Error ");
            Translation.Items.Add("Reason 1: Connection blocked by DNS/Firewall");
            Translation.Items.Add("Reason 2: NictaTech server down");
            Translation.Items.Add("Reason 3: Internet connection is unavailable");
            Translation.Items.Add("Connected successfully to NictaTech");
            Translation.Items.Add("Status: NictaTech (Connected) - ");
            Translation.Items.Add("Select file and click analyze");
            Translation.Items.Add("Version: ");
            Translation.Items.Add("New Update is available");
            Translation.Items.Add("Crystal X is up-to-date");
            Translation.Items.Add("Analyze stopped by user ");
            Translation.Items.Add("Comodo File Intelligence (Analysis completed) ");
            Translation.Items.Add("Comodo File Intelligence result: ");
            Translation.Items.Add("Connecting to Comodo File Intelligence ");
            Translation.Items.Add("Checking online: ");
            Translation.Items.Add(" files - ");
            Translation.Items.Add("Drop Zone setup: Specify folder for Drop Zone");
            Translation.Items.Add("Downloads Integration setup: Specify folder for Downloads Integration");
            Translation.Items.Add("Status: NictaTech (Analysis completed)");
            Translation.Items.Add("- Time: ");
            Translation.Items.Add("Please select file first!");
            Translation.Items.Add("Status: Valkyrie (Analysis completed)");
            Translation.Items.Add("Status: CAMAS (Analysis completed)");
            Translation.Items.Add("Status: CAMAS (Analysis completed) - ");
            Translation.Items.Add("CAMAS: Error - ");
            Translation.Items.Add("NictaTech: Error - ");
            Translation.Items.Add("Comodo File Intelligence (Analysis completed)");
            Translation.Items.Add("Status: Comodo File Intelligence (Analysis completed) - ");
            Translation.Items.Add("VirusTotal (Analysis completed) ");
            Translation.Items.Add("Checkup started: ");
            Translation.Items.Add("Checkup completed: ");

            // First tooltip string, at index 92 when Translation started empty. Its 25 entries run
            // through index 116.
            Translation.Items.Add("Information - if option enabled");
            Translation.Items.Add("Crystal X will start minimized on program start-up");
            Translation.Items.Add("Updates will be checked automatically while starting-up");
            Translation.Items.Add("Available update will be installed automatically");
            Translation.Items.Add("Dropped files in folder (specified by user) will be analyzed automatically with VirusTotal service\nExtensions: .exe, .zip, .dll, .msi");
            Translation.Items.Add("Downloaded files in folder (specified by user) will be analyzed automatically with VirusTotal service\nExtensions: .exe, .zip, .dll, .msi");
            Translation.Items.Add("Analyzed file [online] with Result Safe will be shown in Checkup report");
            Translation.Items.Add("Analyzed file [online] with Result Suspicious will be shown in Checkup report");
            Translation.Items.Add("Analyzed file [online] with Result Unknown will be shown in Checkup report");
            Translation.Items.Add("VirusTotal service will be available in Analysis");
            Translation.Items.Add("Valkyrie service will be available in Analysis");
            Translation.Items.Add("CAMAS service will be available in Analysis");
            Translation.Items.Add("NictaTech service will be available in Analysis");
            Translation.Items.Add("Comodo File Intelligence service will be available in Analysis");
            Translation.Items.Add("File will be uploaded to services every time and analyzed");
            Translation.Items.Add("Automatic analyze will be available in Analysis.\nAnalyze multiple files by just one click with all services");
            Translation.Items.Add("Program will create log of activity under Events");
            Translation.Items.Add("Program will create log of checkup under Events");
            Translation.Items.Add("Program will create log of analysis process under Events");
            // Index 111. No tooltip reads it, and the embedded "\n" splits the prompt over two
            // lines.
            Translation.Items.Add("Show tutorial how to enable 'Comodo File Intelligence' service \nClick 'OK' to show tutorial or 'Cancel to continue with configuration.'");
            Translation.Items.Add("Checkup sensitivity will be higher (recommended for advanced users)");
            Translation.Items.Add("Checkup will be faster (critical areas)");
            Translation.Items.Add("Crystal X will start automatically on Windows start-up");
            Translation.Items.Add("Checkup will be performed daily automatically");
            // Last entry, index 116, so the English list holds 117 strings in all.
            Translation.Items.Add("Status: Downloading update - ");
        }

        /// <summary>
        /// Static because it touches no form state, and the feature setting lasts for the life of
        /// the process.
        /// </summary>
        static void DisableClickSounds()
        {
            // The HRESULT returned is discarded.
            CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS, 2/*SET_FEATURE_ON_PROCESS*/, true);
        }
    }
}
