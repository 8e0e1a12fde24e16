/*
 * Drives a form that sends one queued file to an online analysis service through the embedded
 * webBrowser1 and turns the pages it loads into verdicts. XAnalyze_btn_Click puts the first
 * selected FileManager path in listBox1, disables the service buttons and calls a Connect method.
 * From then on, webBrowser1_Navigated copies each address into textBox1, and
 * webBrowser1_DocumentCompleted branches on that text to submit, ask for a report or read a
 * result. CIMAReCheck matches page text against verdict markers, fills the matching listView1 row
 * and logs to listBox2. Shared state lives in controls: listBox1 holds the file in work,
 * Result_lbl the verdict, SettingsBox text flags, and timer2 and timer3 gate repeated result
 * reads.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Tests the current page against five marker strings taken from the Text of the Normal,
        /// Malware, Unknown, PEFile and PE64File controls. Each match sets Result_lbl, updates the
        /// result row and the log, and then either hands on to AllCAMAS or ends the run. Only the
        /// Malware and Unknown tests are chained with else. A page holding several markers
        /// therefore runs several branches, and the last matching branch decides what Result_lbl
        /// finally shows.
        /// </summary>
        private void CIMAReCheck()
        {
            webBrowser1.Navigate(textBox1.Text);

            if (webBrowser1.DocumentText.Contains(Normal.Text))
            {
                progressBar1.Value = 100;
                // Only the file name is shown; a queued path ending in \Tools\a.exe appears as
                // a.exe after the Translation.Items[42] prefix.
                EngineStatus_lbl.Text = Translation.Items[42] + Path.GetFileName(listBox1.Text);
                Result_lbl.Text = "Normal";
                // XAnalyze_btn_Click puts Translation.Items[17] in the third column of the new row
                // as its pending status. The row is found by that text, and SubItems[2] is that
                // same column. Once the verdict overwrites it, the row no longer carries the
                // pending text, so a later run finds its own fresh row instead.
                ListViewItem itemFound = listView1.FindItemWithText(Translation.Items[17].ToString());
                if (itemFound != null)
                {
                    itemFound.SubItems[2].Text = Result_lbl.Text;
                }
                // Writes four log lines: the file path, the verdict, a heading, and the current
                // report address from textBox1. listBox2_SelectedIndexChanged can later open that
                // address when it is clicked.
                listBox2.Items.Add(Translation.Items[18] + listBox1.Text);
                listBox2.Items.Add(Translation.Items[43] + Result_lbl.Text);
                listBox2.Items.Add(Translation.Items[44]);
                listBox2.Items.Add(textBox1.Text);
                notifyIcon1.Visible = true;
                // The balloon is requested for 10000 ms and made visible first, since a hidden
                // tray icon cannot show one.
                notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);

                // This flag is a plain text entry that XAnalyze_btn_Click adds to SettingsBox for
                // the all-services mode. Its presence decides whether the run moves on to the next
                // service or ends here.
                if (SettingsBox.Items.Contains("All services: Yes"))
                {
                    // The queue entry in listBox1 is kept here so the next service works on the
                    // same file. Skip, cancel and StPa_I stay visible for the ongoing chain.
                    AllCAMAS();
                    Skip_lnk.Visible = true;
                    Cancel_lnk.Visible = true;
                    StPa_I.Visible = true;
                }
                else
                {
                    // Ends a single-service run. Removing listBox1.Text drops the selected file
                    // from the queue. The UI then returns to idle: timer2 stopped, service and
                    // analyze buttons enabled, progress reset to 0.
                    listBox1.Items.Remove(listBox1.Text);
                    Cancel_lnk.Visible = false;
                    Details_lnk.Visible = true;
                    listBox3.Items.Clear();
                    // Stopping timer2 keeps its tick from running once more after the verdict is
                    // known.
                    timer2.Interval = 10;
                    timer2.Enabled = false;
                    Intelligence.Enabled = true;
                    CIMA.Enabled = true;
                    CAMAS.Enabled = true;
                    VirusTotal.Enabled = true;
                    XAnalyze_btn.Enabled = true;
                    progressBar1.Value = 0;
                }
            }
            // This test is chained with the Unknown test below, so the Unknown marker is looked
            // for only when the Malware marker is absent.
            if (webBrowser1.DocumentText.Contains(Malware.Text))
            {
                progressBar1.Value = 100;
                EngineStatus_lbl.Text = Translation.Items[42] + Path.GetFileName(listBox1.Text);
                Result_lbl.Text = "Malware";
                ListViewItem itemFound = listView1.FindItemWithText(Translation.Items[17].ToString());
                if (itemFound != null)
                {
                    itemFound.SubItems[2].Text = Result_lbl.Text;
                }
                listBox2.Items.Add(Translation.Items[18] + listBox1.Text);
                listBox2.Items.Add(Translation.Items[43] + Result_lbl.Text);
                listBox2.Items.Add(Translation.Items[44]);
                listBox2.Items.Add(textBox1.Text);
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);

                if (SettingsBox.Items.Contains("All services: Yes"))
                {
                    AllCAMAS();
                    Skip_lnk.Visible = true;
                    Cancel_lnk.Visible = true;
                    StPa_I.Visible = true;
                }
                else
                {
                    listBox1.Items.Remove(listBox1.Text);
                    Cancel_lnk.Visible = false;
                    Details_lnk.Visible = true;
                    listBox3.Items.Clear();
                    timer2.Interval = 10;
                    timer2.Enabled = false;
                    Intelligence.Enabled = true;
                    CIMA.Enabled = true;
                    CAMAS.Enabled = true;
                    VirusTotal.Enabled = true;
                    XAnalyze_btn.Enabled = true;
                    progressBar1.Value = 0;
                }
            }
            else if (webBrowser1.DocumentText.Contains(Unknown.Text))
            {
                // Unlike the other verdict branches, the idle reset here leaves the four service
                // buttons as they are. The block at the end of the method turns them on again
                // whenever the all-services flag is absent.
                progressBar1.Value = 100;
                EngineStatus_lbl.Text = Translation.Items[42] + Path.GetFileName(listBox1.Text);
                Result_lbl.Text = "Unknown";
                ListViewItem itemFound = listView1.FindItemWithText(Translation.Items[17].ToString());
                if (itemFound != null)
                {
                    itemFound.SubItems[2].Text = Result_lbl.Text;
                }
                listBox2.Items.Add(Translation.Items[18] + listBox1.Text);
                listBox2.Items.Add(Translation.Items[43] + Result_lbl.Text);
                listBox2.Items.Add(Translation.Items[44]);
                listBox2.Items.Add(textBox1.Text);
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);

                if (SettingsBox.Items.Contains("All services: Yes"))
                {
                    AllCAMAS();
                    Skip_lnk.Visible = true;
                    Cancel_lnk.Visible = true;
                    StPa_I.Visible = true;
                }
                else
                {
                    listBox1.Items.Remove(listBox1.Text);
                    Cancel_lnk.Visible = false;
                    Details_lnk.Visible = true;
                    listBox3.Items.Clear();
                    timer2.Interval = 10;
                    timer2.Enabled = false;
                    XAnalyze_btn.Enabled = true;
                    progressBar1.Value = 0;
                }
            }
            // The 32-bit and 64-bit markers both yield the same "Failed [No PE]" label, so the log
            // and row do not tell them apart.
            if (webBrowser1.DocumentText.Contains(PEFile.Text))
            {
                progressBar1.Value = 100;
                EngineStatus_lbl.Text = Translation.Items[42] + Path.GetFileName(listBox1.Text);
                Result_lbl.Text = "Failed [No PE]";
                ListViewItem itemFound = listView1.FindItemWithText(Translation.Items[17].ToString());
                if (itemFound != null)
                {
                    itemFound.SubItems[2].Text = Result_lbl.Text;
                }
                listBox2.Items.Add(Translation.Items[18] + listBox1.Text);
                listBox2.Items.Add(Translation.Items[43] + Result_lbl.Text);
                listBox2.Items.Add(Translation.Items[44]);
                listBox2.Items.Add(textBox1.Text);
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);

                if (SettingsBox.Items.Contains("All services: Yes"))
                {
                    AllCAMAS();
                    Skip_lnk.Visible = true;
                    Cancel_lnk.Visible = true;
                    StPa_I.Visible = true;
                }
                else
                {
                    listBox1.Items.Remove(listBox1.Text);
                    Cancel_lnk.Visible = false;
                    Details_lnk.Visible = true;
                    listBox3.Items.Clear();
                    timer2.Interval = 10;
                    timer2.Enabled = false;
                    Intelligence.Enabled = true;
                    CIMA.Enabled = true;
                    CAMAS.Enabled = true;
                    VirusTotal.Enabled = true;
                    XAnalyze_btn.Enabled = true;
                    progressBar1.Value = 0;
                }
            }

            if (webBrowser1.DocumentText.Contains(PE64File.Text))
            {
                progressBar1.Value = 100;
                EngineStatus_lbl.Text = Translation.Items[42] + Path.GetFileName(listBox1.Text);
                Result_lbl.Text = "Failed [No PE]";
                ListViewItem itemFound = listView1.FindItemWithText(Translation.Items[17].ToString());
                if (itemFound != null)
                {
                    itemFound.SubItems[2].Text = Result_lbl.Text;
                }
                listBox2.Items.Add(Translation.Items[18] + listBox1.Text);
                listBox2.Items.Add(Translation.Items[43] + Result_lbl.Text);
                listBox2.Items.Add(Translation.Items[44]);
                listBox2.Items.Add(textBox1.Text);
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);

                if (SettingsBox.Items.Contains("All services: Yes"))
                {
                    AllCAMAS();
                    Skip_lnk.Visible = true;
                    Cancel_lnk.Visible = true;
                    StPa_I.Visible = true;
                }
                else
                {
                    listBox1.Items.Remove(listBox1.Text);
                    Cancel_lnk.Visible = false;
                    Details_lnk.Visible = true;
                    listBox3.Items.Clear();
                    timer2.Interval = 10;
                    timer2.Enabled = false;
                    Intelligence.Enabled = true;
                    CIMA.Enabled = true;
                    CAMAS.Enabled = true;
                    VirusTotal.Enabled = true;
                    XAnalyze_btn.Enabled = true;
                    progressBar1.Value = 0;
                }
            }

            // Result_lbl still reads "CIMA Result" only when no branch above set a verdict,
            // assuming it held that text on entry. In that case timer2 is armed with a 4000 ms
            // interval, and webBrowser1_DocumentCompleted skips its own /Result read while timer2
            // is on.
            if (Result_lbl.Text == "CIMA Result")
            {
                timer2.Interval = 4000;
                timer2.Enabled = true;
            }
            else
            {
                // Runs after every verdict. The service buttons stay off while an all-services run
                // goes on with AllCAMAS above.
                Details_lnk.Enabled = true;
                timer2.Interval = 10;
                timer2.Enabled = false;
                if (!SettingsBox.Items.Contains("All services: Yes"))
                {
                    Intelligence.Enabled = true;
                    CIMA.Enabled = true;
                    CAMAS.Enabled = true;
                    VirusTotal.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs for every navigation of webBrowser1, before DocumentCompleted for the same page. It
        /// records the address and reacts to report, submit and error addresses.
        /// </summary>
        private void webBrowser1_Navigated(Object sender, WebBrowserNavigatedEventArgs e)
        {
            // textBox1 is the shared record of the current address. Every branch here and in
            // webBrowser1_DocumentCompleted tests it, and CIMAReCheck logs it as the report link.
            textBox1.Text = webBrowser1.Url.AbsoluteUri; 

            if (textBox1.Text.Contains("/analysis/"))
            {
                // While timer3 runs, the final report read is left out; it runs only when timer3
                // is off.
                if (timer3.Enabled == true)
                {
                }
                else
                {
                    GetFinalResultVirusTotal();
                }
            }
            // A submit address carrying "&iframe=" arms timer2 at 2000 ms. One without it goes
            // straight to ReportCAMAS. An address such as ".../submit?file=abc" therefore calls
            // ReportCAMAS, while ".../submit?file=abc&iframe=" waits for the timer.
            if (textBox1.Text.Contains("/submit?file="))
            {
                if (textBox1.Text.Contains("&iframe="))
                {
                    timer2.Interval = 2000;
                    timer2.Enabled = true;             
                }
                else
                {
                    ReportCAMAS();
                }
            }
            // The browser's generic error page ends the run: the error is logged with a timestamp
            // plus four explanation lines, the file leaves the queue and the UI returns to idle.
            if (textBox1.Text.Contains("GenericErrorPage")) 
            {
                Result_lbl.Text = "Error";
                EngineStatus_lbl.Text = Translation.Items[85] + Path.GetFileName(listBox1.Text);
                listBox2.Items.Add(Translation.Items[49].ToString() + Translation.Items[80] + DateTime.Now);
                listBox2.Items.Add(Translation.Items[50]);
                listBox2.Items.Add(Translation.Items[51]);
                listBox2.Items.Add(Translation.Items[52]);
                listBox2.Items.Add(Translation.Items[53]);
                // Loading a blank page leaves the error address, so a later event does not see the
                // error page again.
                webBrowser1.Navigate("about:blank");
                listBox1.Items.Remove(listBox1.Text);
                VirusTotal.Enabled = true;
                CIMA.Enabled = true;
                CAMAS.Enabled = true;
                Intelligence.Enabled = true;
                XAnalyze_btn.Enabled = true;
                progressBar1.Value = 0;
            }
        }
     
        /// <summary>
        /// Called when webBrowser1 finishes loading a page. It dispatches on the address that
        /// webBrowser1_Navigated stored in textBox1: a service home page triggers a Submit call, a
        /// confirmation or pre-result page triggers a reanalysis or last-report call, and a result
        /// page triggers the final read. The independent if blocks mean only the tests matching the
        /// address take effect.
        /// </summary>
        private void webBrowser1_DocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {    
            // listBox3 gets one entry per finished page load, and the run-ending branches clear
            // it.
            listBox3.Items.Add("Progress...");

            if (textBox1.Text == "https://www.virustotal.com/") 
            {    
                // Exact string comparison: only the bare home page address, with its trailing
                // slash, starts the upload form.
                SubmittoVirusTotal();
                listBox2.Items.Add(Translation.Items[54].ToString() + Translation.Items[80] + DateTime.Now);
                EngineStatus_lbl.Text = Translation.Items[55] + Path.GetFileName(listBox1.Text);
            }
            if (textBox1.Text.Contains("/confirmation/")) 
            {
                listBox2.Items.Add(Translation.Items[56].ToString() + Translation.Items[80] + DateTime.Now);
                // ManualReanalyzeCheckbox chooses between forcing a fresh analysis and taking the
                // service's last stored report.
                if (ManualReanalyzeCheckbox.Checked == true)
                {
                    ReAnalyseVirusTotal();
                }
                else
                {
                    LastReportVirusTotal();
                }
            }
            if (textBox1.Text == "http://v.comodo.com/") 
            {
                SubmittoCIMA();
                listBox2.Items.Add(Translation.Items[57].ToString() + Translation.Items[80] + DateTime.Now);
                EngineStatus_lbl.Text = Translation.Items[58] + Path.GetFileName(listBox1.Text);
            }
            // An address with "/PreResult" does not match here, because its slash comes before
            // "Pre". The two result stages therefore never both fire for one address.
            if (textBox1.Text.Contains("/Result")) 
            {
                // After Normal or Malware is already set, further result page loads are ignored.
                // The result read also waits while timer2 is on, which is the retry state set by
                // CIMAReCheck.
                if (Result_lbl.Text == "Normal" || Result_lbl.Text == "Malware")
                {   
                }
                else
                {
                    if (timer2.Enabled == true)
                    {
                    }
                    else
                    {
                        GetFinalResultCIMA();
                    } 
                }
            }
            if (textBox1.Text.Contains("/PreResult"))
            {
                if (ManualReanalyzeCheckbox.Checked == true)
                {
                    ReAnalyseCIMA();
                }
                else
                {
                    LastReportCIMA();
                }
            }
            if (textBox1.Text == "http://camas.comodo.com/")
            {
                // The page must contain an element with id "agree". It is clicked before
                // SubmittoCAMAS runs, presumably so the form accepts the submission.
                webBrowser1.Document.GetElementById("agree").InvokeMember("click");
                SubmittoCAMAS();
                listBox2.Items.Add(Translation.Items[59]);
                EngineStatus_lbl.Text = Translation.Items[60] + Path.GetFileName(listBox1.Text);               
            }

            /***********Error Codes************/
            if (textBox1.Text.Contains("www.nictasoft.com"))
            {
                // The browser's error template in the page source marks a failed load. That case
                // ends the run the same way as the generic error page in webBrowser1_Navigated.
                if (webBrowser1.DocumentText.Contains("ErrorPageTemplate.css"))
                {
                    Result_lbl.Text = "Error";
                    EngineStatus_lbl.Text = Translation.Items[86] + Path.GetFileName(listBox1.Text);
                    listBox2.Items.Add(Translation.Items[61].ToString() + Translation.Items[80] + DateTime.Now);
                    listBox2.Items.Add(Translation.Items[50]);
                    listBox2.Items.Add(Translation.Items[62]);
                    listBox2.Items.Add(Translation.Items[63]);
                    listBox2.Items.Add(Translation.Items[64]);
                    listBox1.Items.Remove(listBox1.Text);
                    webBrowser1.Navigate("about:blank");
                    VirusTotal.Enabled = true;
                    CIMA.Enabled = true;
                    CAMAS.Enabled = true;
                    Intelligence.Enabled = true;
                    XAnalyze_btn.Enabled = true;
                    progressBar1.Value = 0;
                }
                else
                {
                    // With automatic checkup off, a successful page load only logs a status line.
                    // The status line is logged only when a file is selected in listBox1.
                    if (SettingsBox.Items.Contains("Start Checkup: No"))
                    {
                        if (listBox1.Text != "")
                        {
                            listBox2.Items.Add(Translation.Items[65]);
                            EngineStatus_lbl.Text = Translation.Items[66] + Path.GetFileName(listBox1.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the dialog's FileName as one row holding the full path. Drag and drop instead
        /// builds the text from the folder, label3 and the file name.
        /// </summary>
        void XAddFile_btn_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();
        if (result == DialogResult.OK)
         {
            ListViewItem itm = new ListViewItem();
            itm.Text = openFileDialog1.FileName;
            FileManager.Items.Add(itm);
        }
        }

        /// <summary>
        /// Iterates SelectedItems while removing from Items.
        /// </summary>
        void XRemove_btn_Click(object sender, EventArgs e)
        {
        foreach (ListViewItem item in FileManager.SelectedItems)
            FileManager.Items.Remove(item);
        }

        /// <summary>
        /// Starts an analysis of the files selected in FileManager with the service chosen in
        /// XServices_cmb. The folder monitors are turned off first, when files are selected, so new
        /// files do not join the queue in the middle of a run.
        /// </summary>
        void XAnalyze_btn_Click(object sender, EventArgs e)
        {
            // Each monitor stays on only if it was on and no file is selected. With two files
            // selected, true &= false turns it off; with none selected, its state is unchanged.
            DownloadsMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;
            DropZoneMonitor.EnableRaisingEvents &= FileManager.SelectedItems.Count == 0;
            listBox1.Items.Clear();
            listBox3.Items.Clear();
            if (listBox1.Items.Count == 0)
            {
            // Service entries in XServices_cmb carry a translated prefix, Translation.Items[10],
            // so the comparison must add the same prefix to the service name.
            if (XServices_cmb.SelectedItem.ToString() == Translation.Items[10] + "VirusTotal")
            {
                if (FileManager.SelectedItems.Count > 0)
                {
                    textBox1.Text = "";
                    // Only the first selected file is queued in this mode. Further selected files
                    // are ignored.
                    ListViewItem itmX = FileManager.SelectedItems[0];
                    listBox1.Items.Add(itmX.SubItems[0].Text);
                    VirusTotal.Enabled = false;
                    CIMA.Enabled = false;
                    CAMAS.Enabled = false;
                    Intelligence.Enabled = false;
                    XAnalyze_btn.Enabled = false;
                    ConnectVirusTotal();
                    // Switches from the file manager view to the results view: listView1 shown,
                    // file manager controls and the event log hidden, and the cancel link offered
                    // while the run is active.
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

                    // The row's columns are path, service name and the pending status
                    // Translation.Items[17]. CIMAReCheck later looks up this pending text and
                    // replaces it with the verdict.
                    ListViewItem myItem = new ListViewItem();
                    myItem.Text = itmX.SubItems[0].Text;
                    myItem.SubItems.Add("VirusTotal");
                    myItem.SubItems.Add(Translation.Items[17].ToString());
                    listView1.Items.Add(myItem);
                }
                else
                {
                    // With nothing selected, no run starts and the user gets the
                    // Translation.Items[67] message.
                    MessageBox.Show(Translation.Items[67].ToString(),
                    "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

                if (XServices_cmb.SelectedItem.ToString() == Translation.Items[10] + "Valkyrie")
                {
                if (FileManager.SelectedItems.Count > 0)
                {
                    textBox1.Text = "";
                    ListViewItem itmX = FileManager.SelectedItems[0];
                    listBox1.Items.Add(itmX.SubItems[0].Text);
                    VirusTotal.Enabled = false;
                    CIMA.Enabled = false;
                    CAMAS.Enabled = false;
                    Intelligence.Enabled = false;
                    XAnalyze_btn.Enabled = false;
                    ConnectCIMA();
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

                    ListViewItem myItem = new ListViewItem();
                    myItem.Text = itmX.SubItems[0].Text;
                    myItem.SubItems.Add("Valkyrie");
                    myItem.SubItems.Add(Translation.Items[17].ToString());
                    listView1.Items.Add(myItem);
                }
                else
                {
                    MessageBox.Show(Translation.Items[67].ToString(),
                    "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

                if (XServices_cmb.SelectedItem.ToString() == Translation.Items[10] + "CAMAS")
                {
                if (FileManager.SelectedItems.Count > 0)
                {
                    textBox1.Text = "";
                    ListViewItem itmX = FileManager.SelectedItems[0];
                    listBox1.Items.Add(itmX.SubItems[0].Text);
                    VirusTotal.Enabled = false;
                    CIMA.Enabled = false;
                    CAMAS.Enabled = false;
                    Intelligence.Enabled = false;
                    XAnalyze_btn.Enabled = false;
                    ConnectCAMAS();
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

                    ListViewItem myItem = new ListViewItem();
                    myItem.Text = itmX.SubItems[0].Text;
                    myItem.SubItems.Add("CAMAS");
                    myItem.SubItems.Add(Translation.Items[17].ToString());
                    listView1.Items.Add(myItem);
                }
                else
                {
                    MessageBox.Show(Translation.Items[67].ToString(),
                    "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (XServices_cmb.SelectedItem.ToString() == Translation.Items[10] + "NictaTech")
            {
                if (FileManager.SelectedItems.Count > 0)
                {
                    textBox1.Text = "";
                    ListViewItem itmX = FileManager.SelectedItems[0];
                    listBox1.Items.Add(itmX.SubItems[0].Text);
                    // Selecting the entry makes listBox1.Text return its path, which the hash call
                    // and later handlers read.
                    listBox1.SetSelected(0, true);
                    // ConnectNictaTech runs after this MD5 is stored in label2, as 32 lowercase
                    // hex characters.
                    label2.Text = GetMd5HashFromFile(listBox1.Text);
                    VirusTotal.Enabled = false;
                    CIMA.Enabled = false;
                    CAMAS.Enabled = false;
                    Intelligence.Enabled = false;
                    XAnalyze_btn.Enabled = false;
                    ConnectNictaTech();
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

                    ListViewItem myItem = new ListViewItem();
                    myItem.Text = itmX.SubItems[0].Text;
                        myItem.SubItems.Add("NictaTech");
                    myItem.SubItems.Add(Translation.Items[17].ToString());
                    listView1.Items.Add(myItem);
                }
                else
                {
                    MessageBox.Show(Translation.Items[67].ToString(),
                    "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (XServices_cmb.SelectedItem.ToString() == Translation.Items[10] + "File Intelligence")
            {
                if (FileManager.SelectedItems.Count > 0)
                {
                    textBox1.Text = "";
                    ListViewItem itmX = FileManager.SelectedItems[0];
                    listBox1.Items.Add(itmX.SubItems[0].Text);
                    listBox1.SetSelected(0, true);
                    // This mode stores the SHA-1 instead, 40 hex characters, in label2 before
                    // ConnectComodoFileIntelligence.
                    label2.Text = GetSHA1HashFromFile(listBox1.Text);
                    VirusTotal.Enabled = false;
                    CIMA.Enabled = false;
                    CAMAS.Enabled = false;
                    Intelligence.Enabled = false;
                    XAnalyze_btn.Enabled = false;
                    ConnectComodoFileIntelligence();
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

                    ListViewItem myItem = new ListViewItem();
                    myItem.Text = itmX.SubItems[0].Text;
                        myItem.SubItems.Add("File Intelligence");
                    myItem.SubItems.Add(Translation.Items[17].ToString());
                    listView1.Items.Add(myItem);
                }
                else
                {
                    MessageBox.Show(Translation.Items[67].ToString(),
                    "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (XServices_cmb.SelectedItem.ToString() == Translation.Items[12].ToString())
            {
                if (FileManager.SelectedItems.Count > 0)
                {
                    // The foreach body is only the Add. AutomaticAnalyzeStart runs once, after
                    // every selected path is queued. This branch disables no buttons and shows no
                    // message when nothing is selected.
                    foreach (ListViewItem itmX in FileManager.SelectedItems)
                        listBox1.Items.Add(itmX.Text);
                        AutomaticAnalyzeStart();
                    }
                    }

            if (XServices_cmb.SelectedItem.ToString() == Translation.Items[11].ToString())
            {
                // This mode is marked by adding a text entry to SettingsBox, which CIMAReCheck
                // checks later; the end of the run removes it.
                if (FileManager.SelectedItems.Count > 0)
                {
                    SettingsBox.Items.Add("All services: Yes");
                    textBox1.Text = "";
                    ListViewItem itmX = FileManager.SelectedItems[0];
                    listBox1.Items.Add(itmX.SubItems[0].Text);
                    VirusTotal.Enabled = false;
                    CIMA.Enabled = false;
                    CAMAS.Enabled = false;
                    Intelligence.Enabled = false;
                    XAnalyze_btn.Enabled = false;
                    // With manual reanalysis the file is uploaded. Otherwise only its SHA-256 is
                    // stored in label2, 64 hex characters, and NoUploadVirusTotal uses the
                    // service's existing report.
                    if (ManualReanalyzeCheckbox.Checked == true)
                    {
                        ConnectVirusTotal();
                    }
                    else
                    {
                        listBox1.SetSelected(0, true);
                        label2.Text = GetSHA256HashFromFile(listBox1.Text);
                        NoUploadVirusTotal();
                    }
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
                    // Only the all-services mode shows Skip_lnk and StPa_I, matching what
                    // CIMAReCheck shows while the chain continues.
                    Skip_lnk.Visible = true;
                    StPa_I.Visible = true;

                    // The chain begins with VirusTotal, so the first row carries that service
                    // name.
                    ListViewItem myItem = new ListViewItem();
                    myItem.Text = itmX.SubItems[0].Text;
                        myItem.SubItems.Add("VirusTotal");
                    myItem.SubItems.Add(Translation.Items[17].ToString());
                    listView1.Items.Add(myItem);
                }
                else
                {
                    MessageBox.Show(Translation.Items[67].ToString(),
                    "Crystal X", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                
            }
        }


        /// <summary>
        /// Reads the whole file and returns its MD5 as lowercase hex: 16 bytes become 32
        /// characters, since each byte is written with "x2". For example, byte 0x0A becomes "0a".
        /// FileMode.Open throws FileNotFoundException when the file is missing.
        /// </summary>
        public static string GetMd5HashFromFile(string fileName)
        {
            FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }

        // The SHA-1 and SHA-256 of the file, in the same lowercase hex as GetMd5HashFromFile.
        public static string GetSHA1HashFromFile(string fileName) { return GetHashFromFile(fileName, new SHA1CryptoServiceProvider()); }

        public static string GetSHA256HashFromFile(string fileName) { return GetHashFromFile(fileName, new SHA256Managed()); }

        /// <summary>
        /// Shared body for SHA-1 and SHA-256. The digest length sets the output length: 20 bytes
        /// give 40 characters, and 32 bytes give 64.
        /// </summary>
        static string GetHashFromFile(string fileName, HashAlgorithm algorithm)
        {
            byte[] retVal;
            // The using block closes the stream even when ComputeHash throws.
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                retVal = algorithm.ComputeHash(file);
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Accepts dropped files and folders and queues only .exe and .bat files into FileManager.
        /// A dropped folder is scanned twice, first for .exe and then for .bat, so its .exe files
        /// are listed first.
        /// </summary>
        private void FileManager_DragDrop(object sender, DragEventArgs e)
        {
            //First get string array of what is being dropped on the list view
            string[] dragFilePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            //Go through each object in the the array
            foreach (string path in dragFilePaths)
            {
                //If its a file use AddFileTolistView()
                if (File.Exists(path))
                {
                    // The extension test ignores case, so "SETUP.EXE" is accepted as well as
                    // "setup.exe".
                    if (string.Compare(Path.GetExtension(path), ".exe", true) == 0)
                    {
                        AddFileToListview(path);
                    }
                }
                //If its a directory, find all the files in the path and use AddFileToListview() on all files found
                else if (Directory.Exists(path))
                {
                    DirectoryInfo folder = new DirectoryInfo(path);
                    // GetFiles with a pattern and no SearchOption looks only in the folder itself,
                    // not in subfolders.
                    FileInfo[] filesInFolder = folder.GetFiles("*.exe");
                    foreach (FileInfo fileInFolder in filesInFolder)
                    {
                        AddFileToListview(fileInFolder.FullName);
                    }
                }
                
                // A dropped file matches at most one of the two extension tests, so it is added at
                // most once.
                if (File.Exists(path))
                {
                    if (string.Compare(Path.GetExtension(path), ".bat", true) == 0)
                    {
                        AddFileToListview(path);
                    }
                }
                //If its a directory, find all the files in the path and use AddFileToListview() on all files found
                else if (Directory.Exists(path))
                {
                    DirectoryInfo folder = new DirectoryInfo(path);
                    FileInfo[] filesInFolder = folder.GetFiles("*.bat");
                    foreach (FileInfo fileInFolder in filesInFolder)
                    {
                        AddFileToListview(fileInFolder.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Only drags that carry file paths get the Copy effect. Other drags do not get it, so they
        /// cannot be dropped.
        /// </summary>
        private void FileManager_DragEnter(object sender, DragEventArgs e)
        {
            //If its a file being dropped on this control, change cursor to
            //indicate that
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Adds one FileManager row for an existing file. The row text joins folder and file name
        /// with label3.Text between them.
        /// </summary>
        private void AddFileToListview(string fullFilePath)
        {
            //Checks that the path passed is infact a file
            if (!File.Exists(fullFilePath))
                return;

            //Get name and dir seperate to make everything else easier
            string filename = Path.GetFileName(fullFilePath),
               dir = Path.GetDirectoryName(fullFilePath);

            //If for some reason there is a dir seperator
            //on the end of the dir name, remove it
            if (dir.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
                dir = dir.Substring(0, dir.Length - 1);

            //Add all our collected info to the list using label 3 as seperator
            ListViewItem myItem = new ListViewItem();
            // For "C:\a.exe", GetDirectoryName gives "C:\". The trim above cuts it to "C:", so
            // label3 is not doubled with a separator.
            myItem.Text = dir + label3.Text + filename;
            FileManager.Items.Add(myItem);
        }

        /// <summary>
        /// Clicking a log line opens it with the shell's default handler when it holds a known
        /// report address. Other log lines do nothing.
        /// </summary>
        void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            {
                if (listBox2.Text.Contains("/analysis/"))                   
                {                        
                    System.Diagnostics.Process.Start(listBox2.Text);
                }

                if (listBox2.Text.Contains("v.comodo.com"))
                {
                    System.Diagnostics.Process.Start(listBox2.Text);
                }

                if (listBox2.Text.Contains("camas.comodo.com/"))
                {
                    // Report addresses from this host are opened with "&iframe=" appended to the
                    // logged text.
                    System.Diagnostics.Process.Start(listBox2.Text + "&iframe=");
                }

                if (listBox2.Text.Contains("www.nictasoft.com"))
                { 
                {
                    System.Diagnostics.Process.Start(listBox2.Text);
                }
            }
        }
        }
    }
}
