/*
 * Handles the main window's service, tray and navigation events for a tool that checks files
 * against online services. Each service handler takes the first item selected in the File Manager
 * list and copies its path into listBox1. It then disables the service commands and either calls
 * an upload routine or hashes the file and calls a no-upload routine. After that it switches to
 * the checkup list and adds a placeholder row for the file and service. The other handlers change
 * which panels and buttons are visible, since every view is a set of controls in one window, shown
 * while the others are hidden. User-facing texts are read from Translation.Items by index.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;

using System.Diagnostics;

using System.Net.Sockets;
using System.Security.Cryptography;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        #region Methods
        /// <summary>
        /// Runs the VirusTotal check; when several files are selected only SelectedItems[0] is
        /// used.
        /// </summary>
        private void VirusTotal_Click(object sender, EventArgs e)
        {
            // The folder watchers are stopped when a file is checked, so a new file event cannot
            // start another check while this one runs; nothing in this method turns them back on.
            DropZoneMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;
            DownloadsMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;

            // Both lists are emptied on every click, even with nothing selected, so listBox1 ends
            // up holding just the one path that the hash call reads back.
            listBox1.Items.Clear();
            listBox3.Items.Clear();

            // With nothing selected the lists are already cleared, and only a message is shown.
            if (FileManager.SelectedItems.Count > 0)
            {
                textBox1.Text = "";
                ListViewItem itemX = FileManager.SelectedItems[0];
                // SubItems[0] is the item's first column, the same text as the item itself; it is
                // the path later passed to the hash function.
                listBox1.Items.Add(itemX.SubItems[0].Text);

                // Disable further menu options
                VirusTotal.Enabled = false;
                CIMA.Enabled = false;
                CAMAS.Enabled = false;
                Intelligence.Enabled = false;
                XAnalyze_btn.Enabled = false;

                // Upload if re-analysis is allowed, otherwise only hash
                if (ManualReanalyzeCheckbox.Checked == true)
                {
                    ConnectVirusTotal();
                }
                else // Only hash
                {
                    // ListBox.Text returns the text of the selected entry, so entry 0 must be
                    // selected before listBox1.Text is read; with no selection it would be empty.
                    listBox1.SetSelected(0, true);

                    // VirusTotal is given a SHA-256 hash, and it is placed in label2 before
                    // NoUploadVirusTotal is called.
                    label2.Text = GetSHA256HashFromFile(listBox1.Text);
                    NoUploadVirusTotal();
                }

                // Switch to checkup page
                Checkup_btn.Visible = true;
                Settings_btn.Visible = true;
                Events_btn.Visible = true;
                FileManager_btn.Visible = true;
                // listView1 is the checkup list; the event log and the File Manager controls are
                // hidden so one view shows at a time, Main_btn is hidden and Cancel_lnk is shown
                // instead.
                listView1.Visible = true;
                listBox2.Visible = false;
                Main_btn.Visible = false;
                CheckupRemove_btn.Visible = false;
                CheckupIgnore_btn.Visible = false;

                FileManager.Visible = false;
                XAddFile_btn.Visible = false;
                XRemove_btn.Visible = false;
                XAnalyze_btn.Visible = false;
                XServices_cmb.Visible = false;

                Cancel_lnk.Visible = true;

                // Add temporory checkup item
                ListViewItem result = new ListViewItem();
                // The row has three columns, path, service and status; the status starts as the
                // text at Translation index 17, and the row is added only after the service call
                // above has returned.
                result.Text = itemX.SubItems[0].Text;
                result.SubItems.Add("VirusTotal");
                result.SubItems.Add(Translation.Items[17].ToString());  // Checking
                listView1.Items.Add(result);
            }
            else
            {
                // With an empty selection the watchers keep their state, because x &= (Count == 0)
                // leaves x unchanged when Count is 0.
                MessageBox.Show(Translation.Items[67].ToString(), "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow as VirusTotal_Click for the service listed as Valkyrie, except that the
        /// hash-only branch computes SHA-1 and calls NoUploadValkyrie.
        /// </summary>
        private void CIMA_Click(object sender, EventArgs e)
        {
            // x &= (Count == 0) gives x when nothing is selected and false otherwise, so these
            // lines can only switch a watcher off, never on.
            DropZoneMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;
            DownloadsMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;

            listBox1.Items.Clear();
            listBox3.Items.Clear();

            if (FileManager.SelectedItems.Count > 0)
            {
                textBox1.Text = "";
                ListViewItem itemX = FileManager.SelectedItems[0];
                listBox1.Items.Add(itemX.SubItems[0].Text);

                // Disable further menu options
                VirusTotal.Enabled = false;
                CIMA.Enabled = false;
                CAMAS.Enabled = false;
                Intelligence.Enabled = false;
                XAnalyze_btn.Enabled = false;

                // Upload if re-analysis is allowed, otherwise only hash
                if (ManualReanalyzeCheckbox.Checked == true)
                {
                    ConnectCIMA();
                }
                else // Only hash
                {
                    listBox1.SetSelected(0, true);

                    // SHA-1 is used here, where VirusTotal and CAMAS are given SHA-256.
                    label2.Text = GetSHA1HashFromFile(listBox1.Text);
                    NoUploadValkyrie();
                }

                // Switch to checkup page
                Checkup_btn.Visible = true;
                Settings_btn.Visible = true;
                Events_btn.Visible = true;
                FileManager_btn.Visible = true;
                listView1.Visible = true;
                listBox2.Visible = false;
                Main_btn.Visible = false;
                CheckupRemove_btn.Visible = false;
                CheckupIgnore_btn.Visible = false;

                FileManager.Visible = false;
                XAddFile_btn.Visible = false;
                XRemove_btn.Visible = false;
                XAnalyze_btn.Visible = false;
                XServices_cmb.Visible = false;

                Cancel_lnk.Visible = true;

                // Add temporory checkup item
                ListViewItem result = new ListViewItem();
                result.Text = itemX.SubItems[0].Text;
                // Valkyrie is the same service name that FileManager_btn_Click puts into
                // XServices_cmb.
                result.SubItems.Add("Valkyrie");
                result.SubItems.Add(Translation.Items[17].ToString());  // Checking
                listView1.Items.Add(result);
            }
            else
            {
                MessageBox.Show(Translation.Items[67].ToString(), "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow as VirusTotal_Click, sending CAMAS a SHA-256 hash in the hash-only branch.
        /// </summary>
        private void CAMAS_Click(object sender, EventArgs e)
        {
            DropZoneMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;
            DownloadsMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;

            listBox1.Items.Clear();
            listBox3.Items.Clear();

            if (FileManager.SelectedItems.Count > 0)
            {
                textBox1.Text = "";
                ListViewItem itemX = FileManager.SelectedItems[0];
                listBox1.Items.Add(itemX.SubItems[0].Text);

                // Disable further menu options
                VirusTotal.Enabled = false;
                CIMA.Enabled = false;
                CAMAS.Enabled = false;
                Intelligence.Enabled = false;
                XAnalyze_btn.Enabled = false;

                // Upload if re-analysis is allowed, otherwise only hash
                if (ManualReanalyzeCheckbox.Checked == true)
                {
                    ConnectCAMAS();
                }
                else // Only hash
                {
                    listBox1.SetSelected(0, true);

                    label2.Text = GetSHA256HashFromFile(listBox1.Text);
                    NoUploadCAMAS();
                }

                // Switch to checkup page
                Checkup_btn.Visible = true;
                Settings_btn.Visible = true;
                Events_btn.Visible = true;
                FileManager_btn.Visible = true;
                listView1.Visible = true;
                listBox2.Visible = false;
                Main_btn.Visible = false;
                CheckupRemove_btn.Visible = false;
                CheckupIgnore_btn.Visible = false;

                FileManager.Visible = false;
                XAddFile_btn.Visible = false;
                XRemove_btn.Visible = false;
                XAnalyze_btn.Visible = false;
                XServices_cmb.Visible = false;

                Cancel_lnk.Visible = true;

                // Add temporory checkup item
                ListViewItem result = new ListViewItem();
                result.Text = itemX.SubItems[0].Text;
                result.SubItems.Add("CAMAS");
                result.SubItems.Add(Translation.Items[17].ToString());  // Checking
                listView1.Items.Add(result);
            }
            else
            {
                MessageBox.Show(Translation.Items[67].ToString(), "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Unlike the three handlers above, this one always computes the hash, before the commands
        /// are disabled, and calls ConnectNictaTech whatever ManualReanalyzeCheckbox says.
        /// </summary>
        private void Intelligence_Click(object sender, EventArgs e)
        {
            DropZoneMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;
            DownloadsMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;

            listBox1.Items.Clear();
            listBox3.Items.Clear();

            if (FileManager.SelectedItems.Count > 0)
            {
                textBox1.Text = "";
                ListViewItem itemX = FileManager.SelectedItems[0];
                listBox1.Items.Add(itemX.SubItems[0].Text);
                listBox1.SetSelected(0, true);

                // NictaTech is the only service here that is given an MD5 hash.
                label2.Text = GetMd5HashFromFile(listBox1.Text);

                // Disable further menu options
                VirusTotal.Enabled = false;
                CIMA.Enabled = false;
                CAMAS.Enabled = false;
                Intelligence.Enabled = false;
                XAnalyze_btn.Enabled = false;
                ConnectNictaTech();

                // Switch to checkup page
                Checkup_btn.Visible = true;
                Settings_btn.Visible = true;
                Events_btn.Visible = true;
                FileManager_btn.Visible = true;
                listView1.Visible = true;
                listBox2.Visible = false;
                Main_btn.Visible = false;
                CheckupRemove_btn.Visible = false;
                CheckupIgnore_btn.Visible = false;

                FileManager.Visible = false;
                XAddFile_btn.Visible = false;
                XRemove_btn.Visible = false;
                XAnalyze_btn.Visible = false;
                XServices_cmb.Visible = false;

                Cancel_lnk.Visible = true;

                // Add temporory checkup item
                ListViewItem result = new ListViewItem();
                result.Text = itemX.SubItems[0].Text;
                result.SubItems.Add("NictaTech");
                result.SubItems.Add(Translation.Items[17].ToString());  // Checking
                listView1.Items.Add(result);
            }
            else
            {
                MessageBox.Show(Translation.Items[67].ToString(), "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow as Intelligence_Click, with a SHA-1 hash and File Intelligence as the service
        /// name in the placeholder row.
        /// </summary>
        private void Fileintelligence_Click(object sender, EventArgs e)
        {
            DropZoneMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;
            DownloadsMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;

            listBox1.Items.Clear();
            listBox3.Items.Clear();

            if (FileManager.SelectedItems.Count > 0)
            {
                textBox1.Text = "";
                ListViewItem itemX = FileManager.SelectedItems[0];
                listBox1.Items.Add(itemX.SubItems[0].Text);
                // The selection is made before hashing because listBox1.Text reads the selected
                // entry; File Intelligence is always sent a SHA-1 hash and the re-analysis checkbox
                // is not consulted here.
                listBox1.SetSelected(0, true);

                label2.Text = GetSHA1HashFromFile(listBox1.Text);

                // Disable further menu options
                VirusTotal.Enabled = false;
                CIMA.Enabled = false;
                CAMAS.Enabled = false;
                Intelligence.Enabled = false;
                XAnalyze_btn.Enabled = false;
                ConnectComodoFileIntelligence();

                // Switch to checkup page
                Checkup_btn.Visible = true;
                Settings_btn.Visible = true;
                Events_btn.Visible = true;
                FileManager_btn.Visible = true;
                listView1.Visible = true;
                listBox2.Visible = false;
                Main_btn.Visible = false;
                CheckupRemove_btn.Visible = false;
                CheckupIgnore_btn.Visible = false;

                FileManager.Visible = false;
                XAddFile_btn.Visible = false;
                XRemove_btn.Visible = false;
                XAnalyze_btn.Visible = false;
                XServices_cmb.Visible = false;

                Cancel_lnk.Visible = true;

                // Add temporory checkup item
                ListViewItem result = new ListViewItem();
                result.Text = itemX.SubItems[0].Text;
                // This name matches the File Intelligence entry that FileManager_btn_Click builds
                // for XServices_cmb.
                result.SubItems.Add("File Intelligence");
                result.SubItems.Add(Translation.Items[17].ToString());  // Checking
                listView1.Items.Add(result);
            }
            else
            {
                MessageBox.Show(Translation.Items[67].ToString(), "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void AboutInformation_Click(object sender, EventArgs e) { MessageBox.Show(About.Text, "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information); }

        /// <summary>
        /// The version number is a literal appended to the translated text at index 68, so it has
        /// to be edited here by hand.
        /// </summary>
        private void LicenseInformation_Click(object sender, EventArgs e) { MessageBox.Show(Translation.Items[68].ToString() + "1.0.0.20", "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information); }

        /// <summary>
        /// The address has no scheme; Process.Start leaves it to the shell to open it in the
        /// default browser.
        /// </summary>
        private void Website_Click(object sender, EventArgs e) { Process.Start("www.product-site.example"); }
        /// <summary>
        /// Checks for updates by requesting url and treating any Location header in the reply as a
        /// sign that an update exists.
        /// </summary>
        private void Updates_Click(object sender, EventArgs e)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            // With redirects off, a redirect reply is returned as the response rather than
            // followed, so its Location header can be read; a 302 with a Location header shows the
            // text at index 1, a 200 without one shows index 70.
            request.AllowAutoRedirect = false;

            // GetResponse throws a WebException on network failure or an error status; it is shown.
            try
            {
                // The using block disposes the response, and with it the connection, on both
                // branches.
                using (var response = request.GetResponse())
                {
                    var redirectTo = response.Headers["Location"];

                    if (!string.IsNullOrEmpty(redirectTo))
                    {
                        // Update available
                        MessageBox.Show(Translation.Items[1].ToString(), "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // No updates found
                        MessageBox.Show(Translation.Items[70].ToString(), "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            // Application.Exit closes all forms once the message loop returns; DoEvents lets
            // pending messages be processed first (after Exit, Mono's DoEvents takes the loop's
            // quit message and the program stays).
            Application.DoEvents();
            Application.Exit();
        }

        /// <summary>
        /// Brings the window back from the tray: it is shown again in the taskbar, restored from
        /// minimized, and no longer kept above other windows.
        /// </summary>
        private void Open_Click(object sender, EventArgs e)
        {
            this.TopMost = false;
            this.ShowInTaskbar = true;
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// Double-clicking the tray icon reuses Open_Click, passing its MouseEventArgs on as plain
        /// EventArgs.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e) { Open_Click(sender, e); }

        /// <summary>
        /// Closing the window leaves the program in the tray; Exit (or Windows) ends it.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit reports ApplicationExitCall and a Windows shutdown reports
            // WindowsShutDown, so only a close made by the user is cancelled and turned into
            // hiding.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
                // The tray icon is the way back to the hidden window, through a double-click that
                // calls Open_Click.
                notifyIcon1.Visible = true;
            }
            // Mono raises no FormClosed on Application.Exit, and an icon left in the tray then
            // hangs its exit.
            else
                notifyIcon1.Visible = false;
        }

        /// <summary>
        /// Hides the tray icon once the form has closed, so the icon does not stay behind after the
        /// program ends.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e) { notifyIcon1.Visible = false; }

        /// <summary>
        /// Saves the event log to a file the user picks, writing one line for each listBox2 entry.
        /// </summary>
        private void Savelog_btn_Click(object sender, EventArgs e)
        {
            SaveFileDialog mySaveFileDialog = new SaveFileDialog();
            mySaveFileDialog.FileName = "Crystal X log.txt";
            mySaveFileDialog.Filter = "Text file (.txt)|*txt";
            if (mySaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.StreamWriter myStream;
                // StreamWriter overwrites an existing file of that name; SaveFileDialog asks
                // before overwriting by default.
                myStream = new System.IO.StreamWriter(mySaveFileDialog.FileName);
                // The foreach casts each entry to string, so listBox2 must hold only strings or an
                // InvalidCastException is thrown.
                foreach (string eventlog in listBox2.Items)
                {
                    myStream.WriteLine(eventlog);
                }
                myStream.Dispose();
                myStream.Close();
            }
        }
        #endregion // Methods

        #region Settings
        /// <summary>
        /// Opens the settings panel and brings the language routine and combo box in line with the
        /// entry stored in SettingsBox.
        /// </summary>
        private void Settings_btn_Click(object sender, EventArgs e)
        {
            //Main Settings code
            // Switch
            listView1.Visible = false;
            listBox2.Visible = false;
            FileManager.Visible = false;

            // Mainscreen buttons
            Checkup_btn.Visible = false;
            FileManager_btn.Visible = false;
            Settings_btn.Visible = false;
            Events_btn.Visible = false;

            // Settingsbuttons on
            SettingsPanel.Visible = true;
            Main_btn.Visible = true;
            Apply_btn.Visible = true;
            Defaults_btn.Visible = true;

            // Disable Apply and Defaults button
            Apply_btn.Enabled = false;
            Defaults_btn.Enabled = false;

            // Sync Settings with stored settings
            if (SettingsBox.Items.Contains("Language: English"))
            {
                // The checks run in a fixed order and the first match wins: with both Language:
                // German and Language: Swedish stored, German is applied. With no language entry
                // at all, the final branch falls back to English.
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
        }

        /// <summary>
        /// Shows the File Manager and fills the services combo with the services the settings
        /// make available, named as XAnalyze_btn_Click compares them.
        /// </summary>
        private void FileManager_btn_Click(object sender, EventArgs e)
        {
            // Switch
            listView1.Visible = false;
            listBox2.Visible = false;
            SettingsPanel.Visible = false;

            // Mainscreen buttons
            Checkup_btn.Visible = false;
            FileManager_btn.Visible = false;
            Settings_btn.Visible = false;
            Events_btn.Visible = false;

            // File Manager buttons on
            FileManager.Visible = true;
            Main_btn.Visible = true;
            XAddFile_btn.Visible = true;
            XRemove_btn.Visible = true;
            XAnalyze_btn.Visible = true;
            XServices_cmb.Visible = true;

            // Cleared first so that opening the File Manager again does not add the entries a
            // second time.
            XServices_cmb.Items.Clear();
            // Each checked service adds the text at Translation index 10 followed by its name; the
            // object is joined to a string, so its ToString is used.
            if (MAVT_cbox.Checked == true) XServices_cmb.Items.Add(Translation.Items[10] + "VirusTotal");
            if (MACI_cbox.Checked == true) XServices_cmb.Items.Add(Translation.Items[10] + "Valkyrie");
            if (MACA_cbox.Checked == true) XServices_cmb.Items.Add(Translation.Items[10] + "CAMAS");
            if (MANI_cbox.Checked == true) XServices_cmb.Items.Add(Translation.Items[10] + "NictaTech");
            if (MAFI_cbox.Checked == true) XServices_cmb.Items.Add(Translation.Items[10] + "File Intelligence");
            // This entry is always added, so the list is never empty and SelectedIndex = 0 is
            // always valid. For example, with only VirusTotal and File Intelligence checked and
            // automatic re-analysis off, the list holds the two service entries and then the index
            // 11 text, and the VirusTotal entry is selected.
            XServices_cmb.Items.Add(Translation.Items[11].ToString());
            // The index 12 entry appears only when automatic re-analysis is on, and always last.
            if (AutomaticReanalyzeCheckbox.Checked == true) XServices_cmb.Items.Add(Translation.Items[12].ToString());
            XServices_cmb.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the event log with Save log, Clear log and Main.
        /// </summary>
        private void Events_btn_Click(object sender, EventArgs e)
        {
            // Switch
            listView1.Visible = false;
            FileManager.Visible = false;
            SettingsPanel.Visible = false;

            // Mainscreen buttons
            Checkup_btn.Visible = false;
            FileManager_btn.Visible = false;
            Settings_btn.Visible = false;
            Events_btn.Visible = false;

            // Events buttons on
            listBox2.Visible = true;
            Main_btn.Visible = true;
            // Save log and Clear log are shown here and hidden again by Main_btn_Click.
            Savelog_btn.Visible = true;
            Clearlog_btn.Visible = true;
        }

        /// <summary>
        /// The Details link opens the same event log view, passing on its own event args.
        /// </summary>
        private void Details_lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { Events_btn_Click(sender, e); }

        /// <summary>
        /// Only the list on screen is cleared; a file written earlier by Savelog_btn_Click is not
        /// touched.
        /// </summary>
        private void Clearlog_btn_Click(object sender, EventArgs e) { listBox2.Items.Clear(); }

        /// <summary>
        /// Returns to the main list from any view.
        /// </summary>
        private void Main_btn_Click(object sender, EventArgs e)
        {
            // Other views off
            SettingsPanel.Visible = false;
            Apply_btn.Visible = false;
            Defaults_btn.Visible = false;
            listBox2.Visible = false;
            Savelog_btn.Visible = false;
            Clearlog_btn.Visible = false;
            FileManager.Visible = false;
            XAddFile_btn.Visible = false;
            XRemove_btn.Visible = false;
            XAnalyze_btn.Visible = false;
            XServices_cmb.Visible = false;
            CheckupRemove_btn.Visible = false;
            CheckupIgnore_btn.Visible = false;
            // Main_btn hides itself, since the main view has no view to go back to.
            Main_btn.Visible = false;

            // Mainscreen on
            listView1.Visible = true;
            // Cancel_lnk and the Enabled state of the service commands are not changed here, so
            // going back to the main list during a check leaves them as the check set them.
            Checkup_btn.Visible = true;
            FileManager_btn.Visible = true;
            Settings_btn.Visible = true;
            Events_btn.Visible = true;
        }
        #endregion// Settings
    }
}
