/*
 * Checks executable files by handing each file's hash to online lookup services, and watches two
 * chosen folders for new files to check the same way. A checkup lists every .exe under a folder
 * into CheckupAllFiles and CheckupAllFiles2. The Checkup timer then moves one path per tick into
 * listBox1, which serves as the work queue. Checkupfilescheck either starts the next queued file
 * or, once listBox1 is empty, resets the screen and saves the settings. Throughout, label2 holds
 * the current hash, textBox1 names the service being read, and SettingsBox entries of the form
 * "Key: Yes/No" act as shared flags that are saved to Settings.txt. A background worker downloads
 * the update setup in 1 KB blocks and reports progress; on completion the program fetches the
 * updater, starts it and exits.
 */
#define TRACE
#define DEBUG

using System;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Crystal_X
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region Designer
        /// <summary>
        /// Like the other option checkboxes, this only marks the settings as changed by enabling
        /// Apply and Defaults; nothing is written until Apply.
        /// </summary>
        private void AutomaticReanalyzeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }


        // The checkup runs as at a start with "Start Checkup: Yes": Settings() lists the files and
        // takes the checkup layout.
        private void Checkup_btn_Click(object sender, EventArgs e)
        {
            // The message box is modal, so listing starts only after the user closes it.
            MessageBox.Show(Checkupmode_txt.Text, "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Swapping the entry, rather than only adding one, keeps a "No" entry from staying
            // beside the "Yes". Remove does nothing if the item is absent.
            SettingsBox.Items.Remove("Start Checkup: No");
            SettingsBox.Items.Add("Start Checkup: Yes");
            Settings();
        }
        // Queues the executable files under the folder, its subfolders included, for the Checkup
        // timer. A folder that is missing or unreadable adds nothing.
        private void ListFiles(string folder)
        {
            // These are switched on before the folder test, so even a missing folder starts the
            // Checkup timer. Its first tick then finds the list empty and goes straight to
            // Checkupfilescheck.
            Checkup.Enabled = true;
            Stop_btn.Visible = true;
            Pause_btn.Visible = true;
            StPa_I.Visible = true;
            if (!Directory.Exists(folder))
                return;
            // GetFiles reads only this level and recursion walks the subfolders. If a folder can't
            // be read, the catch ends only that folder's call; the caller's loop goes on with its
            // other subfolders. Paths already added from the failing folder stay in the lists.
            try
            {
                // Each path goes into both lists. CheckupAllFiles is drained one item per tick,
                // while CheckupAllFiles2 keeps the full count as the base for the "n / total" text
                // and the percentage.
                foreach (string file in Directory.GetFiles(folder, "*.exe"))
                {
                    CheckupAllFiles.Items.Add(file);
                    CheckupAllFiles2.Items.Add(file);
                }
                foreach (string subfolder in Directory.GetDirectories(folder))
                    ListFiles(subfolder);
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
        // Moves one listed file a tick into the queue, counting; the full queue goes to the checks.
        private void Checkup_Tick(object sender, EventArgs e)
        {
            // One path moves per tick. With 250 listed files, after 50 ticks the label reads "50 /
            // 250" and the bar shows 50*100/250 = 20. Multiplying before dividing keeps small
            // fractions from truncating to 0.
            if (CheckupAllFiles.Items.Count != 0)
            {
                listBox1.Items.Add(CheckupAllFiles.Items[0]);
                CheckupAllFiles.Items.RemoveAt(0);
                EngineStatus_lbl.Text = Translation.Items[5] + listBox1.Items.Count.ToString() + " / " + CheckupAllFiles2.Items.Count.ToString();
                progressBar1.Value = listBox1.Items.Count * 100 / CheckupAllFiles2.Items.Count;
            }
            else
            {
                // The timer is stopped before Checkupfilescheck runs, so a later tick can't
                // re-enter it while the lookups start.
                Checkup.Enabled = false;
                progressBar1.Value = 0;
                Checkupfilescheck();
            }
        }
        /// <summary>
        /// Stop empties both queues and blanks the first browser, then calls Checkupfilescheck.
        /// With listBox1 empty, that call takes the finishing branch, which restores the buttons,
        /// saves settings and re-enables the folder monitors. Only the first row carrying the
        /// pending text is found and removed.
        /// </summary>
        private void Stop_btn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Checkup.Enabled = false;
            timer2.Enabled = false;
            timer2.Interval = 10;
            webBrowser1.Navigate("about:blank");
            CheckupAllFiles.Items.Clear();
            listBox1.Items.Clear();
            var pending = listView1.FindItemWithText(Translation.Items[17].ToString());
            if (pending != null)
                listView1.Items.Remove(pending);
            Checkupfilescheck();
        }
        // Pause holds the listing or the lookups where they are; Continue goes on.
        private void Pause_btn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The button's own text records the state: Items[4] while running, Items[3] while
            // paused. Continue restarts listing if paths are still waiting; otherwise it restarts
            // timer2.
            if (Pause_btn.Text == Translation.Items[4].ToString())
            {
                Checkup.Enabled = false;
                timer2.Enabled = false;
                Pause_btn.Text = Translation.Items[3].ToString();
            }
            else
            {
                if (CheckupAllFiles.Items.Count != 0)
                    Checkup.Enabled = true;
                else
                    timer2.Enabled = true;
                Pause_btn.Text = Translation.Items[4].ToString();
            }
        }
        /// <summary>
        /// A row's text is the file's full path, set when the row was added, so File.Delete removes
        /// the file on disk. The delete runs before the row is removed, so a file that can't be
        /// deleted throws and keeps its row.
        /// </summary>
        private void CheckupRemove_btn_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                File.Delete(item.Text);
                listView1.Items.Remove(item);
            }
        }
        /// <summary>
        /// Drops rows from the result list only; the files stay on disk.
        /// </summary>
        private void CheckupIgnore_btn_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.SelectedItems)
                listView1.Items.Remove(item);
        }
        /// <summary>
        /// Called when listing ends, from Stop, and from CheckupNictaTech after it skips the
        /// program's own executable. A non-empty listBox1 means the next file is checked; an empty
        /// one ends the checkup.
        /// </summary>
        private void Checkupfilescheck()
        {
            if (listBox1.Items.Count != 0)
                CheckupNictaTech();
            else
            {
                timer2.Enabled = false;
                progressBar1.Style = ProgressBarStyle.Blocks;
                Checkup.Enabled = false;
                Main_btn.Enabled = true;
                CheckupRemove_btn.Enabled = true;
                CheckupIgnore_btn.Enabled = true;
                Stop_btn.Visible = false;
                Pause_btn.Visible = false;
                StPa_I.Visible = false;
                EngineStatus_lbl.Text = Translation.Items[5] + CheckupAllFiles2.Items.Count.ToString() + " / " + CheckupAllFiles2.Items.Count.ToString() + Translation.Items[6];
                progressBar1.Value = 0;
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[7].ToString(), ToolTipIcon.Info);
                var copy = new ArrayList(SettingsBox.Items); //To avoid InvalidOperationException
                // Every "Start Checkup: Yes" copy is removed and one "No" is added, so the next
                // start doesn't run a checkup again unless Checkup_btn sets the flag.
                foreach (var item in copy)
                    if (item.Equals("Start Checkup: Yes"))
                        SettingsBox.Items.Remove(item);
                SettingsBox.Items.Add("Start Checkup: No");
                // The whole file is rewritten from SettingsBox, with a comma after each entry:
                // entries "A: Yes" and "B: No" give "A: Yes,B: No,". StreamWriter creates or
                // overwrites the file, and throws if the Crystal X folder under AppData doesn't
                // exist.
                string theFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Settings.txt";                
                TextWriter theFile = new StreamWriter(theFilePath);
                var theWriteString = "";
                foreach (var bai in SettingsBox.Items)              
                    theWriteString += bai.ToString() + ',';
                theFile.Write(theWriteString);
                theFile.Close(); theFile.Dispose();
                // Clearing CheckupAllFiles2 resets the total that the next checkup's counts and
                // percentage are based on.
                CheckupAllFiles.Items.Clear(); CheckupAllFiles2.Items.Clear(); FlushMemory();                   
                if (SettingsBox.Items.Contains("Checkup Create log: Yes"))
                    listBox2.Items.Add(Translation.Items[91].ToString() + DateTime.Now);
                // Settings() leaves the folder monitors off while a checkup runs.
                DropZoneMonitor.EnableRaisingEvents = DropZoneCheckbox.Checked;
                DownloadsMonitor.EnableRaisingEvents = DownloadsCheckbox.Checked;
                // Resetting the text makes the next run's Pause button start in the running state.
                Pause_btn.Text = Translation.Items[4].ToString();
                return;
            }
        }
        /// <summary>
        /// Selecting index 0 makes listBox1.Text the head path of the queue. Any path ending in
        /// "Crystal X.exe", in any folder, is removed and skipped; the recursion through
        /// Checkupfilescheck repeats until a different file or an empty queue is reached. Other
        /// files keep their place at the head of listBox1 here.
        /// </summary>
        private void CheckupNictaTech()
        {
            // Clears the service name left from the previous file.
            textBox1.Text = "";
            listBox1.SetSelected(0, true);

            // EndsWith(string) compares case-sensitively, so the program's own executable is
            // skipped only when its name matches this exact casing.
            if (listBox1.Text.EndsWith("Crystal X.exe"))
            {
                listBox1.Items.Remove(listBox1.Text);
                Checkupfilescheck();
            }
            else
            {
                EngineStatus_lbl.Text = Translation.Items[75] + listBox1.Items.Count.ToString() + Translation.Items[76] + Path.GetFileName(listBox1.Text);
                // The lookups read the hash from label2, so it must be set before ConnectNictaTech
                // runs.
                label2.Text = GetMd5HashFromFile(listBox1.Text);
                ConnectNictaTech();
                // The row holds the path, Items[8] and the pending text. Stop and Cancel later
                // find the row by that pending text with FindItemWithText.
                ListViewItem Analysis = new ListViewItem();
                Analysis.Text = listBox1.Text;
                Analysis.SubItems.Add(Translation.Items[8].ToString());
                Analysis.SubItems.Add(Translation.Items[17].ToString()); //Detection...
                listView1.Items.Add(Analysis); return;
            }
        }

        private void ReportSafeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }

        private void ReportSuspiciousCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }

        private void ReportUnknownCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }

        /// <summary>
        /// Setting Checked inside its own handler raises the handler again only when the value
        /// changes. Checking with the placeholder path opens the chooser. OK saves the folder, and
        /// Checked stays true, so there is no second call. Cancel sets Checked to false, which
        /// re-enters through the else branch and writes the placeholder again. If a folder is
        /// already shown, checking only enables Apply. Unchecking restores the placeholder, so the
        /// next check asks for a folder again.
        /// </summary>
        private void DropZoneCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            string theFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Drop Zone.txt";
            if (DropZoneCheckbox.Checked == true)
            {
                if (Dropzonepath.Text == "Drop Zone path")
                {
                    folderBrowserDialog1.Description = "Drop Zone setup: Specify folder for Drop Zone";
                    DialogResult result = folderBrowserDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        Dropzonepath.Text = folderBrowserDialog1.SelectedPath;
                        // Drop Zone.txt holds a single line: the chosen folder or the placeholder.
                        using (TextWriter theFile = new StreamWriter(theFilePath))
                            theFile.WriteLine(Dropzonepath.Text);
                        DropZoneCheckbox.Checked = true;
                    }
                    else
                    {
                        Dropzonepath.Text = "Drop Zone path";
                        DropZoneCheckbox.Checked = false;
                        using (TextWriter theFile = new StreamWriter(theFilePath))
                            theFile.WriteLine(Dropzonepath.Text);
                    }
                }
            }
            else
            {
                Dropzonepath.Text = "Drop Zone path";
                DropZoneCheckbox.Checked = false;
                using (TextWriter theFile = new StreamWriter(theFilePath))
                    theFile.WriteLine(Dropzonepath.Text);
            }
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }

        /// <summary>
        /// Follows the same pattern as the Drop Zone handler, with "Downloads" as the placeholder
        /// text and Downloads Integration.txt as the file.
        /// </summary>
        private void DownloadsCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            string theFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Crystal X\\Downloads Integration.txt";
            if (DownloadsCheckbox.Checked == true)
            {
                if (Downloadspath.Text == "Downloads")
                {
                    folderBrowserDialog1.Description = "Downloads Integration setup: Specify folder for Downloads Integration";
                    DialogResult result = folderBrowserDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        Downloadspath.Text = folderBrowserDialog1.SelectedPath;
                        using (TextWriter theFile = new StreamWriter(theFilePath))
                            theFile.WriteLine(Downloadspath.Text);
                        DownloadsCheckbox.Checked = true;
                    }
                    else
                    {
                        Downloadspath.Text = "Downloads";
                        DownloadsCheckbox.Checked = false;
                        using (TextWriter theFile = new StreamWriter(theFilePath))
                            theFile.WriteLine(Downloadspath.Text);
                    }
                }
            }
            else
            {
                Downloadspath.Text = "Downloads";
                DownloadsCheckbox.Checked = false;
                using (TextWriter theFile = new StreamWriter(theFilePath))
                    theFile.WriteLine(Downloadspath.Text);
            }
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        /// <summary>
        /// Every "No" entry for the folder flag is dropped and "Yes" is added. timer5 starts a new
        /// folder file only while the flag reads No, so the watched folders' files are checked one
        /// at a time. The added row uses the same pending text that Cancel looks for.
        /// </summary>
        private void DropZoneDownloadsVirusTotal()
        {
            var copy = new ArrayList(SettingsBox.Items); //To avoid InvalidOperationException
            foreach (var item in copy)
                if (item.Equals("Drop Zone-Downloads Detected: No"))
                    SettingsBox.Items.Remove(item);
            SettingsBox.Items.Add("Drop Zone-Downloads Detected: Yes");
            // label2 holds the SHA-256 set by DropZoneDownloadsFileCheck. When the page finishes
            // loading, DocumentCompleted turns on timer4.
            webBrowser3.Navigate("https://www.virustotal.com/file/" + label2.Text + "/analysis/");
            textBox1.Text = "VirusTotal";
            progressBar1.Value = 15;
            listBox2.Items.Add(Translation.Items[21].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
            Cancel_lnk.Visible = true;
            ListViewItem Analysis = new ListViewItem();
            Analysis.Text = listBox1.Text;
            Analysis.SubItems.Add("VirusTotal");
            Analysis.SubItems.Add(Translation.Items[17].ToString()); //Detection...
            listView1.Items.Add(Analysis);
        }
        /// <summary>
        /// Checks the head of listBox1. When the queue is empty, it turns timer5 back on, so the
        /// timer keeps polling for new files.
        /// </summary>
        private void DropZoneDownloadsFileCheck()
        {
            if (listBox1.Items.Count != 0)
            {
                listBox1.SetSelected(0, true);
                label2.Text = GetSHA256HashFromFile(listBox1.Text);
                DropZoneDownloadsVirusTotal();
            }
            else
                timer5.Enabled = true;
        }
        // The hash lookups read by timer4_Tick: webBrowser3 loads the service's page for the hash
        // in label2, and textBox1 names the service until the page is read.
        private void NoUploadVirusTotal()
        {
            webBrowser3.Navigate("https://www.virustotal.com/file/" + label2.Text + "/analysis/");
            textBox1.Text = "VirusTotal";
            progressBar1.Value = 15;
            listBox2.Items.Add(Translation.Items[21].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
        }
        private void NoUploadValkyrie()
        {
            // The same shape as the other lookups: label2 is put into the page address as it
            // stands, and progress is set to 15 to mark that the lookup has started.
            webBrowser3.Navigate("http://v.comodo.com/Result.html?sha1=" + label2.Text);
            textBox1.Text = "Valkyrie";
            progressBar1.Value = 15;
            listBox2.Items.Add(Translation.Items[22].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
        }
        private void NoUploadCAMAS()
        {
            webBrowser3.Navigate("http://camas.comodo.com/cgi-bin/submit?file=" + label2.Text + "&iframe=");
            textBox1.Text = "CAMAS";
            progressBar1.Value = 15;
            listBox2.Items.Add(Translation.Items[24].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
        }
        /// <summary>
        /// Enabling a timer that is already running changes nothing, so repeated completion events
        /// for one page don't add extra ticks.
        /// </summary>
        private void webBrowser3_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            timer4.Enabled = true;
        }
        // Types the queued file into the chooser the page's file field opened, once the chooser
        // has the keyboard.
        private void timer1_Tick(object sender, EventArgs e)
        {
            // While this form is still active, the file chooser hasn't taken focus yet, so the
            // tick returns and tries again on the next interval.
            if (Form.ActiveForm == this)
                return;
            // The timer is turned off first so the path is typed only once. SendWait waits for the
            // typed keys to be processed before ENTER confirms the chooser.
            timer1.Enabled = false;
            SendKeys.SendWait(listBox1.Text);
            SendKeys.Send("{ENTER}");
        }
        /// <summary>
        /// Cancel stops every lookup timer and blanks all three browsers. Unlike Stop, it keeps the
        /// pending row and marks it with Items[71]. It also clears the queue, resets the hash text,
        /// drops the "All services: Yes" flag and re-enables the service buttons.
        /// </summary>
        private void Cancel_lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer2.Interval = 10;
            timer3.Enabled = false;
            timer4.Enabled = false;
            webBrowser1.Navigate("about:blank");
            webBrowser2.Navigate("about:blank");
            webBrowser3.Navigate("about:blank");
            listBox2.Items.Add(Translation.Items[71].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
            EngineStatus_lbl.Text = Translation.Items[2].ToString();
            var copy = new ArrayList(SettingsBox.Items); //To avoid InvalidOperationException
            foreach (var item in copy)
                if (item.Equals("All services: Yes"))
                    SettingsBox.Items.Remove(item);
            var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
            if (i1 != null)
                i1.SubItems[2].Text = Translation.Items[71].ToString();
            listBox1.Items.Clear();
            label2.Text = "Hash";
            listBox3.Items.Clear();
            Intelligence.Enabled = true;
            CIMA.Enabled = true;
            CAMAS.Enabled = true;
            VirusTotal.Enabled = true;
            Allservices.Enabled = true;
            XAnalyze_btn.Enabled = true;
            progressBar1.Value = 0;
            Cancel_lnk.Visible = false;
            Skip_lnk.Visible = false;
            StPa_I.Visible = false;
            Details_lnk.Visible = true;
        }
        /// <summary>
        /// All four folder handlers use the same test. The file's folder must occur as a substring
        /// of the path text, the name must end in .exe, .zip, .dll or .msi (case-sensitive), and
        /// the path must not already be queued. With a path of C:\Drop, the file C:\Drop\a.exe is
        /// queued, but C:\Drop\x\a.exe is not, because "C:\Drop\x" is not contained in "C:\Drop".
        /// </summary>
        private void DropZoneMonitor_Created(object sender, FileSystemEventArgs e)
        {
            string thepath = Path.GetDirectoryName(e.FullPath);
            if (Dropzonepath.Text.Contains(thepath) == true && (e.FullPath.EndsWith(".exe") || e.FullPath.EndsWith(".zip") || e.FullPath.EndsWith(".dll") || e.FullPath.EndsWith(".msi")) == true && !listBox1.Items.Contains(e.FullPath))
            {
                listBox1.Items.Add(e.FullPath);
                timer5.Enabled = true;
            }
        }

        private void DropZoneMonitor_Changed(object sender, FileSystemEventArgs e)
        {
            string thepath = Path.GetDirectoryName(e.FullPath);
            // A new file usually raises both Created and Changed. The Contains test on listBox1
            // keeps it from being queued twice.
            if (Dropzonepath.Text.Contains(thepath) == true && (e.FullPath.EndsWith(".exe") || e.FullPath.EndsWith(".zip") || e.FullPath.EndsWith(".dll") || e.FullPath.EndsWith(".msi")) == true && !listBox1.Items.Contains(e.FullPath))

            {
                listBox1.Items.Add(e.FullPath);
                timer5.Enabled = true;
            }
        }
        private void DownloadsIntegration_Changed(object sender, FileSystemEventArgs e)
        {
            string thepath = Path.GetDirectoryName(e.FullPath);
            if (Downloadspath.Text.Contains(thepath) == true && (e.FullPath.EndsWith(".exe") || e.FullPath.EndsWith(".zip") || e.FullPath.EndsWith(".dll") || e.FullPath.EndsWith(".msi")) == true && !listBox1.Items.Contains(e.FullPath))
            {
                listBox1.Items.Add(e.FullPath);
                timer5.Enabled = true;
            }
        }
        private void DownloadsIntegration_Created(object sender, FileSystemEventArgs e)
        {
            string thepath = Path.GetDirectoryName(e.FullPath);
            if (Downloadspath.Text.Contains(thepath) == true && (e.FullPath.EndsWith(".exe") || e.FullPath.EndsWith(".zip") || e.FullPath.EndsWith(".dll") || e.FullPath.EndsWith(".msi")) == true && !listBox1.Items.Contains(e.FullPath))

            {
                listBox1.Items.Add(e.FullPath);
                timer5.Enabled = true;
            }
        }
        /// <summary>
        /// Waits until no folder file is being looked up. It then turns itself off so only one
        /// check starts per free slot.
        /// </summary>
        private void timer5_Tick(object sender, System.EventArgs e)
        {
            if (SettingsBox.Items.Contains("Drop Zone-Downloads Detected: No"))
            {
                timer5.Enabled = false;
                DropZoneDownloadsFileCheck();
            }
        }

        /// <summary>
        /// The menu opens only on a right click while at least one row is selected.
        /// </summary>
        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
                if (e.Button == MouseButtons.Right)
                {
                    //Display menu options at the mouse location
                    AnalysisMenu.Show(listView1, new Point(e.X, e.Y));
                }
        }
        private void AnalysisRemove_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                listView1.Items.Remove(item);
            }
        }
        private void AnalysisFileManager_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                // A ListViewItem can belong to only one ListView, so a clone is added to
                // FileManager and the original stays in the result list.
                FileManager.Items.Add((ListViewItem)item.Clone());
            }
        }
        private void AnalysisClear_Click(object sender, System.EventArgs e)
        {
            listView1.Items.Clear();
        }
        private void AnalysisOpenFileLocation_Click(object sender, System.EventArgs e)
        {
            // Only the first selected row is used; its first column is the file path. Explorer's
            // "/select," argument opens the folder with that file highlighted.
            ListViewItem Selec = listView1.SelectedItems[0];
            string Path = Selec.SubItems[0].Text;
            if (File.Exists(Path))
            {
                Process.Start("explorer.exe", "/select, " + Path);
            }
        }
        private void QuickModeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void GeneralLogCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void ManualCreateLogCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void CheckupLogCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void AdvancedCheckupCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void ManualReanalyzeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void MANI_cbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void MACA_cbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void MAVT_cbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void MACI_cbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void InstallUpdatesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void CheckUpdatesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void MinimizeonStartupCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void Language_cbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        private void MAFI_cbox_CheckedChanged(object sender, EventArgs e)
        {
            // The service needs a setting at the user's side, so turning it on offers the tutorial
            // on the website.
            if (MAFI_cbox.Checked == true)
            {
                // Cancel in the message box leaves the option on but skips the tutorial page.
                if (MessageBox.Show(Translation.Items[111].ToString(), "Crystal X", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Website_Click(sender, e);
                }
            }
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }
        // Puts the options back to the first-run defaults of Form1_Load; Apply saves them.
        private void Defaults_btn_Click(object sender, EventArgs e)
        {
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
            // Unchecking these raises their handlers only if they were checked. That resets the
            // path text and rewrites the path files at once, before Apply is pressed.
            DropZoneCheckbox.Checked = false;
            DownloadsCheckbox.Checked = false;
            // Selects the entry only if the list holds that exact string.
            Language_cbox.SelectedItem = "English";
            Apply_btn.Enabled = true;
        }

        private void StartwithWindowsChekbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }

        private void DailyCheckupCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            Apply_btn.Enabled = true;
            Defaults_btn.Enabled = true;
        }

        //Download the new Setup
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string urlAddress = "http://downloads.example/update";
            try
            {
                string LocalSaveFile;
                //get file name from url
                Uri url = new Uri(urlAddress);
                string fileName = Path.GetFileName(url.LocalPath);

                // The setup is saved next to the running program, overwriting any earlier copy.
                LocalSaveFile = Application.StartupPath + "\\Crystal X Update.exe";
                //Create http request and response object
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // This first request is used only to read the size. The data itself comes from a
                // second connection opened by WebClient.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                //Total File Size, read before the response is closed (-1 when the server names none)
                Int64 iSize = response.ContentLength;
                response.Close();
                //Store how much count total download
                Int64 iRunningByteTotal = 0;

                //Use WebClient to download file
                WebClient client = new WebClient();
                //Open file stream to read file
                System.IO.Stream str = client.OpenRead(url);
                //Create a new file stream where we will be saving the data 
                FileStream fStream = new FileStream(LocalSaveFile, FileMode.Create, FileAccess.Write, FileShare.None);

                //Buffer size is 1kb
                int iByteSize = 0;
                byte[] byteBuffer = new byte[1024];

                //We will use blocks here instead of reading whole file into memory
                while ((iByteSize = str.Read(byteBuffer, 0, byteBuffer.Length)) > 0)
                {
                    //Write file content to file stream object
                    fStream.Write(byteBuffer, 0, iByteSize);
                    iRunningByteTotal += iByteSize;

                    //Store total bytes value into double data type
                    double dIndex = (double)(iRunningByteTotal);
                    double dTotal = (double)iSize;
                    // With 512000 bytes in total, after 256 blocks of 1024 bytes (262144 bytes)
                    // this gives 0.512, so 51 % is reported. When the size is -1 the quotient is
                    // negative, and the test below keeps it from being reported.
                    double dProgressPercentage = (dIndex / dTotal);
                    int iProgressPercentage = (int)(dProgressPercentage * 100);
                    if (iSize > 0)
                        backgroundWorker1.ReportProgress(iProgressPercentage);
                }
                //Close streams
                str.Close();
                fStream.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including in opening the streams or writing the file, ends the
                // download here.
                MessageBox.Show("Error: " + ex.Message);
                // The setup is missing or partial, so no updater is started with it.
                e.Cancel = true;
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // RunWorkerCompleted and ProgressChanged are raised on the thread that started the
            // worker, so the controls can be set directly when it was started from the form.
            progressBar1.Value = e.ProgressPercentage;
            EngineStatus_lbl.Text = Translation.Items[116].ToString() + e.ProgressPercentage + " %"; //Downloading: {Percentage} %
        }

        //Download and open the updater at the end of Download && close Crystal X 
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failed download returns here, so neither the updater download nor the exit
            // happens.
            if (e.Cancelled)
                return;
            WebClient client = new WebClient();
            // DownloadFile blocks until the updater is saved; if it throws, Process.Start and Exit
            // are not reached. The program exits only after the updater process has been started.
            client.DownloadFile("http://downloads.example/updater", Application.StartupPath + "\\Updater.exe");
            Process.Start(Path.Combine(Application.StartupPath, "Updater.exe"));
            System.GC.Collect();
            Application.Exit();
        }
        #endregion

        #region Driver
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
