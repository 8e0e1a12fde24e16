using System;
using System.Windows.Forms;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills Translation with the English strings, in the order of the list Form1_Load appends
        /// (every reader takes them by position), and sets the English captions.
        /// </summary>
        void LanguageEnglish()
        {
            Translation.Items.Clear();
            Translation.Items.AddRange(new object[] {
                "Status: Collecting system information...Please wait",
                "Status: New Update is available",
                "Status: Crystal X is in stand by mode",
                "Continue",
                "Pause",
                "Classifying: ",
                " (100%) - Checkup completed",
                "Status: Checkup completed successfully",
                "Checkup",
                "Suspicious",
                "Analyze with ",
                "Analyze with all services",
                "Automatic analyze",
                "Getting file for ",
                "Getting file completed - ",
                "Status: NictaTech (Analysis completed) - ",
                "Time: ",
                "Analyzing...",
                "Result for file: ",
                "NictaTech result: ",
                "NictaTech Details:",
                "Connecting to VirusTotal ",
                "Connecting to Valkyrie ",
                "Connecting to NictaTech ",
                "Connecting to CAMAS ",
                "Submitting file to VirusTotal ",
                "Submitting file to Valkyrie ",
                "Submitting file to CAMAS ",
                "Re-analysing file via VirusTotal ",
                "Status: VirusTotal (Analyzing...) - ",
                "Re-analysing file via Valkyrie ",
                "Status: Valkyrie (Analyzing...) - ",
                "Getting last report via VirusTotal ",
                "Getting last report via Valkyrie ",
                "Getting last report via CAMAS ",
                "Getting file result - VirusTotal ",
                "Status: VirusTotal (Requerying result...) - ",
                "VirusTotal (Analysis completed)",
                "VirusTotal result: ",
                "VirusTotal Details:",
                "Status: VirusTotal (Analysis completed) - ",
                "Getting file result - Valkyrie ",
                "Status: Valkyrie (Analysis completed) - ",
                "Valkyrie result: ",
                "Valkyrie Details:",
                "Getting file result - CAMAS ",
                "CAMAS (Analysis completed) ",
                "CAMAS result: ",
                "CAMAS Details:",
                "CAMAS Error ",
                "Possible error reasons:",
                "Reason 1: File size too big / > 20 mb",
                "Reason 2: CIMA server down",
                "Reason 3: Internet connection is unavailable",
                "Connected successfully to VirusTotal ",
                "Status: VirusTotal (Connected) - ",
                "File submitted - VirusTotal ",
                "Connected successfully to Valkyrie ",
                "Status: Valkyrie (Connected) - ",
                "Connected successfully to CAMAS",
                "Status: CAMAS (Connected) - ",
                "NictaTech Error ",
                "Reason 1: Connection blocked by DNS/Firewall",
                "Reason 2: NictaTech server down",
                "Reason 3: Internet connection is unavailable",
                "Connected successfully to NictaTech",
                "Status: NictaTech (Connected) - ",
                "Select file and click analyze",
                "Version: ",
                "New Update is available",
                "Crystal X is up-to-date",
                "Analyze stopped by user ",
                "Comodo File Intelligence (Analysis completed) ",
                "Comodo File Intelligence result: ",
                "Connecting to Comodo File Intelligence ",
                "Checking online: ",
                " files - ",
                "Drop Zone setup: Specify folder for Drop Zone",
                "Downloads Integration setup: Specify folder for Downloads Integration",
                "Status: NictaTech (Analysis completed)",
                "- Time: ",
                "Please select file first!",
                "Status: Valkyrie (Analysis completed)",
                "Status: CAMAS (Analysis completed)",
                "Status: CAMAS (Analysis completed) - ",
                "CAMAS: Error - ",
                "NictaTech: Error - ",
                "Comodo File Intelligence (Analysis completed)",
                "Status: Comodo File Intelligence (Analysis completed) - ",
                "VirusTotal (Analysis completed) ",
                "Checkup started: ",
                "Checkup completed: ",
                "Information - if option enabled",
                "Crystal X will start minimized on program start-up",
                "Updates will be checked automatically while starting-up",
                "Available update will be installed automatically",
                "Dropped files in folder (specified by user) will be analyzed automatically with VirusTotal service\nExtensions: .exe, .zip, .dll, .msi",
                "Downloaded files in folder (specified by user) will be analyzed automatically with VirusTotal service\nExtensions: .exe, .zip, .dll, .msi",
                "Analyzed file [online] with Result Safe will be shown in Checkup report",
                "Analyzed file [online] with Result Suspicious will be shown in Checkup report",
                "Analyzed file [online] with Result Unknown will be shown in Checkup report",
                "VirusTotal service will be available in Analysis",
                "Valkyrie service will be available in Analysis",
                "CAMAS service will be available in Analysis",
                "NictaTech service will be available in Analysis",
                "Comodo File Intelligence service will be available in Analysis",
                "File will be uploaded to services every time and analyzed",
                "Automatic analyze will be available in Analysis.\nAnalyze multiple files by just one click with all services",
                "Program will create log of activity under Events",
                "Program will create log of checkup under Events",
                "Program will create log of analysis process under Events",
                "Show tutorial how to enable 'Comodo File Intelligence' service \nClick 'OK' to show tutorial or 'Cancel to continue with configuration.'",
                "Checkup sensitivity will be higher (recommended for advanced users)",
                "Checkup will be faster (critical areas)",
                "Crystal X will start automatically on Windows start-up",
                "Checkup will be performed daily automatically",
                "Status: Downloading update - ",
            });
            Checkup_btn.Text = "Checkup";
            Settings_btn.Text = "Settings";
            Events_btn.Text = "Events";
            FileManager_btn.Text = "File Manager";
            columnHeader1.Text = "Object";
            columnHeader2.Text = "Service";
            columnHeader5.Text = "Classification";
            columnHeader3.Text = "Object";
            CrystalX_lbl.Text = "Crystal X is Cloud-Based classification system to detect, stop and remove malicious programs from your computer";
            Stop_btn.Text = "Stop";
            Pause_btn.Text = "Pause";
            CheckupRemove_btn.Text = "Remove";
            CheckupIgnore_btn.Text = "Ignore";
            Main_btn.Text = "Main";
            XAddFile_btn.Text = "Add file";
            XRemove_btn.Text = "Remove";
            XAnalyze_btn.Text = "Analyze";
            Details_lnk.Text = "Details";
            Cancel_lnk.Text = "Cancel";
            Skip_lnk.Text = "Skip";
            Savelog_btn.Text = "Save log";
            Clearlog_btn.Text = "Clear log";
            Apply_btn.Text = "Apply";
            Defaults_btn.Text = "Defaults";
            Open.Text = "Open...";
            Website.Text = "Website";
            Updates.Text = "Check for Updates";
            Exit.Text = "Exit";
            AnalysisRemove.Text = "Remove from Analysis";
            AnalysisFileManager.Text = "Add to File Manager";
            AnalysisOpenFileLocation.Text = "Open File Location";
            AnalysisClear.Text = "Clear Analysis";
            label5.Text = "General";
            label7.Text = "Checkup";
            label8.Text = "Analysis";
            label9.Text = "Events";
            label10.Text = "Language";
            MinimizeonStartupCheckbox.Text = "Minimize on Start-Up";
            StartwithWindowsChekbox.Text = "Start with Windows";
            CheckUpdatesCheckbox.Text = "Check updates";
            InstallUpdatesCheckbox.Text = "Install updates";
            DropZoneCheckbox.Text = "Drop Zone";
            DownloadsCheckbox.Text = "Downloads Integration";
            AdvancedCheckupCheckbox.Text = "Advanced";
            QuickModeCheckbox.Text = "Quick Mode";
            DailyCheckupCheckbox.Text = "Daily Checkup";
            ReportSafeCheckbox.Text = "Report Safe";
            ReportSuspiciousCheckbox.Text = "Report Suspicious";
            ReportUnknownCheckbox.Text = "Report Unknown";
            ManualReanalyzeCheckbox.Text = "Re-Analyze";
            AutomaticReanalyzeCheckbox.Text = "Automatic";
            GeneralLogCheckbox.Text = "General";
            CheckupLogCheckbox.Text = "Checkup";
            ManualCreateLogCheckbox.Text = "Analysis";
            Checkupmode_txt.Text = "Crystal X start in Checkup mode";
            Installmode_txt.Text = "Crystal X install updates and needs admin rights";
            CheckpAdminRights_txt.Text = "Crystal X needs admin rights to start Checkup";
            VirusTotal.Text = Translation.Items[10] + "VirusTotal";
            CIMA.Text = Translation.Items[10] + "Valkyrie";
            CAMAS.Text = Translation.Items[10] + "CAMAS";
            Intelligence.Text = Translation.Items[10] + "NictaTech";
            Fileintelligence.Text = Translation.Items[10] + "File Intelligence";
            Allservices.Text = Translation.Items[11].ToString();
            Automaticanalyze.Text = Translation.Items[12].ToString();
        }

        void LanguageDutch() { throw new NotImplementedException(); }

        void LanguageEstonian() { throw new NotImplementedException(); }

        void LanguageGerman() { throw new NotImplementedException(); }

        void LanguageHungarian() { throw new NotImplementedException(); }

        void LanguageSwedish() { throw new NotImplementedException(); }
    }
}
