/*
 * Builds the form's whole control tree in one method and declares the fields that hold each
 * control. Visible controls sit inside the 618 by 499 client area. A large set of hidden helpers
 * sits at x 652 and beyond and carries preset text, lists and web browsers. Every event is routed
 * to a handler method of the same partial class, so the form's behaviour lives in those handlers,
 * and the fields declared at the end are what they read and write.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Must run before any handler touches a control, because every field starts null until it
        /// is assigned here. Layout and ISupportInitialize are suspended first and resumed last, so
        /// property changes do not cause intermediate layout passes. The bracket also keeps the two
        /// file watchers from starting until EndInit, after Path is set. From then on they watch
        /// all of C:\ and its subdirectories, and through SynchronizingObject they raise Changed
        /// and Created on the form's thread.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Checkup_btn = new System.Windows.Forms.Button();
            Settings_btn = new System.Windows.Forms.Button();
            LicenseInformation = new System.Windows.Forms.PictureBox();
            AboutInformation = new System.Windows.Forms.PictureBox();
            listView1 = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            EngineStatus_lbl = new System.Windows.Forms.Label();
            CheckupAllFiles = new System.Windows.Forms.ListBox();
            CrystalX_lbl = new System.Windows.Forms.Label();
            Checkup = new System.Windows.Forms.Timer(components);
            CheckupAllFiles2 = new System.Windows.Forms.ListBox();
            label2 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            Events_btn = new System.Windows.Forms.Button();
            FileManager_btn = new System.Windows.Forms.Button();
            Stop_btn = new System.Windows.Forms.LinkLabel();
            StPa_I = new System.Windows.Forms.Label();
            Pause_btn = new System.Windows.Forms.LinkLabel();
            notifyIcon1 = new System.Windows.Forms.NotifyIcon(components);
            SettingsBox = new System.Windows.Forms.ListBox();
            OSInfo = new System.Windows.Forms.Label();
            CheckupRemove_btn = new System.Windows.Forms.Button();
            CheckupIgnore_btn = new System.Windows.Forms.Button();
            Main_btn = new System.Windows.Forms.Button();
            XAddFile_btn = new System.Windows.Forms.Button();
            XRemove_btn = new System.Windows.Forms.Button();
            XAnalyze_btn = new System.Windows.Forms.Button();
            XServices_cmb = new System.Windows.Forms.ComboBox();
            webBrowser1 = new System.Windows.Forms.WebBrowser();
            listBox2 = new System.Windows.Forms.ListBox();
            listBox3 = new System.Windows.Forms.ListBox();
            listBox1 = new System.Windows.Forms.ListBox();
            About = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            Normal = new System.Windows.Forms.TextBox();
            Malware = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            Details_lnk = new System.Windows.Forms.LinkLabel();
            Result_lbl = new System.Windows.Forms.Label();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            timer3 = new System.Windows.Forms.Timer(components);
            FileManager = new System.Windows.Forms.ListView();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            AnalyseWithMenu = new System.Windows.Forms.ContextMenu();
            VirusTotal = new System.Windows.Forms.MenuItem();
            CIMA = new System.Windows.Forms.MenuItem();
            CAMAS = new System.Windows.Forms.MenuItem();
            Intelligence = new System.Windows.Forms.MenuItem();
            Fileintelligence = new System.Windows.Forms.MenuItem();
            Allservices = new System.Windows.Forms.MenuItem();
            Automaticanalyze = new System.Windows.Forms.MenuItem();
            SysTrayMenu = new System.Windows.Forms.ContextMenu();
            Open = new System.Windows.Forms.MenuItem();
            Website = new System.Windows.Forms.MenuItem();
            Updates = new System.Windows.Forms.MenuItem();
            Exit = new System.Windows.Forms.MenuItem();
            Savelog_btn = new System.Windows.Forms.Button();
            SettingsPanel = new System.Windows.Forms.Panel();
            DailyCheckupCheckbox = new System.Windows.Forms.CheckBox();
            StartwithWindowsChekbox = new System.Windows.Forms.CheckBox();
            QuickModeCheckbox = new System.Windows.Forms.CheckBox();
            DownloadsCheckbox = new System.Windows.Forms.CheckBox();
            DropZoneCheckbox = new System.Windows.Forms.CheckBox();
            ReportUnknownCheckbox = new System.Windows.Forms.CheckBox();
            ReportSuspiciousCheckbox = new System.Windows.Forms.CheckBox();
            ReportSafeCheckbox = new System.Windows.Forms.CheckBox();
            MAFI_cbox = new System.Windows.Forms.CheckBox();
            AutomaticReanalyzeCheckbox = new System.Windows.Forms.CheckBox();
            GeneralLogCheckbox = new System.Windows.Forms.CheckBox();
            ManualCreateLogCheckbox = new System.Windows.Forms.CheckBox();
            CheckupLogCheckbox = new System.Windows.Forms.CheckBox();
            AdvancedCheckupCheckbox = new System.Windows.Forms.CheckBox();
            ManualReanalyzeCheckbox = new System.Windows.Forms.CheckBox();
            MANI_cbox = new System.Windows.Forms.CheckBox();
            MACA_cbox = new System.Windows.Forms.CheckBox();
            MAVT_cbox = new System.Windows.Forms.CheckBox();
            MACI_cbox = new System.Windows.Forms.CheckBox();
            Language_cbox = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            InstallUpdatesCheckbox = new System.Windows.Forms.CheckBox();
            CheckUpdatesCheckbox = new System.Windows.Forms.CheckBox();
            MinimizeonStartupCheckbox = new System.Windows.Forms.CheckBox();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            Apply_btn = new System.Windows.Forms.Button();
            Defaults_btn = new System.Windows.Forms.Button();
            Cancel_lnk = new System.Windows.Forms.LinkLabel();
            Clearlog_btn = new System.Windows.Forms.Button();
            PEFile = new System.Windows.Forms.TextBox();
            PE64File = new System.Windows.Forms.TextBox();
            Checkupmode_txt = new System.Windows.Forms.TextBox();
            Installmode_txt = new System.Windows.Forms.TextBox();
            CheckpAdminRights_txt = new System.Windows.Forms.TextBox();
            webBrowser2 = new System.Windows.Forms.WebBrowser();
            FIMalware = new System.Windows.Forms.TextBox();
            FISafe = new System.Windows.Forms.TextBox();
            FIUnknown = new System.Windows.Forms.TextBox();
            Skip_lnk = new System.Windows.Forms.LinkLabel();
            webBrowser3 = new System.Windows.Forms.WebBrowser();
            timer4 = new System.Windows.Forms.Timer(components);
            Unknown = new System.Windows.Forms.TextBox();
            UnknownFile = new System.Windows.Forms.TextBox();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            Dropzonepath = new System.Windows.Forms.Label();
            Downloadspath = new System.Windows.Forms.Label();
            DropZoneMonitor = new System.IO.FileSystemWatcher();
            DownloadsMonitor = new System.IO.FileSystemWatcher();
            SettingsInformation = new System.Windows.Forms.ToolTip(components);
            timer5 = new System.Windows.Forms.Timer(components);
            label11 = new System.Windows.Forms.Label();
            AnalysisMenu = new System.Windows.Forms.ContextMenu();
            AnalysisRemove = new System.Windows.Forms.MenuItem();
            AnalysisFileManager = new System.Windows.Forms.MenuItem();
            AnalysisOpenFileLocation = new System.Windows.Forms.MenuItem();
            menuItem4 = new System.Windows.Forms.MenuItem();
            AnalysisClear = new System.Windows.Forms.MenuItem();
            Translation = new System.Windows.Forms.ListBox();
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(LicenseInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AboutInformation)).BeginInit();
            SettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DropZoneMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DownloadsMonitor)).BeginInit();
            SuspendLayout();
            // 
            // Checkup_btn
            // 
            Checkup_btn.Location = new System.Drawing.Point(531, 470);
            Checkup_btn.Name = "Checkup_btn";
            Checkup_btn.Size = new System.Drawing.Size(75, 23);
            Checkup_btn.TabIndex = 0;
            Checkup_btn.Text = "Checkup";
            Checkup_btn.UseVisualStyleBackColor = true;
            Checkup_btn.Click += new System.EventHandler(this.Checkup_btn_Click);
            // 
            // Settings_btn
            // 
            Settings_btn.Location = new System.Drawing.Point(450, 470);
            Settings_btn.Name = "Settings_btn";
            Settings_btn.Size = new System.Drawing.Size(75, 23);
            Settings_btn.TabIndex = 1;
            Settings_btn.Text = "Settings";
            Settings_btn.UseVisualStyleBackColor = true;
            Settings_btn.Click += new System.EventHandler(this.Settings_btn_Click);
            // 
            // LicenseInformation
            // 
            LicenseInformation.BackColor = System.Drawing.Color.Transparent;
            LicenseInformation.Image = (System.Drawing.Image)Properties.Resources.License;
            LicenseInformation.Location = new System.Drawing.Point(34, 472);
            LicenseInformation.Name = "LicenseInformation";
            LicenseInformation.Size = new System.Drawing.Size(16, 16);
            LicenseInformation.TabIndex = 93;
            LicenseInformation.TabStop = false;
            LicenseInformation.Click += new System.EventHandler(this.LicenseInformation_Click);
            // 
            // AboutInformation
            // 
            AboutInformation.BackColor = System.Drawing.Color.Transparent;
            AboutInformation.Image = (System.Drawing.Image)Properties.Resources.About;
            AboutInformation.Location = new System.Drawing.Point(12, 472);
            AboutInformation.Name = "AboutInformation";
            AboutInformation.Size = new System.Drawing.Size(16, 16);
            AboutInformation.TabIndex = 92;
            AboutInformation.TabStop = false;
            AboutInformation.Click += new System.EventHandler(this.AboutInformation_Click);
            // 
            // listView1
            // 
            listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader5 });
            listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listView1.Location = new System.Drawing.Point(12, 161);
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(594, 294);
            listView1.TabIndex = 94;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = System.Windows.Forms.View.Details;
            listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Object";
            columnHeader1.Width = 374;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Service";
            columnHeader2.Width = 97;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Classification";
            columnHeader5.Width = 116;
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(12, 104);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(594, 18);
            progressBar1.TabIndex = 95;
            // 
            // EngineStatus_lbl
            // 
            EngineStatus_lbl.AutoSize = true;
            EngineStatus_lbl.BackColor = System.Drawing.Color.Transparent;
            EngineStatus_lbl.Location = new System.Drawing.Point(9, 134);
            EngineStatus_lbl.Name = "EngineStatus_lbl";
            EngineStatus_lbl.Size = new System.Drawing.Size(174, 13);
            EngineStatus_lbl.TabIndex = 96;
            EngineStatus_lbl.Text = "Status: Crystal X is in standby mode";
            // 
            // CheckupAllFiles
            // 
            CheckupAllFiles.FormattingEnabled = true;
            CheckupAllFiles.Location = new System.Drawing.Point(655, 70);
            CheckupAllFiles.Name = "CheckupAllFiles";
            CheckupAllFiles.Size = new System.Drawing.Size(68, 17);
            CheckupAllFiles.TabIndex = 97;
            CheckupAllFiles.Visible = false;
            // 
            // CrystalX_lbl
            // 
            CrystalX_lbl.AutoSize = true;
            CrystalX_lbl.BackColor = System.Drawing.Color.Transparent;
            CrystalX_lbl.ForeColor = System.Drawing.Color.DimGray;
            CrystalX_lbl.Location = new System.Drawing.Point(9, 75);
            CrystalX_lbl.Name = "CrystalX_lbl";
            CrystalX_lbl.Size = new System.Drawing.Size(534, 13);
            CrystalX_lbl.TabIndex = 98;
            CrystalX_lbl.Text = "Crystal X is Cloud-Based classification system to detect, stop and remove malicious" +
    " programs from your computer";
            // 
            // Checkup
            // 
            Checkup.Interval = 1;
            Checkup.Tick += new System.EventHandler(this.Checkup_Tick);
            // 
            // CheckupAllFiles2
            // 
            CheckupAllFiles2.FormattingEnabled = true;
            CheckupAllFiles2.Location = new System.Drawing.Point(655, 93);
            CheckupAllFiles2.Name = "CheckupAllFiles2";
            CheckupAllFiles2.Size = new System.Drawing.Size(68, 17);
            CheckupAllFiles2.TabIndex = 99;
            CheckupAllFiles2.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(652, 113);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(55, 13);
            label2.TabIndex = 100;
            label2.Text = "Total Files";
            label2.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(652, 134);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(62, 13);
            label4.TabIndex = 101;
            label4.Text = "Percentage";
            label4.Visible = false;
            // 
            // Events_btn
            // 
            Events_btn.Location = new System.Drawing.Point(369, 470);
            Events_btn.Name = "Events_btn";
            Events_btn.Size = new System.Drawing.Size(75, 23);
            Events_btn.TabIndex = 102;
            Events_btn.Text = "Events";
            Events_btn.UseVisualStyleBackColor = true;
            Events_btn.Click += new System.EventHandler(this.Events_btn_Click);
            // 
            // FileManager_btn
            // 
            FileManager_btn.Location = new System.Drawing.Point(276, 470);
            FileManager_btn.Name = "FileManager_btn";
            FileManager_btn.Size = new System.Drawing.Size(87, 23);
            FileManager_btn.TabIndex = 103;
            FileManager_btn.Text = "File Manager";
            FileManager_btn.UseVisualStyleBackColor = true;
            FileManager_btn.Click += new System.EventHandler(this.FileManager_btn_Click);
            // 
            // Stop_btn
            // 
            Stop_btn.ActiveLinkColor = System.Drawing.Color.Blue;
            Stop_btn.AutoSize = true;
            Stop_btn.BackColor = System.Drawing.Color.Transparent;
            Stop_btn.Location = new System.Drawing.Point(496, 134);
            Stop_btn.Name = "Stop_btn";
            Stop_btn.Size = new System.Drawing.Size(29, 13);
            Stop_btn.TabIndex = 104;
            Stop_btn.TabStop = true;
            Stop_btn.Text = "Stop";
            Stop_btn.Visible = false;
            Stop_btn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Stop_btn_LinkClicked);
            // 
            // StPa_I
            // 
            StPa_I.AutoSize = true;
            StPa_I.BackColor = System.Drawing.Color.Transparent;
            StPa_I.Location = new System.Drawing.Point(531, 134);
            StPa_I.Name = "StPa_I";
            StPa_I.Size = new System.Drawing.Size(9, 13);
            StPa_I.TabIndex = 105;
            StPa_I.Text = "|";
            StPa_I.Visible = false;
            // 
            // Pause_btn
            // 
            Pause_btn.ActiveLinkColor = System.Drawing.Color.Blue;
            Pause_btn.AutoSize = true;
            Pause_btn.BackColor = System.Drawing.Color.Transparent;
            Pause_btn.Location = new System.Drawing.Point(546, 134);
            Pause_btn.Name = "Pause_btn";
            Pause_btn.Size = new System.Drawing.Size(37, 13);
            Pause_btn.TabIndex = 106;
            Pause_btn.TabStop = true;
            Pause_btn.Text = "Pause";
            Pause_btn.Visible = false;
            Pause_btn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Pause_btn_LinkClicked);
            // 
            // notifyIcon1
            // 
            notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            notifyIcon1.Text = "Crystal X";
            notifyIcon1.Visible = true;
            notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // SettingsBox
            // 
            SettingsBox.FormattingEnabled = true;
            SettingsBox.Items.AddRange(new object[] { "Minimize on Startup: No", "Start with Windows: No", "Check updates automatically: Yes", "Install updates automatically: No", "General Create log: Yes", "Normal Checkup: Yes", "Advanced Checkup: No", "Quick Mode: No", "Daily Checkup: No", "Checkup Create log: No", "Manual VirusTotal: Yes", "Manual Valkyrie: Yes", "Manual CAMAS: Yes", "Manual NictaTech: Yes", "Manual Re-analyse: Yes", "Manual Create log: Yes", "Report Safe: No", "Report Suspicious: Yes", "Report Unknown: Yes", "Language: English" });
            SettingsBox.Location = new System.Drawing.Point(655, 150);
            SettingsBox.Name = "SettingsBox";
            SettingsBox.Size = new System.Drawing.Size(68, 17);
            SettingsBox.TabIndex = 107;
            SettingsBox.Visible = false;
            // 
            // OSInfo
            // 
            OSInfo.AutoSize = true;
            OSInfo.BackColor = System.Drawing.Color.Transparent;
            OSInfo.Location = new System.Drawing.Point(652, 170);
            OSInfo.Name = "OSInfo";
            OSInfo.Size = new System.Drawing.Size(40, 13);
            OSInfo.TabIndex = 108;
            OSInfo.Text = "OSInfo";
            OSInfo.Visible = false;
            // 
            // CheckupRemove_btn
            // 
            CheckupRemove_btn.Location = new System.Drawing.Point(655, 209);
            CheckupRemove_btn.Name = "CheckupRemove_btn";
            CheckupRemove_btn.Size = new System.Drawing.Size(75, 23);
            CheckupRemove_btn.TabIndex = 109;
            CheckupRemove_btn.Text = "Remove";
            CheckupRemove_btn.UseVisualStyleBackColor = true;
            CheckupRemove_btn.Visible = false;
            CheckupRemove_btn.Click += new System.EventHandler(this.CheckupRemove_btn_Click);
            // 
            // CheckupIgnore_btn
            // 
            CheckupIgnore_btn.Location = new System.Drawing.Point(655, 238);
            CheckupIgnore_btn.Name = "CheckupIgnore_btn";
            CheckupIgnore_btn.Size = new System.Drawing.Size(75, 23);
            CheckupIgnore_btn.TabIndex = 110;
            CheckupIgnore_btn.Text = "Ignore";
            CheckupIgnore_btn.UseVisualStyleBackColor = true;
            CheckupIgnore_btn.Visible = false;
            CheckupIgnore_btn.Click += new System.EventHandler(this.CheckupIgnore_btn_Click);
            // 
            // Main_btn
            // 
            Main_btn.Location = new System.Drawing.Point(655, 267);
            Main_btn.Name = "Main_btn";
            Main_btn.Size = new System.Drawing.Size(75, 23);
            Main_btn.TabIndex = 111;
            Main_btn.Text = "Main";
            Main_btn.UseVisualStyleBackColor = true;
            Main_btn.Visible = false;
            Main_btn.Click += new System.EventHandler(this.Main_btn_Click);
            // 
            // XAddFile_btn
            // 
            XAddFile_btn.Location = new System.Drawing.Point(736, 209);
            XAddFile_btn.Name = "XAddFile_btn";
            XAddFile_btn.Size = new System.Drawing.Size(75, 23);
            XAddFile_btn.TabIndex = 112;
            XAddFile_btn.Text = "Add file";
            XAddFile_btn.UseVisualStyleBackColor = true;
            XAddFile_btn.Visible = false;
            XAddFile_btn.Click += new System.EventHandler(this.XAddFile_btn_Click);
            // 
            // XRemove_btn
            // 
            XRemove_btn.Location = new System.Drawing.Point(736, 238);
            XRemove_btn.Name = "XRemove_btn";
            XRemove_btn.Size = new System.Drawing.Size(75, 23);
            XRemove_btn.TabIndex = 113;
            XRemove_btn.Text = "Remove";
            XRemove_btn.UseVisualStyleBackColor = true;
            XRemove_btn.Visible = false;
            XRemove_btn.Click += new System.EventHandler(this.XRemove_btn_Click);
            // 
            // XAnalyze_btn
            // 
            XAnalyze_btn.Location = new System.Drawing.Point(736, 267);
            XAnalyze_btn.Name = "XAnalyze_btn";
            XAnalyze_btn.Size = new System.Drawing.Size(75, 23);
            XAnalyze_btn.TabIndex = 114;
            XAnalyze_btn.Text = "Analyze";
            XAnalyze_btn.UseVisualStyleBackColor = true;
            XAnalyze_btn.Visible = false;
            XAnalyze_btn.Click += new System.EventHandler(this.XAnalyze_btn_Click);
            // 
            // XServices_cmb
            // 
            XServices_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            XServices_cmb.FormattingEnabled = true;
            XServices_cmb.Items.AddRange(new object[] { "Analyze with VirusTotal", "Analyze with Valkyrie", "Analyze with CAMAS", "Analyze with NictaTech" });
            XServices_cmb.Location = new System.Drawing.Point(655, 296);
            XServices_cmb.Name = "XServices_cmb";
            XServices_cmb.Size = new System.Drawing.Size(172, 21);
            XServices_cmb.TabIndex = 115;
            XServices_cmb.Visible = false;
            // 
            // webBrowser1
            // 
            webBrowser1.Location = new System.Drawing.Point(655, 323);
            webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new System.Drawing.Size(52, 22);
            webBrowser1.TabIndex = 116;
            webBrowser1.Visible = false;
            webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            // 
            // listBox2
            // 
            listBox2.FormattingEnabled = true;
            listBox2.Location = new System.Drawing.Point(755, 93);
            listBox2.Name = "listBox2";
            listBox2.Size = new System.Drawing.Size(56, 17);
            listBox2.TabIndex = 118;
            listBox2.Visible = false;
            listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // listBox3
            // 
            listBox3.FormattingEnabled = true;
            listBox3.Location = new System.Drawing.Point(755, 116);
            listBox3.Name = "listBox3";
            listBox3.Size = new System.Drawing.Size(56, 17);
            listBox3.TabIndex = 119;
            listBox3.Visible = false;
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.Location = new System.Drawing.Point(755, 70);
            listBox1.Name = "listBox1";
            listBox1.Size = new System.Drawing.Size(56, 17);
            listBox1.TabIndex = 117;
            listBox1.Visible = false;
            // 
            // About
            // 
            About.Location = new System.Drawing.Point(717, 377);
            About.Multiline = true;
            About.Name = "About";
            About.Size = new System.Drawing.Size(56, 20);
            About.TabIndex = 124;
            About.Text = resources.GetString("About.Text");
            About.Visible = false;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(655, 351);
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new System.Drawing.Size(56, 20);
            textBox1.TabIndex = 123;
            textBox1.Visible = false;
            // 
            // textBox2
            // 
            textBox2.Location = new System.Drawing.Point(655, 377);
            textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(56, 20);
            textBox2.TabIndex = 122;
            textBox2.Text = "<tr>\r\n                  <td>Analysis date:</td>\r\n                  <td>";
            textBox2.Visible = false;
            // 
            // Normal
            // 
            Normal.Location = new System.Drawing.Point(779, 147);
            Normal.Name = "Normal";
            Normal.Size = new System.Drawing.Size(37, 20);
            Normal.TabIndex = 121;
            Normal.Text = resources.GetString("Normal.Text");
            Normal.Visible = false;
            // 
            // Malware
            // 
            Malware.Location = new System.Drawing.Point(736, 147);
            Malware.Name = "Malware";
            Malware.Size = new System.Drawing.Size(37, 20);
            Malware.TabIndex = 120;
            Malware.Text = resources.GetString("Malware.Text");
            Malware.Visible = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Location = new System.Drawing.Point(714, 400);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(12, 13);
            label3.TabIndex = 129;
            label3.Text = "\\";
            label3.Visible = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Location = new System.Drawing.Point(796, 400);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(32, 13);
            label6.TabIndex = 128;
            label6.Text = "Hash";
            label6.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(695, 400);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(12, 13);
            label1.TabIndex = 127;
            label1.Text = "\"";
            label1.Visible = false;
            // 
            // Details_lnk
            // 
            Details_lnk.AutoSize = true;
            Details_lnk.BackColor = System.Drawing.Color.Transparent;
            Details_lnk.Location = new System.Drawing.Point(661, 429);
            Details_lnk.Name = "Details_lnk";
            Details_lnk.Size = new System.Drawing.Size(39, 13);
            Details_lnk.TabIndex = 126;
            Details_lnk.TabStop = true;
            Details_lnk.Text = "Details";
            Details_lnk.Visible = false;
            Details_lnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Details_lnk_LinkClicked);
            // 
            // Result_lbl
            // 
            Result_lbl.AutoSize = true;
            Result_lbl.BackColor = System.Drawing.Color.Transparent;
            Result_lbl.Location = new System.Drawing.Point(652, 400);
            Result_lbl.Name = "Result_lbl";
            Result_lbl.Size = new System.Drawing.Size(37, 13);
            Result_lbl.TabIndex = 125;
            Result_lbl.Text = "Result";
            Result_lbl.Visible = false;
            // 
            // timer1
            // 
            timer1.Interval = 1;
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            timer2.Interval = 10;
            timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            timer3.Interval = 90000;
            timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // FileManager
            // 
            FileManager.AllowDrop = true;
            FileManager.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader3 });
            FileManager.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            FileManager.Location = new System.Drawing.Point(832, 70);
            FileManager.Name = "FileManager";
            FileManager.Size = new System.Drawing.Size(53, 18);
            FileManager.TabIndex = 130;
            FileManager.UseCompatibleStateImageBehavior = false;
            FileManager.View = System.Windows.Forms.View.Details;
            FileManager.Visible = false;
            FileManager.DragDrop += new System.Windows.Forms.DragEventHandler(this.FileManager_DragDrop);
            FileManager.DragEnter += new System.Windows.Forms.DragEventHandler(this.FileManager_DragEnter);
            FileManager.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FileManager_MouseDown);
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Object";
            columnHeader3.Width = 588;
            // 
            // AnalyseWithMenu
            // 
            AnalyseWithMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { VirusTotal, CIMA, CAMAS, Intelligence, Fileintelligence, Allservices, Automaticanalyze });
            // 
            // VirusTotal
            // 
            VirusTotal.Index = 0;
            VirusTotal.Text = "Analyze with VirusTotal";
            VirusTotal.Click += new System.EventHandler(this.VirusTotal_Click);
            // 
            // CIMA
            // 
            CIMA.Index = 1;
            CIMA.Text = "Analyze with Valkyrie";
            CIMA.Click += new System.EventHandler(this.CIMA_Click);
            // 
            // CAMAS
            // 
            CAMAS.Index = 2;
            CAMAS.Text = "Analyze with CAMAS";
            CAMAS.Click += new System.EventHandler(this.CAMAS_Click);
            // 
            // Intelligence
            // 
            Intelligence.Index = 3;
            Intelligence.Text = "Analyze with NictaTech";
            Intelligence.Click += new System.EventHandler(this.Intelligence_Click);
            // 
            // Fileintelligence
            // 
            Fileintelligence.Index = 4;
            Fileintelligence.Text = "Analyze with File Intelligence";
            Fileintelligence.Click += new System.EventHandler(this.Fileintelligence_Click);
            // 
            // Allservices
            // 
            Allservices.Index = 5;
            Allservices.Text = "Analyze with all services";
            Allservices.Visible = false;
            Allservices.Click += new System.EventHandler(this.Allservices_Click);
            // 
            // Automaticanalyze
            // 
            Automaticanalyze.Index = 6;
            Automaticanalyze.Text = "Automatic analyze";
            Automaticanalyze.Click += new System.EventHandler(this.Automaticanalyze_Click);
            // 
            // SysTrayMenu
            // 
            SysTrayMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { Open, Website, Updates, Exit });
            // 
            // Open
            // 
            Open.Index = 0;
            Open.Text = "Open...";
            Open.Click += new System.EventHandler(this.Open_Click);
            // 
            // Website
            // 
            Website.Index = 1;
            Website.Text = "Website";
            Website.Click += new System.EventHandler(this.Website_Click);
            // 
            // Updates
            // 
            Updates.Index = 2;
            Updates.Text = "Check for Updates";
            Updates.Click += new System.EventHandler(this.Updates_Click);
            // 
            // Exit
            // 
            Exit.Index = 3;
            Exit.Text = "Exit";
            Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // Savelog_btn
            // 
            Savelog_btn.Location = new System.Drawing.Point(816, 209);
            Savelog_btn.Name = "Savelog_btn";
            Savelog_btn.Size = new System.Drawing.Size(75, 23);
            Savelog_btn.TabIndex = 131;
            Savelog_btn.Text = "Save log";
            Savelog_btn.UseVisualStyleBackColor = true;
            Savelog_btn.Visible = false;
            Savelog_btn.Click += new System.EventHandler(this.Savelog_btn_Click);
            // 
            // SettingsPanel
            // 
            SettingsPanel.BackColor = System.Drawing.Color.White;
            SettingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SettingsPanel.Controls.Add(DailyCheckupCheckbox);
            SettingsPanel.Controls.Add(StartwithWindowsChekbox);
            SettingsPanel.Controls.Add(QuickModeCheckbox);
            SettingsPanel.Controls.Add(DownloadsCheckbox);
            SettingsPanel.Controls.Add(DropZoneCheckbox);
            SettingsPanel.Controls.Add(ReportUnknownCheckbox);
            SettingsPanel.Controls.Add(ReportSuspiciousCheckbox);
            SettingsPanel.Controls.Add(ReportSafeCheckbox);
            SettingsPanel.Controls.Add(MAFI_cbox);
            SettingsPanel.Controls.Add(AutomaticReanalyzeCheckbox);
            SettingsPanel.Controls.Add(GeneralLogCheckbox);
            SettingsPanel.Controls.Add(ManualCreateLogCheckbox);
            SettingsPanel.Controls.Add(CheckupLogCheckbox);
            SettingsPanel.Controls.Add(AdvancedCheckupCheckbox);
            SettingsPanel.Controls.Add(ManualReanalyzeCheckbox);
            SettingsPanel.Controls.Add(MANI_cbox);
            SettingsPanel.Controls.Add(MACA_cbox);
            SettingsPanel.Controls.Add(MAVT_cbox);
            SettingsPanel.Controls.Add(MACI_cbox);
            SettingsPanel.Controls.Add(Language_cbox);
            SettingsPanel.Controls.Add(label10);
            SettingsPanel.Controls.Add(InstallUpdatesCheckbox);
            SettingsPanel.Controls.Add(CheckUpdatesCheckbox);
            SettingsPanel.Controls.Add(MinimizeonStartupCheckbox);
            SettingsPanel.Controls.Add(label9);
            SettingsPanel.Controls.Add(label8);
            SettingsPanel.Controls.Add(label7);
            SettingsPanel.Controls.Add(label5);
            SettingsPanel.Location = new System.Drawing.Point(832, 94);
            SettingsPanel.Name = "SettingsPanel";
            SettingsPanel.Size = new System.Drawing.Size(53, 39);
            SettingsPanel.TabIndex = 132;
            SettingsPanel.Visible = false;
            // 
            // DailyCheckupCheckbox
            // 
            DailyCheckupCheckbox.AutoSize = true;
            DailyCheckupCheckbox.Location = new System.Drawing.Point(201, 170);
            DailyCheckupCheckbox.Name = "DailyCheckupCheckbox";
            DailyCheckupCheckbox.Size = new System.Drawing.Size(95, 17);
            DailyCheckupCheckbox.TabIndex = 62;
            DailyCheckupCheckbox.Text = "Daily Checkup";
            DailyCheckupCheckbox.UseVisualStyleBackColor = true;
            DailyCheckupCheckbox.CheckedChanged += new System.EventHandler(this.DailyCheckupCheckbox_CheckedChanged);
            // 
            // StartwithWindowsChekbox
            // 
            StartwithWindowsChekbox.AutoSize = true;
            StartwithWindowsChekbox.Location = new System.Drawing.Point(22, 56);
            StartwithWindowsChekbox.Name = "StartwithWindowsChekbox";
            StartwithWindowsChekbox.Size = new System.Drawing.Size(117, 17);
            StartwithWindowsChekbox.TabIndex = 61;
            StartwithWindowsChekbox.Text = "Start with Windows";
            StartwithWindowsChekbox.UseVisualStyleBackColor = true;
            StartwithWindowsChekbox.CheckedChanged += new System.EventHandler(this.StartwithWindowsChekbox_CheckedChanged);
            // 
            // QuickModeCheckbox
            // 
            QuickModeCheckbox.AutoSize = true;
            QuickModeCheckbox.Location = new System.Drawing.Point(201, 79);
            QuickModeCheckbox.Name = "QuickModeCheckbox";
            QuickModeCheckbox.Size = new System.Drawing.Size(84, 17);
            QuickModeCheckbox.TabIndex = 60;
            QuickModeCheckbox.Text = "Quick Mode";
            QuickModeCheckbox.UseVisualStyleBackColor = true;
            QuickModeCheckbox.CheckedChanged += new System.EventHandler(this.QuickModeCheckbox_CheckedChanged);
            // 
            // DownloadsCheckbox
            // 
            DownloadsCheckbox.AutoSize = true;
            DownloadsCheckbox.Location = new System.Drawing.Point(22, 170);
            DownloadsCheckbox.Name = "DownloadsCheckbox";
            DownloadsCheckbox.Size = new System.Drawing.Size(132, 17);
            DownloadsCheckbox.TabIndex = 59;
            DownloadsCheckbox.Text = "Downloads Integration";
            DownloadsCheckbox.UseVisualStyleBackColor = true;
            DownloadsCheckbox.CheckedChanged += new System.EventHandler(this.DownloadsCheckbox_CheckedChanged);
            // 
            // DropZoneCheckbox
            // 
            DropZoneCheckbox.AutoSize = true;
            DropZoneCheckbox.Location = new System.Drawing.Point(22, 147);
            DropZoneCheckbox.Name = "DropZoneCheckbox";
            DropZoneCheckbox.Size = new System.Drawing.Size(77, 17);
            DropZoneCheckbox.TabIndex = 58;
            DropZoneCheckbox.Text = "Drop Zone";
            DropZoneCheckbox.UseVisualStyleBackColor = true;
            DropZoneCheckbox.CheckedChanged += new System.EventHandler(this.DropZoneCheckbox_CheckedChanged);
            // 
            // ReportUnknownCheckbox
            // 
            ReportUnknownCheckbox.AutoSize = true;
            ReportUnknownCheckbox.Location = new System.Drawing.Point(201, 147);
            ReportUnknownCheckbox.Name = "ReportUnknownCheckbox";
            ReportUnknownCheckbox.Size = new System.Drawing.Size(107, 17);
            ReportUnknownCheckbox.TabIndex = 57;
            ReportUnknownCheckbox.Text = "Report Unknown";
            ReportUnknownCheckbox.UseVisualStyleBackColor = true;
            ReportUnknownCheckbox.CheckedChanged += new System.EventHandler(this.ReportUnknownCheckbox_CheckedChanged);
            // 
            // ReportSuspiciousCheckbox
            // 
            ReportSuspiciousCheckbox.AutoSize = true;
            ReportSuspiciousCheckbox.Location = new System.Drawing.Point(201, 124);
            ReportSuspiciousCheckbox.Name = "ReportSuspiciousCheckbox";
            ReportSuspiciousCheckbox.Size = new System.Drawing.Size(112, 17);
            ReportSuspiciousCheckbox.TabIndex = 56;
            ReportSuspiciousCheckbox.Text = "Report Suspicious";
            ReportSuspiciousCheckbox.UseVisualStyleBackColor = true;
            ReportSuspiciousCheckbox.CheckedChanged += new System.EventHandler(this.ReportSuspiciousCheckbox_CheckedChanged);
            // 
            // ReportSafeCheckbox
            // 
            ReportSafeCheckbox.AutoSize = true;
            ReportSafeCheckbox.Location = new System.Drawing.Point(201, 102);
            ReportSafeCheckbox.Name = "ReportSafeCheckbox";
            ReportSafeCheckbox.Size = new System.Drawing.Size(83, 17);
            ReportSafeCheckbox.TabIndex = 55;
            ReportSafeCheckbox.Text = "Report Safe";
            ReportSafeCheckbox.UseVisualStyleBackColor = true;
            ReportSafeCheckbox.CheckedChanged += new System.EventHandler(this.ReportSafeCheckbox_CheckedChanged);
            // 
            // MAFI_cbox
            // 
            MAFI_cbox.AutoSize = true;
            MAFI_cbox.Location = new System.Drawing.Point(361, 147);
            MAFI_cbox.Name = "MAFI_cbox";
            MAFI_cbox.Size = new System.Drawing.Size(99, 17);
            MAFI_cbox.TabIndex = 54;
            MAFI_cbox.Text = "File Intelligence";
            MAFI_cbox.UseVisualStyleBackColor = true;
            MAFI_cbox.CheckedChanged += new System.EventHandler(this.MAFI_cbox_CheckedChanged);
            // 
            // AutomaticReanalyzeCheckbox
            // 
            AutomaticReanalyzeCheckbox.AutoSize = true;
            AutomaticReanalyzeCheckbox.Location = new System.Drawing.Point(361, 193);
            AutomaticReanalyzeCheckbox.Name = "AutomaticReanalyzeCheckbox";
            AutomaticReanalyzeCheckbox.Size = new System.Drawing.Size(73, 17);
            AutomaticReanalyzeCheckbox.TabIndex = 53;
            AutomaticReanalyzeCheckbox.Text = "Automatic";
            AutomaticReanalyzeCheckbox.UseVisualStyleBackColor = true;
            AutomaticReanalyzeCheckbox.CheckedChanged += new System.EventHandler(this.AutomaticReanalyzeCheckbox_CheckedChanged);
            // 
            // GeneralLogCheckbox
            // 
            GeneralLogCheckbox.AutoSize = true;
            GeneralLogCheckbox.Location = new System.Drawing.Point(480, 56);
            GeneralLogCheckbox.Name = "GeneralLogCheckbox";
            GeneralLogCheckbox.Size = new System.Drawing.Size(63, 17);
            GeneralLogCheckbox.TabIndex = 52;
            GeneralLogCheckbox.Text = "General";
            GeneralLogCheckbox.UseVisualStyleBackColor = true;
            GeneralLogCheckbox.CheckedChanged += new System.EventHandler(this.GeneralLogCheckbox_CheckedChanged);
            // 
            // ManualCreateLogCheckbox
            // 
            ManualCreateLogCheckbox.AutoSize = true;
            ManualCreateLogCheckbox.Location = new System.Drawing.Point(480, 101);
            ManualCreateLogCheckbox.Name = "ManualCreateLogCheckbox";
            ManualCreateLogCheckbox.Size = new System.Drawing.Size(64, 17);
            ManualCreateLogCheckbox.TabIndex = 50;
            ManualCreateLogCheckbox.Text = "Analysis";
            ManualCreateLogCheckbox.UseVisualStyleBackColor = true;
            ManualCreateLogCheckbox.CheckedChanged += new System.EventHandler(this.ManualCreateLogCheckbox_CheckedChanged);
            // 
            // CheckupLogCheckbox
            // 
            CheckupLogCheckbox.AutoSize = true;
            CheckupLogCheckbox.Location = new System.Drawing.Point(480, 79);
            CheckupLogCheckbox.Name = "CheckupLogCheckbox";
            CheckupLogCheckbox.Size = new System.Drawing.Size(69, 17);
            CheckupLogCheckbox.TabIndex = 49;
            CheckupLogCheckbox.Text = "Checkup";
            CheckupLogCheckbox.UseVisualStyleBackColor = true;
            CheckupLogCheckbox.CheckedChanged += new System.EventHandler(this.CheckupLogCheckbox_CheckedChanged);
            // 
            // AdvancedCheckupCheckbox
            // 
            AdvancedCheckupCheckbox.AutoSize = true;
            AdvancedCheckupCheckbox.Location = new System.Drawing.Point(201, 56);
            AdvancedCheckupCheckbox.Name = "AdvancedCheckupCheckbox";
            AdvancedCheckupCheckbox.Size = new System.Drawing.Size(75, 17);
            AdvancedCheckupCheckbox.TabIndex = 48;
            AdvancedCheckupCheckbox.Text = "Advanced";
            AdvancedCheckupCheckbox.UseVisualStyleBackColor = true;
            AdvancedCheckupCheckbox.CheckedChanged += new System.EventHandler(this.AdvancedCheckupCheckbox_CheckedChanged);
            // 
            // ManualReanalyzeCheckbox
            // 
            ManualReanalyzeCheckbox.AutoSize = true;
            ManualReanalyzeCheckbox.Location = new System.Drawing.Point(361, 170);
            ManualReanalyzeCheckbox.Name = "ManualReanalyzeCheckbox";
            ManualReanalyzeCheckbox.Size = new System.Drawing.Size(80, 17);
            ManualReanalyzeCheckbox.TabIndex = 41;
            ManualReanalyzeCheckbox.Text = "Re-Analyze";
            ManualReanalyzeCheckbox.UseVisualStyleBackColor = true;
            ManualReanalyzeCheckbox.CheckedChanged += new System.EventHandler(this.ManualReanalyzeCheckbox_CheckedChanged);
            // 
            // MANI_cbox
            // 
            MANI_cbox.AutoSize = true;
            MANI_cbox.Location = new System.Drawing.Point(361, 124);
            MANI_cbox.Name = "MANI_cbox";
            MANI_cbox.Size = new System.Drawing.Size(76, 17);
            MANI_cbox.TabIndex = 40;
            MANI_cbox.Text = "NictaTech";
            MANI_cbox.UseVisualStyleBackColor = true;
            MANI_cbox.CheckedChanged += new System.EventHandler(this.MANI_cbox_CheckedChanged);
            // 
            // MACA_cbox
            // 
            MACA_cbox.AutoSize = true;
            MACA_cbox.Location = new System.Drawing.Point(361, 101);
            MACA_cbox.Name = "MACA_cbox";
            MACA_cbox.Size = new System.Drawing.Size(63, 17);
            MACA_cbox.TabIndex = 39;
            MACA_cbox.Text = "CAMAS";
            MACA_cbox.UseVisualStyleBackColor = true;
            MACA_cbox.CheckedChanged += new System.EventHandler(this.MACA_cbox_CheckedChanged);
            // 
            // MAVT_cbox
            // 
            MAVT_cbox.AutoSize = true;
            MAVT_cbox.BackColor = System.Drawing.Color.Transparent;
            MAVT_cbox.Location = new System.Drawing.Point(361, 56);
            MAVT_cbox.Name = "MAVT_cbox";
            MAVT_cbox.Size = new System.Drawing.Size(73, 17);
            MAVT_cbox.TabIndex = 37;
            MAVT_cbox.Text = "VirusTotal";
            MAVT_cbox.UseVisualStyleBackColor = true;
            MAVT_cbox.CheckedChanged += new System.EventHandler(this.MAVT_cbox_CheckedChanged);
            // 
            // MACI_cbox
            // 
            MACI_cbox.AutoSize = true;
            MACI_cbox.BackColor = System.Drawing.Color.Transparent;
            MACI_cbox.Location = new System.Drawing.Point(361, 78);
            MACI_cbox.Name = "MACI_cbox";
            MACI_cbox.Size = new System.Drawing.Size(63, 17);
            MACI_cbox.TabIndex = 38;
            MACI_cbox.Text = "Valkyrie";
            MACI_cbox.UseVisualStyleBackColor = true;
            MACI_cbox.CheckedChanged += new System.EventHandler(this.MACI_cbox_CheckedChanged);
            // 
            // Language_cbox
            // 
            Language_cbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Language_cbox.FormattingEnabled = true;
            Language_cbox.Items.AddRange(new object[] { "English", "Estonian", "Dutch", "Hungarian", "German", "Swedish" });
            Language_cbox.Location = new System.Drawing.Point(22, 227);
            Language_cbox.Name = "Language_cbox";
            Language_cbox.Size = new System.Drawing.Size(121, 21);
            Language_cbox.TabIndex = 20;
            Language_cbox.SelectedIndexChanged += new System.EventHandler(this.Language_cbox_SelectedIndexChanged);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,  ((byte)(186)));
            label10.Location = new System.Drawing.Point(19, 197);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(55, 13);
            label10.TabIndex = 19;
            label10.Text = "Language";
            // 
            // InstallUpdatesCheckbox
            // 
            InstallUpdatesCheckbox.AutoSize = true;
            InstallUpdatesCheckbox.Location = new System.Drawing.Point(22, 124);
            InstallUpdatesCheckbox.Name = "InstallUpdatesCheckbox";
            InstallUpdatesCheckbox.Size = new System.Drawing.Size(94, 17);
            InstallUpdatesCheckbox.TabIndex = 17;
            InstallUpdatesCheckbox.Text = "Install updates";
            InstallUpdatesCheckbox.UseVisualStyleBackColor = true;
            InstallUpdatesCheckbox.CheckedChanged += new System.EventHandler(this.InstallUpdatesCheckbox_CheckedChanged);
            // 
            // CheckUpdatesCheckbox
            // 
            CheckUpdatesCheckbox.AutoSize = true;
            CheckUpdatesCheckbox.Location = new System.Drawing.Point(22, 102);
            CheckUpdatesCheckbox.Name = "CheckUpdatesCheckbox";
            CheckUpdatesCheckbox.Size = new System.Drawing.Size(98, 17);
            CheckUpdatesCheckbox.TabIndex = 16;
            CheckUpdatesCheckbox.Text = "Check updates";
            CheckUpdatesCheckbox.UseVisualStyleBackColor = true;
            CheckUpdatesCheckbox.CheckedChanged += new System.EventHandler(this.CheckUpdatesCheckbox_CheckedChanged);
            // 
            // MinimizeonStartupCheckbox
            // 
            MinimizeonStartupCheckbox.AutoSize = true;
            MinimizeonStartupCheckbox.Location = new System.Drawing.Point(22, 79);
            MinimizeonStartupCheckbox.Name = "MinimizeonStartupCheckbox";
            MinimizeonStartupCheckbox.Size = new System.Drawing.Size(123, 17);
            MinimizeonStartupCheckbox.TabIndex = 15;
            MinimizeonStartupCheckbox.Text = "Minimize on Start-Up";
            MinimizeonStartupCheckbox.UseVisualStyleBackColor = true;
            MinimizeonStartupCheckbox.CheckedChanged += new System.EventHandler(this.MinimizeonStartupCheckbox_CheckedChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,  ((byte)(186)));
            label9.Location = new System.Drawing.Point(477, 22);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(40, 13);
            label9.TabIndex = 14;
            label9.Text = "Events";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,  ((byte)(186)));
            label8.Location = new System.Drawing.Point(358, 22);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(45, 13);
            label8.TabIndex = 13;
            label8.Text = "Analysis";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,  ((byte)(186)));
            label7.Location = new System.Drawing.Point(198, 22);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(50, 13);
            label7.TabIndex = 12;
            label7.Text = "Checkup";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,  ((byte)(186)));
            label5.Location = new System.Drawing.Point(19, 22);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(44, 13);
            label5.TabIndex = 11;
            label5.Text = "General";
            // 
            // Apply_btn
            // 
            Apply_btn.Enabled = false;
            Apply_btn.Location = new System.Drawing.Point(817, 267);
            Apply_btn.Name = "Apply_btn";
            Apply_btn.Size = new System.Drawing.Size(75, 23);
            Apply_btn.TabIndex = 133;
            Apply_btn.Text = "Apply";
            Apply_btn.UseVisualStyleBackColor = true;
            Apply_btn.Visible = false;
            Apply_btn.Click += new System.EventHandler(this.Apply_btn_Click);
            // 
            // Defaults_btn
            // 
            Defaults_btn.Enabled = false;
            Defaults_btn.Location = new System.Drawing.Point(832, 294);
            Defaults_btn.Name = "Defaults_btn";
            Defaults_btn.Size = new System.Drawing.Size(75, 23);
            Defaults_btn.TabIndex = 134;
            Defaults_btn.Text = "Defaults";
            Defaults_btn.UseVisualStyleBackColor = true;
            Defaults_btn.Visible = false;
            Defaults_btn.Click += new System.EventHandler(this.Defaults_btn_Click);
            // 
            // Cancel_lnk
            // 
            Cancel_lnk.AutoSize = true;
            Cancel_lnk.BackColor = System.Drawing.Color.Transparent;
            Cancel_lnk.Location = new System.Drawing.Point(706, 429);
            Cancel_lnk.Name = "Cancel_lnk";
            Cancel_lnk.Size = new System.Drawing.Size(40, 13);
            Cancel_lnk.TabIndex = 135;
            Cancel_lnk.TabStop = true;
            Cancel_lnk.Text = "Cancel";
            Cancel_lnk.Visible = false;
            Cancel_lnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Cancel_lnk_LinkClicked);
            // 
            // Clearlog_btn
            // 
            Clearlog_btn.Location = new System.Drawing.Point(816, 238);
            Clearlog_btn.Name = "Clearlog_btn";
            Clearlog_btn.Size = new System.Drawing.Size(75, 23);
            Clearlog_btn.TabIndex = 136;
            Clearlog_btn.Text = "Clear log";
            Clearlog_btn.UseVisualStyleBackColor = true;
            Clearlog_btn.Visible = false;
            Clearlog_btn.Click += new System.EventHandler(this.Clearlog_btn_Click);
            // 
            // PEFile
            // 
            PEFile.Location = new System.Drawing.Point(822, 147);
            PEFile.Name = "PEFile";
            PEFile.Size = new System.Drawing.Size(36, 20);
            PEFile.TabIndex = 138;
            PEFile.Text = resources.GetString("PEFile.Text");
            PEFile.Visible = false;
            // 
            // PE64File
            // 
            PE64File.Location = new System.Drawing.Point(864, 147);
            PE64File.Name = "PE64File";
            PE64File.Size = new System.Drawing.Size(33, 20);
            PE64File.TabIndex = 139;
            PE64File.Text = resources.GetString("PE64File.Text");
            PE64File.Visible = false;
            // 
            // Checkupmode_txt
            // 
            Checkupmode_txt.Location = new System.Drawing.Point(841, 351);
            Checkupmode_txt.Name = "Checkupmode_txt";
            Checkupmode_txt.Size = new System.Drawing.Size(56, 20);
            Checkupmode_txt.TabIndex = 140;
            Checkupmode_txt.Text = "Crystal X start in Checkup mode";
            Checkupmode_txt.Visible = false;
            // 
            // Installmode_txt
            // 
            Installmode_txt.Location = new System.Drawing.Point(779, 351);
            Installmode_txt.Name = "Installmode_txt";
            Installmode_txt.Size = new System.Drawing.Size(56, 20);
            Installmode_txt.TabIndex = 141;
            Installmode_txt.Text = "Crystal X install updates and needs admin rights";
            Installmode_txt.Visible = false;
            // 
            // CheckpAdminRights_txt
            // 
            CheckpAdminRights_txt.Location = new System.Drawing.Point(717, 351);
            CheckpAdminRights_txt.Name = "CheckpAdminRights_txt";
            CheckpAdminRights_txt.Size = new System.Drawing.Size(56, 20);
            CheckpAdminRights_txt.TabIndex = 142;
            CheckpAdminRights_txt.Text = "Crystal X needs admin rights to start Checkup";
            CheckpAdminRights_txt.Visible = false;
            // 
            // webBrowser2
            // 
            webBrowser2.Location = new System.Drawing.Point(713, 323);
            webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser2.Name = "webBrowser2";
            webBrowser2.Size = new System.Drawing.Size(41, 22);
            webBrowser2.TabIndex = 143;
            webBrowser2.Visible = false;
            webBrowser2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser2_DocumentCompleted);
            // 
            // FIMalware
            // 
            FIMalware.Location = new System.Drawing.Point(736, 173);
            FIMalware.Name = "FIMalware";
            FIMalware.Size = new System.Drawing.Size(37, 20);
            FIMalware.TabIndex = 144;
            FIMalware.Text = "<td class=\"typem\"><strong>The file is</strong> <span class=\"malware\">";
            FIMalware.Visible = false;
            // 
            // FISafe
            // 
            FISafe.Location = new System.Drawing.Point(779, 173);
            FISafe.Name = "FISafe";
            FISafe.Size = new System.Drawing.Size(37, 20);
            FISafe.TabIndex = 145;
            FISafe.Text = "<td class=\"types\"><strong>The file is</strong> <span class=\"safe\">";
            FISafe.Visible = false;
            // 
            // FIUnknown
            // 
            FIUnknown.Location = new System.Drawing.Point(822, 173);
            FIUnknown.Name = "FIUnknown";
            FIUnknown.Size = new System.Drawing.Size(36, 20);
            FIUnknown.TabIndex = 146;
            FIUnknown.Text = "File Error";
            FIUnknown.Visible = false;
            // 
            // Skip_lnk
            // 
            Skip_lnk.AutoSize = true;
            Skip_lnk.BackColor = System.Drawing.Color.Transparent;
            Skip_lnk.Location = new System.Drawing.Point(752, 429);
            Skip_lnk.Name = "Skip_lnk";
            Skip_lnk.Size = new System.Drawing.Size(28, 13);
            Skip_lnk.TabIndex = 147;
            Skip_lnk.TabStop = true;
            Skip_lnk.Text = "Skip";
            Skip_lnk.Visible = false;
            Skip_lnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Skip_lnk_LinkClicked);
            // 
            // webBrowser3
            // 
            webBrowser3.Location = new System.Drawing.Point(760, 323);
            webBrowser3.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser3.Name = "webBrowser3";
            webBrowser3.Size = new System.Drawing.Size(38, 22);
            webBrowser3.TabIndex = 148;
            webBrowser3.Visible = false;
            webBrowser3.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser3_DocumentCompleted);
            // 
            // timer4
            // 
            timer4.Interval = 6000;
            timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // Unknown
            // 
            Unknown.Location = new System.Drawing.Point(864, 173);
            Unknown.Name = "Unknown";
            Unknown.Size = new System.Drawing.Size(33, 20);
            Unknown.TabIndex = 149;
            Unknown.Text = "<strong>Final Result: </strong><span id=\"finalresult0\">\r\n                                    <span id=\"ctl00_ContentPlaceHolder1_lblFinalResult\">Unknown</span>\r\n                                </span>";
            Unknown.Visible = false;
            // 
            // UnknownFile
            // 
            UnknownFile.Location = new System.Drawing.Point(804, 325);
            UnknownFile.Name = "UnknownFile";
            UnknownFile.Size = new System.Drawing.Size(33, 20);
            UnknownFile.TabIndex = 150;
            UnknownFile.Text = "<strong>Final Result: </strong><span id=\"finalresult0\">\r\n                                    <span id=\"ctl00_ContentPlaceHolder1_lblFinalResult\"></span>\r\n                                </span>";
            UnknownFile.Visible = false;
            // 
            // Dropzonepath
            // 
            Dropzonepath.AutoSize = true;
            Dropzonepath.BackColor = System.Drawing.Color.Transparent;
            Dropzonepath.Location = new System.Drawing.Point(796, 413);
            Dropzonepath.Name = "Dropzonepath";
            Dropzonepath.Size = new System.Drawing.Size(82, 13);
            Dropzonepath.TabIndex = 151;
            Dropzonepath.Text = "Drop Zone path";
            Dropzonepath.Visible = false;
            // 
            // Downloadspath
            // 
            Downloadspath.AutoSize = true;
            Downloadspath.BackColor = System.Drawing.Color.Transparent;
            Downloadspath.Location = new System.Drawing.Point(796, 429);
            Downloadspath.Name = "Downloadspath";
            Downloadspath.Size = new System.Drawing.Size(60, 13);
            Downloadspath.TabIndex = 152;
            Downloadspath.Text = "Downloads";
            Downloadspath.Visible = false;
            // 
            // DropZoneMonitor
            // 
            DropZoneMonitor.EnableRaisingEvents = true;
            DropZoneMonitor.IncludeSubdirectories = true;
            DropZoneMonitor.Path = "C:\\";
            DropZoneMonitor.SynchronizingObject = this;
            DropZoneMonitor.Changed += new System.IO.FileSystemEventHandler(this.DropZoneMonitor_Changed);
            DropZoneMonitor.Created += new System.IO.FileSystemEventHandler(this.DropZoneMonitor_Created);
            // 
            // DownloadsMonitor
            // 
            DownloadsMonitor.EnableRaisingEvents = true;
            DownloadsMonitor.IncludeSubdirectories = true;
            DownloadsMonitor.Path = "C:\\";
            DownloadsMonitor.SynchronizingObject = this;
            DownloadsMonitor.Changed += new System.IO.FileSystemEventHandler(this.DownloadsIntegration_Changed);
            DownloadsMonitor.Created += new System.IO.FileSystemEventHandler(this.DownloadsIntegration_Created);
            // 
            // SettingsInformation
            // 
            SettingsInformation.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // timer5
            // 
            timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.Location = new System.Drawing.Point(838, 397);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(41, 13);
            label11.TabIndex = 154;
            label11.Text = "label11";
            label11.Visible = false;
            // 
            // AnalysisMenu
            // 
            AnalysisMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { AnalysisRemove, AnalysisFileManager, AnalysisOpenFileLocation, menuItem4, AnalysisClear });
            // 
            // AnalysisRemove
            // 
            AnalysisRemove.Index = 0;
            AnalysisRemove.Text = "Remove from Analysis";
            AnalysisRemove.Click += new System.EventHandler(this.AnalysisRemove_Click);
            // 
            // AnalysisFileManager
            // 
            AnalysisFileManager.Index = 1;
            AnalysisFileManager.Text = "Add to File Manager";
            AnalysisFileManager.Click += new System.EventHandler(this.AnalysisFileManager_Click);
            // 
            // AnalysisOpenFileLocation
            // 
            AnalysisOpenFileLocation.Index = 2;
            AnalysisOpenFileLocation.Text = "Open File Location";
            AnalysisOpenFileLocation.Click += new System.EventHandler(this.AnalysisOpenFileLocation_Click);
            // 
            // menuItem4
            // 
            menuItem4.Index = 3;
            menuItem4.Text = "-";
            // 
            // AnalysisClear
            // 
            AnalysisClear.Index = 4;
            AnalysisClear.Text = "Clear Analysis";
            AnalysisClear.Click += new System.EventHandler(this.AnalysisClear_Click);
            // 
            // Translation
            // 
            Translation.FormattingEnabled = true;
            Translation.Location = new System.Drawing.Point(841, 328);
            Translation.Name = "Translation";
            Translation.Size = new System.Drawing.Size(56, 17);
            Translation.TabIndex = 155;
            Translation.Visible = false;
            // 
            // backgroundWorker1
            // 
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = (System.Drawing.Image)Properties.Resources.CrystalCheckupGUI;
            ClientSize = new System.Drawing.Size(618, 499);
            Controls.Add(Translation);
            Controls.Add(label11);
            Controls.Add(Downloadspath);
            Controls.Add(Dropzonepath);
            Controls.Add(UnknownFile);
            Controls.Add(Unknown);
            Controls.Add(webBrowser3);
            Controls.Add(Skip_lnk);
            Controls.Add(FIUnknown);
            Controls.Add(FISafe);
            Controls.Add(FIMalware);
            Controls.Add(webBrowser2);
            Controls.Add(CheckpAdminRights_txt);
            Controls.Add(Installmode_txt);
            Controls.Add(Checkupmode_txt);
            Controls.Add(PE64File);
            Controls.Add(PEFile);
            Controls.Add(Clearlog_btn);
            Controls.Add(Cancel_lnk);
            Controls.Add(Defaults_btn);
            Controls.Add(Apply_btn);
            Controls.Add(SettingsPanel);
            Controls.Add(Savelog_btn);
            Controls.Add(FileManager);
            Controls.Add(label3);
            Controls.Add(label6);
            Controls.Add(label1);
            Controls.Add(Details_lnk);
            Controls.Add(Result_lbl);
            Controls.Add(About);
            Controls.Add(textBox1);
            Controls.Add(textBox2);
            Controls.Add(Normal);
            Controls.Add(Malware);
            Controls.Add(listBox2);
            Controls.Add(listBox3);
            Controls.Add(listBox1);
            Controls.Add(webBrowser1);
            Controls.Add(XServices_cmb);
            Controls.Add(XAnalyze_btn);
            Controls.Add(XRemove_btn);
            Controls.Add(XAddFile_btn);
            Controls.Add(Main_btn);
            Controls.Add(CheckupIgnore_btn);
            Controls.Add(CheckupRemove_btn);
            Controls.Add(OSInfo);
            Controls.Add(SettingsBox);
            Controls.Add(Pause_btn);
            Controls.Add(StPa_I);
            Controls.Add(Stop_btn);
            Controls.Add(FileManager_btn);
            Controls.Add(Events_btn);
            Controls.Add(label4);
            Controls.Add(label2);
            Controls.Add(CheckupAllFiles2);
            Controls.Add(CrystalX_lbl);
            Controls.Add(CheckupAllFiles);
            Controls.Add(EngineStatus_lbl);
            Controls.Add(progressBar1);
            Controls.Add(listView1);
            Controls.Add(LicenseInformation);
            Controls.Add(AboutInformation);
            Controls.Add(Settings_btn);
            Controls.Add(Checkup_btn);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Crystal X | 1.0.0.20";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(LicenseInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AboutInformation)).EndInit();
            SettingsPanel.ResumeLayout(false);
            SettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(DropZoneMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DownloadsMonitor)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Timers, the tray icon and the tooltip are constructed with this container, so they join
        /// it and are disposed along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Checkup_btn;
        private System.Windows.Forms.Button Settings_btn;
        private System.Windows.Forms.PictureBox LicenseInformation;
        private System.Windows.Forms.PictureBox AboutInformation;
        /// <summary>
        /// Its three columns of 374, 97 and 116 pixels total 587, which leaves 7 pixels of the
        /// list's 594-pixel width.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label EngineStatus_lbl;
        private System.Windows.Forms.ListBox CheckupAllFiles;
        private System.Windows.Forms.Label CrystalX_lbl;
        /// <summary>
        /// Its interval is 1 ms, and like every timer here it is not enabled at creation, so ticks
        /// begin only when Enabled is set or Start is called. A WinForms timer cannot truly fire
        /// each millisecond, so ticks arrive only as fast as the message loop and the system timer
        /// resolution allow.
        /// </summary>
        private System.Windows.Forms.Timer Checkup;
        private System.Windows.Forms.ListBox CheckupAllFiles2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button Events_btn;
        private System.Windows.Forms.Button FileManager_btn;
        private System.Windows.Forms.LinkLabel Stop_btn;
        private System.Windows.Forms.Label StPa_I;
        private System.Windows.Forms.LinkLabel Pause_btn;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        /// <summary>
        /// Hidden list prefilled with twenty entries of the form "Setting: value", such as "Quick
        /// Mode: No", each pairing a setting label with a starting value.
        /// </summary>
        private System.Windows.Forms.ListBox SettingsBox;
        private System.Windows.Forms.Label OSInfo;
        private System.Windows.Forms.Button CheckupRemove_btn;
        private System.Windows.Forms.Button CheckupIgnore_btn;
        private System.Windows.Forms.Button Main_btn;
        private System.Windows.Forms.Button XAddFile_btn;
        private System.Windows.Forms.Button XRemove_btn;
        private System.Windows.Forms.Button XAnalyze_btn;
        private System.Windows.Forms.ComboBox XServices_cmb;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox About;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox Normal;
        private System.Windows.Forms.TextBox Malware;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel Details_lnk;
        private System.Windows.Forms.Label Result_lbl;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Once started it ticks every 90000 ms, that is every 90 seconds.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ListView FileManager;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>
        /// Built with seven items, and the sixth, Allservices, is hidden. This method assigns
        /// neither this menu nor the other two context menus to any control's ContextMenu property.
        /// </summary>
        private System.Windows.Forms.ContextMenu AnalyseWithMenu;
        private System.Windows.Forms.MenuItem VirusTotal;
        private System.Windows.Forms.MenuItem CIMA;
        private System.Windows.Forms.MenuItem CAMAS;
        private System.Windows.Forms.MenuItem Intelligence;
        private System.Windows.Forms.MenuItem Fileintelligence;
        private System.Windows.Forms.MenuItem Allservices;
        private System.Windows.Forms.MenuItem Automaticanalyze;
        private System.Windows.Forms.ContextMenu SysTrayMenu;
        private System.Windows.Forms.MenuItem Open;
        private System.Windows.Forms.MenuItem Website;
        private System.Windows.Forms.MenuItem Updates;
        private System.Windows.Forms.MenuItem Exit;
        private System.Windows.Forms.Button Savelog_btn;
        private System.Windows.Forms.Panel SettingsPanel;
        private System.Windows.Forms.CheckBox DailyCheckupCheckbox;
        private System.Windows.Forms.CheckBox StartwithWindowsChekbox;
        private System.Windows.Forms.CheckBox QuickModeCheckbox;
        private System.Windows.Forms.CheckBox DownloadsCheckbox;
        private System.Windows.Forms.CheckBox DropZoneCheckbox;
        private System.Windows.Forms.CheckBox ReportUnknownCheckbox;
        private System.Windows.Forms.CheckBox ReportSuspiciousCheckbox;
        private System.Windows.Forms.CheckBox ReportSafeCheckbox;
        private System.Windows.Forms.CheckBox MAFI_cbox;
        private System.Windows.Forms.CheckBox AutomaticReanalyzeCheckbox;
        private System.Windows.Forms.CheckBox GeneralLogCheckbox;
        private System.Windows.Forms.CheckBox ManualCreateLogCheckbox;
        private System.Windows.Forms.CheckBox CheckupLogCheckbox;
        private System.Windows.Forms.CheckBox AdvancedCheckupCheckbox;
        private System.Windows.Forms.CheckBox ManualReanalyzeCheckbox;
        private System.Windows.Forms.CheckBox MANI_cbox;
        private System.Windows.Forms.CheckBox MACA_cbox;
        private System.Windows.Forms.CheckBox MAVT_cbox;
        private System.Windows.Forms.CheckBox MACI_cbox;
        private System.Windows.Forms.ComboBox Language_cbox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox InstallUpdatesCheckbox;
        private System.Windows.Forms.CheckBox CheckUpdatesCheckbox;
        private System.Windows.Forms.CheckBox MinimizeonStartupCheckbox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Apply and Defaults start both disabled and hidden.
        /// </summary>
        private System.Windows.Forms.Button Apply_btn;
        private System.Windows.Forms.Button Defaults_btn;
        private System.Windows.Forms.LinkLabel Cancel_lnk;
        private System.Windows.Forms.Button Clearlog_btn;
        private System.Windows.Forms.TextBox PEFile;
        private System.Windows.Forms.TextBox PE64File;
        private System.Windows.Forms.TextBox Checkupmode_txt;
        private System.Windows.Forms.TextBox Installmode_txt;
        private System.Windows.Forms.TextBox CheckpAdminRights_txt;
        private System.Windows.Forms.WebBrowser webBrowser2;
        /// <summary>
        /// These hidden text boxes hold HTML fragments, except FIUnknown, which holds the plain
        /// string "File Error".
        /// </summary>
        private System.Windows.Forms.TextBox FIMalware;
        private System.Windows.Forms.TextBox FISafe;
        private System.Windows.Forms.TextBox FIUnknown;
        private System.Windows.Forms.LinkLabel Skip_lnk;
        private System.Windows.Forms.WebBrowser webBrowser3;
        /// <summary>
        /// Once started it ticks every 6000 ms, that is every 6 seconds.
        /// </summary>
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.TextBox Unknown;
        private System.Windows.Forms.TextBox UnknownFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label Dropzonepath;
        private System.Windows.Forms.Label Downloadspath;
        private System.IO.FileSystemWatcher DropZoneMonitor;
        private System.IO.FileSystemWatcher DownloadsMonitor;
        private System.Windows.Forms.ToolTip SettingsInformation;
        /// <summary>
        /// No Interval is set here, so it keeps the WinForms default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenu AnalysisMenu;
        private System.Windows.Forms.MenuItem AnalysisRemove;
        private System.Windows.Forms.MenuItem AnalysisFileManager;
        private System.Windows.Forms.MenuItem AnalysisOpenFileLocation;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem AnalysisClear;
        private System.Windows.Forms.ListBox Translation;
        /// <summary>
        /// Progress reporting is switched on at creation, since without it a call to ReportProgress
        /// throws InvalidOperationException. DoWork runs on a pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised on the starting thread when that thread has a
        /// synchronization context, as the UI thread does.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
