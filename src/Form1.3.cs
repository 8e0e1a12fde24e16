/*
 * Runs automatic analysis of queued files across several online scanning services, using embedded
 * web browsers. Files wait in listBox1, and the head of that list is always the current file. Each
 * service step hashes the file or uploads it, navigates a browser, adds a pending row to listView1
 * and logs progress to listBox2. timer2 polls the loaded page, choosing its branch by the address
 * in textBox1; webBrowser2_DocumentCompleted reads the File Intelligence page. SettingsBox holds
 * string flags that steer each step: "All services: Yes" marks a chained run and "Start Checkup:
 * Yes" marks checkup mode. When a file is done it leaves the queue, the controls are reset, and
 * AutomaticAnalyzeStart begins the next queued file if one remains.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
using System.Management;
using System.Media;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        #region AUTOMATIC ANALYZE
        /// <summary>
        /// Polls on every tick and picks a branch by the markers in the address held in textBox1.
        /// Because the checks are separate ifs, an address holding several markers runs several
        /// branches in one tick. The last branch reads the NictaTech verdict. It then ends the
        /// file's work, moves on to File Intelligence, or starts the next queued file.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e) 
        {
            // A VirusTotal analysis page is read once listBox3 holds exactly four entries. timer3,
            // which keeps reloading the page, is stopped first, so the final result is taken from
            // a page that is no longer being refreshed.
            if (textBox1.Text.Contains("/analysis/"))
            {
                if (listBox3.Items.Count == 4)
                {
                    timer3.Enabled = false;
                    GetFinalResultVirusTotal();
                }
            }
            // This branch handles the CIMA result page until a final verdict is shown. Polling is
            // re-armed at a 4000 ms interval. listBox3 is emptied so the next check counts from zero.
            if (textBox1.Text.Contains("/Result"))
            {
                if (Result_lbl.Text != "Normal"
                    && Result_lbl.Text != "Malware")
                {
                    timer2.Interval = 4000;
                    timer2.Enabled = true;
                    listBox3.Items.Clear();
                    CIMAReCheck();
                }
            }
            // While Result_lbl still shows the placeholder set by ConnectCAMAS, no result has been
            // read yet, so the final CAMAS result is fetched. Any other label text means the
            // result is already in. Polling then stops, and the interval drops back to 10 ms for
            // the next time timer2 is enabled.
            if (textBox1.Text.Contains("&iframe="))
            {
                if (Result_lbl.Text == "CAMAS result")
                {
                    GetFinalResultCAMAS();
                }
                else
                {
                    timer2.Enabled = false;
                    timer2.Interval = 10;
                }
            }
            if (textBox1.Text.Contains("www.nictasoft.com"))
            {
                // The NictaTech page is only read after listBox3 has at least one entry. While it
                // is empty this branch does nothing, and timer2 keeps polling.
                if (listBox3.Items.Count > 0)
                {
                    // Polling stops here and the interval is reset to 10 ms, so the next enable of
                    // timer2 fires almost at once. The bar is set to 100 even on paths that reset
                    // it to 0 a few lines later.
                    timer2.Enabled = false;
                    timer2.Interval = 10;
                    progressBar1.Value = 100;
                    // Without File Intelligence, NictaTech is the last step of an all-services run.
                    if (MAFI_cbox.Checked == false)
                        while (SettingsBox.Items.Contains("All services: Yes"))
                            SettingsBox.Items.Remove("All services: Yes");

                    //if the file has been found in Intelligence, we show details in EngineStatus field
                    if (SettingsBox.Items.Contains("Start Checkup: No"))
                    {
                        // Only the file name is shown, not the full path; for example
                        // C:\tools\setup.exe appears as setup.exe after the translated prefix.
                        EngineStatus_lbl.Text = (Translation.Items[15] + System.IO.Path.GetFileName(listBox1.Text));
                    }

                    //The following code checks the risk level of the result
                    //It executes actions: marks as Malware, Suspicious, Safe or Unknown
                    if (this.webBrowser1.DocumentText.Contains("<font color=" + label1.Text + "red" + label1.Text + "><b>[100% RISK] MALWARE detected!</b></font>"))
                    {
                        // The verdict comes from searching the raw page HTML for fixed snippets,
                        // with label1.Text placed on both sides of the colour name. The snippets
                        // are tried from 100% risk down to 0% risk, and a page matching none of
                        // them counts as Unknown. In checkup mode a Malware verdict is always
                        // written to the pending row, whatever the report checkboxes say.
                        if (SettingsBox.Items.Contains("Start Checkup: Yes"))
                        {
                            Result_lbl.Text = "Malware [100%]";
                            
                            ListViewItem itm;
                            // This overload searches the item text and its subitems, starting at
                            // index 0, and matches by prefix. The first row whose classification
                            // is still pending receives the verdict, and a null return leaves the
                            // list untouched.
                            itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0); //find the result in FileResult
                            if (itm != null)
                            {
                                itm.SubItems[2].Text = Result_lbl.Text; //modify selected result
                            }
                            // ObjectCollection.Remove drops only the first entry equal to the
                            // current text, so a path queued twice leaves one copy behind.
                            listBox1.Items.Remove(listBox1.Text);
                            Checkupfilescheck();
                        }
                        else
                        {
                            // Outside checkup mode the verdict is logged to listBox2 as a
                            // five-line record: the start text with the time, the file path, the
                            // verdict, a fixed translated line and the page address from textBox1.
                            Result_lbl.Text = "Malware [100%]";
                            listBox2.Items.Add((Translation.Items[15]).ToString() + (Translation.Items[16]).ToString() + DateTime.Now.ToString());
                            listBox2.Items.Add((Translation.Items[18]) + listBox1.Text);
                            listBox2.Items.Add((Translation.Items[19]) + Result_lbl.Text);
                            listBox2.Items.Add((Translation.Items[20]));
                            listBox2.Items.Add(textBox1.Text);

                            notifyIcon1.Visible = true;
                            // The notify icon is made visible before the balloon is requested,
                            // because a balloon tip only appears from a visible tray icon.
                            notifyIcon1.ShowBalloonTip(10000, "Crystal X", (Translation.Items[79]).ToString(), ToolTipIcon.Info);
                            Cancel_lnk.Visible = false;
                            Details_lnk.Visible = true;

                            ListViewItem itm;
                            itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0); //find the result in FileResult
                            if (itm != null)
                            {
                                itm.SubItems[2].Text = Result_lbl.Text; //modify selected result
                            }
                        }

                        //if our application is started with MAFI enabled
                        if (SettingsBox.Items.Contains("Start Checkup: No"))
                        {
                            // After an outside-checkup verdict there are two paths. If File
                            // Intelligence is enabled and an all-services run is under way, the
                            // chain continues with File Intelligence for the same file, which
                            // stays at the head of the queue. Otherwise the file's work ends here.
                            if (MAFI_cbox.Checked == true)
                            {
                                //if we want scan with all services
                                if (SettingsBox.Items.Contains("All services: Yes"))
                                {
                                    AllComodoFileIntelligence();
                                    Skip_lnk.Visible = true;
                                    Cancel_lnk.Visible = true;
                                    StPa_I.Visible = true;
                                }
                                else //if we don't want scan with all services
                                {
                                    // AutomaticAnalyzeStart adds the flag without checking for it
                                    // first, so several copies can build up. The loop walks a
                                    // snapshot in an ArrayList, so every copy can be removed from
                                    // SettingsBox.Items while iterating.
                                    ArrayList SCopyList = new ArrayList(SettingsBox.Items);
                                    foreach (Object obj in SCopyList)
                                    {
                                        if (obj.Equals("All services: Yes"))
                                            SettingsBox.Items.Remove(obj);
                                    }

                                    // This ends the file's work. The file leaves the queue, the
                                    // hash label and listBox3 are reset, and the service menu
                                    // entries and the analyze button are enabled again for the
                                    // next run.
                                    listBox1.Items.Remove(listBox1.Text);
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

                                    // If files remain, the new head of the queue starts its own
                                    // all-services run. An empty queue leaves the form idle.
                                    if (listBox1.Items.Count != 0)
                                    {

                                        AutomaticAnalyzeStart();

                                    }
                                }
                            }
                            else
                            {
                                // Without File Intelligence the file's work ends here whether or
                                // not a chained run was active, and Details_lnk is hidden again
                                // along with the run links.
                                listBox1.Items.Remove(listBox1.Text);
                                label2.Text = "Hash";
                                listBox3.Items.Clear();

                                Intelligence.Enabled = true;
                                CIMA.Enabled = true;
                                CAMAS.Enabled = true;
                                VirusTotal.Enabled = true;
                                XAnalyze_btn.Enabled = true;

                                progressBar1.Value = 0;
                                Details_lnk.Visible = false;
                                Skip_lnk.Visible = false;
                                StPa_I.Visible = false;
                                Cancel_lnk.Visible = false;

                                if (listBox1.Items.Count != 0)
                                {

                                    AutomaticAnalyzeStart();

                                }
                            }
                        }
                    }
                    else if (this.webBrowser1.DocumentText.Contains("<font color=" + label1.Text + "red" + label1.Text + "><b>[70% risk] File detected as suspicious MALWARE!</b></font>"))
                    {
                        if (SettingsBox.Items.Contains("Start Checkup: Yes"))
                        {
                            // In checkup mode a suspicious verdict is recorded only when
                            // ReportSuspiciousCheckbox is checked. Otherwise the file's row is
                            // dropped from listView1 instead.
                            if (ReportSuspiciousCheckbox.Checked == true)
                            {
                                Result_lbl.Text = ("Suspicious [70%]");
                                ListViewItem itm;
                                itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0);
                                if (itm != null)
                                {
                                    itm.SubItems[2].Text = Result_lbl.Text;
                                }
                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                            else
                            {
                                // The newest row is taken to be the current file's row. It is
                                // selected, then every selected row is removed, so any rows
                                // already selected go as well. listView1 must hold at least one
                                // row here, or the index Count - 1 is -1 and the access throws.
                                listView1.Items[listView1.Items.Count - 1].Selected = true;
                                foreach (ListViewItem itm in listView1.SelectedItems)
                                    listView1.Items.Remove(itm);

                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                        }
                        else
                        {
                            Result_lbl.Text = "Suspicious [70%]";
                            listBox2.Items.Add((Translation.Items[15]).ToString() + (Translation.Items[16]).ToString() + DateTime.Now.ToString());
                            listBox2.Items.Add((Translation.Items[18]) + listBox1.Text);
                            listBox2.Items.Add((Translation.Items[19]) + Result_lbl.Text);
                            listBox2.Items.Add((Translation.Items[20]));
                            listBox2.Items.Add(textBox1.Text);

                            notifyIcon1.Visible = true;
                            notifyIcon1.ShowBalloonTip(10000, "Crystal X", (Translation.Items[79]).ToString(), ToolTipIcon.Info);
                            Cancel_lnk.Visible = false;
                            Details_lnk.Visible = true;

                            ListViewItem itm;
                            itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0); //find the result in FileResult
                            if (itm != null)
                            {
                                itm.SubItems[2].Text = Result_lbl.Text; //modify selected result
                            }
                        }

                        // The tail after recording matches the Malware branch. File Intelligence
                        // follows when it is enabled and the run is all-services; otherwise the
                        // file ends and the next queued file starts.
                        if (SettingsBox.Items.Contains("Start Checkup: No"))
                        {
                            if (MAFI_cbox.Checked == true)
                            {
                                //if we want scan with all services
                                if (SettingsBox.Items.Contains("All services: Yes"))
                                {
                                    AllComodoFileIntelligence();
                                    Skip_lnk.Visible = true;
                                    Cancel_lnk.Visible = true;
                                    StPa_I.Visible = true;
                                }
                                else //if we don't want scan with all services
                                {
                                    ArrayList SCopyList = new ArrayList(SettingsBox.Items);
                                    foreach (Object obj in SCopyList)
                                    {
                                        if (obj.Equals("All services: Yes"))
                                            SettingsBox.Items.Remove(obj);
                                    }

                                    listBox1.Items.Remove(listBox1.Text);
                                    label2.Text = "Hash";
                                    listBox3.Items.Clear();

                                    Intelligence.Enabled = true;
                                    CIMA.Enabled = true;
                                    CAMAS.Enabled = true;
                                    VirusTotal.Enabled = true;
                                    XAnalyze_btn.Enabled = true;

                                    progressBar1.Value = 0;
                                    Cancel_lnk.Visible = false;
                                    Skip_lnk.Visible = false;
                                    StPa_I.Visible = false;

                                    if (listBox1.Items.Count != 0)
                                    {
                                        AutomaticAnalyzeStart();
                                    }
                                }
                            }
                            else
                            {
                                listBox1.Items.Remove(listBox1.Text);
                                label2.Text = "Hash";
                                listBox3.Items.Clear();

                                Intelligence.Enabled = true;
                                CIMA.Enabled = true;
                                CAMAS.Enabled = true;
                                VirusTotal.Enabled = true;
                                XAnalyze_btn.Enabled = true;

                                progressBar1.Value = 0;
                                Details_lnk.Visible = false;
                                Skip_lnk.Visible = false;
                                StPa_I.Visible = false;
                                Cancel_lnk.Visible = false;

                                if (listBox1.Items.Count != 0)
                                {

                                    AutomaticAnalyzeStart();

                                }
                            }
                        }
                    }
                    else if (this.webBrowser1.DocumentText.Contains("<font color=" + label1.Text + "gray" + label1.Text + "><b>[10% risk] Safe file. (This is auto-verdict)</b></font>"))
                    {
                        // Both the 10% auto-verdict and the 0% verdict below map to Safe. In
                        // checkup mode either one is recorded only when ReportSafeCheckbox is
                        // checked.
                        if (SettingsBox.Items.Contains("Start Checkup: Yes"))
                        {
                            if (ReportSafeCheckbox.Checked == true)
                            {
                                Result_lbl.Text = ("Safe");
                                ListViewItem itm;
                                itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0);
                                if (itm != null)
                                {
                                    itm.SubItems[2].Text = Result_lbl.Text;
                                }
                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                            else
                            {
                                listView1.Items[listView1.Items.Count - 1].Selected = true;
                                foreach (ListViewItem itm in listView1.SelectedItems)
                                    listView1.Items.Remove(itm);

                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                        }
                        else
                        {
                            Result_lbl.Text = "Safe";
                            listBox2.Items.Add((Translation.Items[15]).ToString() + (Translation.Items[16]).ToString() + DateTime.Now.ToString());
                            listBox2.Items.Add((Translation.Items[18]) + listBox1.Text);
                            listBox2.Items.Add((Translation.Items[19]) + Result_lbl.Text);
                            listBox2.Items.Add((Translation.Items[20]));
                            listBox2.Items.Add(textBox1.Text);

                            notifyIcon1.Visible = true;
                            notifyIcon1.ShowBalloonTip(10000, "Crystal X", (Translation.Items[79]).ToString(), ToolTipIcon.Info);
                            Cancel_lnk.Visible = false;
                            Details_lnk.Visible = true;

                            ListViewItem itm;
                            itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0); //find the result in FileResult
                            if (itm != null)
                            {
                                itm.SubItems[2].Text = Result_lbl.Text; //modify selected result
                            }
                        }

                        if (SettingsBox.Items.Contains("Start Checkup: No"))
                        {
                            if (MAFI_cbox.Checked == true)
                            {
                                //if we want scan with all services
                                if (SettingsBox.Items.Contains("All services: Yes"))
                                {
                                    AllComodoFileIntelligence();
                                    Skip_lnk.Visible = true;
                                    Cancel_lnk.Visible = true;
                                    StPa_I.Visible = true;
                                }
                                else //if we don't want scan with all services
                                {
                                    ArrayList SCopyList = new ArrayList(SettingsBox.Items);
                                    foreach (Object obj in SCopyList)
                                    {
                                        if (obj.Equals("All services: Yes"))
                                            SettingsBox.Items.Remove(obj);
                                    }

                                    listBox1.Items.Remove(listBox1.Text);
                                    label2.Text = "Hash";
                                    listBox3.Items.Clear();

                                    Intelligence.Enabled = true;
                                    CIMA.Enabled = true;
                                    CAMAS.Enabled = true;
                                    VirusTotal.Enabled = true;
                                    XAnalyze_btn.Enabled = true;

                                    progressBar1.Value = 0;
                                    Cancel_lnk.Visible = false;
                                    Skip_lnk.Visible = false;
                                    StPa_I.Visible = false;

                                    if (listBox1.Items.Count != 0)
                                    {
                                        AutomaticAnalyzeStart();
                                    }
                                }
                            }
                            else
                            {
                                listBox1.Items.Remove(listBox1.Text);
                                label2.Text = "Hash";
                                listBox3.Items.Clear();

                                Intelligence.Enabled = true;
                                CIMA.Enabled = true;
                                CAMAS.Enabled = true;
                                VirusTotal.Enabled = true;
                                XAnalyze_btn.Enabled = true;

                                progressBar1.Value = 0;
                                Details_lnk.Visible = false;
                                Skip_lnk.Visible = false;
                                StPa_I.Visible = false;
                                Cancel_lnk.Visible = false;

                                if (listBox1.Items.Count != 0)
                                {

                                    AutomaticAnalyzeStart();
                                }
                            }
                        }
                    }
                    else if (this.webBrowser1.DocumentText.Contains("<font color=" + label1.Text + "green" + label1.Text + "><b>[0% risk] Safe.</b></font>"))
                    {
                        if (SettingsBox.Items.Contains("Start Checkup: Yes"))
                        {
                            if (ReportSafeCheckbox.Checked == true)
                            {
                                Result_lbl.Text = ("Safe");
                                ListViewItem itm;
                                itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0);
                                if (itm != null)
                                {
                                    itm.SubItems[2].Text = Result_lbl.Text;
                                }
                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                            else
                            {
                                listView1.Items[listView1.Items.Count - 1].Selected = true;
                                foreach (ListViewItem itm in listView1.SelectedItems)
                                    listView1.Items.Remove(itm);

                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                        }
                        else
                        {
                            Result_lbl.Text = "Safe";
                            listBox2.Items.Add((Translation.Items[15]).ToString() + (Translation.Items[16]).ToString() + DateTime.Now.ToString());
                            listBox2.Items.Add((Translation.Items[18]) + listBox1.Text);
                            listBox2.Items.Add((Translation.Items[19]) + Result_lbl.Text);
                            listBox2.Items.Add((Translation.Items[20]));
                            listBox2.Items.Add(textBox1.Text);

                            notifyIcon1.Visible = true;
                            notifyIcon1.ShowBalloonTip(10000, "Crystal X", (Translation.Items[79]).ToString(), ToolTipIcon.Info);
                            Cancel_lnk.Visible = false;
                            Details_lnk.Visible = true;

                            ListViewItem itm;
                            itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0); //find the result in FileResult
                            if (itm != null)
                            {
                                itm.SubItems[2].Text = Result_lbl.Text; //modify selected result
                            }
                        }

                        if (SettingsBox.Items.Contains("Start Checkup: No"))
                        {
                            if (MAFI_cbox.Checked == true)
                            {
                                //if we want scan with all services
                                if (SettingsBox.Items.Contains("All services: Yes"))
                                {
                                    AllComodoFileIntelligence();
                                    Skip_lnk.Visible = true;
                                    Cancel_lnk.Visible = true;
                                    StPa_I.Visible = true;
                                }
                                else //if we don't want scan with all services
                                {
                                    ArrayList SCopyList = new ArrayList(SettingsBox.Items);
                                    foreach (Object obj in SCopyList)
                                    {
                                        if (obj.Equals("All services: Yes"))
                                            SettingsBox.Items.Remove(obj);
                                    }

                                    listBox1.Items.Remove(listBox1.Text);
                                    label2.Text = "Hash";
                                    listBox3.Items.Clear();

                                    Intelligence.Enabled = true;
                                    CIMA.Enabled = true;
                                    CAMAS.Enabled = true;
                                    VirusTotal.Enabled = true;
                                    XAnalyze_btn.Enabled = true;

                                    progressBar1.Value = 0;
                                    Cancel_lnk.Visible = false;
                                    Skip_lnk.Visible = false;
                                    StPa_I.Visible = false;

                                    if (listBox1.Items.Count != 0)
                                    {
                                        AutomaticAnalyzeStart();
                                    }
                                }
                            }
                            else
                            {
                                listBox1.Items.Remove(listBox1.Text);
                                label2.Text = "Hash";
                                listBox3.Items.Clear();

                                Intelligence.Enabled = true;
                                CIMA.Enabled = true;
                                CAMAS.Enabled = true;
                                VirusTotal.Enabled = true;
                                XAnalyze_btn.Enabled = true;

                                progressBar1.Value = 0;
                                Details_lnk.Visible = false;
                                Skip_lnk.Visible = false;
                                StPa_I.Visible = false;
                                Cancel_lnk.Visible = false;

                                if (listBox1.Items.Count != 0)
                                {

                                    AutomaticAnalyzeStart();
                                }
                            }
                        }
                    }
                    else
                    {
                        // A page with none of the snippets is classed as Unknown, including one
                        // whose wording or markup differs in any character. In checkup mode it is
                        // recorded only when ReportUnknownCheckbox is checked.
                        if (SettingsBox.Items.Contains("Start Checkup: Yes"))
                        {
                            if (ReportUnknownCheckbox.Checked == true)
                            {
                                Result_lbl.Text = ("Unknown");
                                ListViewItem itm;
                                itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0);
                                if (itm != null)
                                {
                                    itm.SubItems[2].Text = Result_lbl.Text;
                                }
                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                            else
                            {
                                listView1.Items[listView1.Items.Count - 1].Selected = true;
                                foreach (ListViewItem itm in listView1.SelectedItems)
                                    listView1.Items.Remove(itm);

                                listBox1.Items.Remove(listBox1.Text);
                                Checkupfilescheck();
                            }
                        }
                        else
                        {
                            Result_lbl.Text = "Unknown";
                            listBox2.Items.Add((Translation.Items[15]).ToString() + (Translation.Items[16]).ToString() + DateTime.Now.ToString());
                            listBox2.Items.Add((Translation.Items[18]) + listBox1.Text);
                            listBox2.Items.Add((Translation.Items[19]) + Result_lbl.Text);
                            listBox2.Items.Add((Translation.Items[20]));
                            listBox2.Items.Add(textBox1.Text);

                            notifyIcon1.Visible = true;
                            notifyIcon1.ShowBalloonTip(10000, "Crystal X", (Translation.Items[79]).ToString(), ToolTipIcon.Info);
                            Cancel_lnk.Visible = false;
                            Details_lnk.Visible = true;

                            ListViewItem itm;
                            itm = listView1.FindItemWithText((Translation.Items[17]).ToString(), true, 0); //find the result in FileResult
                            if (itm != null)
                            {
                                itm.SubItems[2].Text = Result_lbl.Text; //modify selected result
                            }
                        }

                        // The same end-of-verdict handling as the branches above applies to
                        // Unknown.
                        if (SettingsBox.Items.Contains("Start Checkup: No"))
                        {
                            if (MAFI_cbox.Checked == true)
                            {
                                //if we want scan with all services
                                if (SettingsBox.Items.Contains("All services: Yes"))
                                {
                                    AllComodoFileIntelligence();
                                    Skip_lnk.Visible = true;
                                    Cancel_lnk.Visible = true;
                                    StPa_I.Visible = true;
                                }
                                else //if we don't want scan with all services
                                {
                                    ArrayList SCopyList = new ArrayList(SettingsBox.Items);
                                    foreach (Object obj in SCopyList)
                                    {
                                        if (obj.Equals("All services: Yes"))
                                            SettingsBox.Items.Remove(obj);
                                    }

                                    listBox1.Items.Remove(listBox1.Text);
                                    label2.Text = "Hash";
                                    listBox3.Items.Clear();

                                    Intelligence.Enabled = true;
                                    CIMA.Enabled = true;
                                    CAMAS.Enabled = true;
                                    VirusTotal.Enabled = true;
                                    XAnalyze_btn.Enabled = true;

                                    progressBar1.Value = 0;
                                    Cancel_lnk.Visible = false;
                                    Skip_lnk.Visible = false;
                                    StPa_I.Visible = false;

                                    if (listBox1.Items.Count != 0)
                                    {
                                        AutomaticAnalyzeStart();
                                    }
                                }
                            }
                            else
                            {
                                listBox1.Items.Remove(listBox1.Text);
                                label2.Text = "Hash";
                                listBox3.Items.Clear();

                                Intelligence.Enabled = true;
                                CIMA.Enabled = true;
                                CAMAS.Enabled = true;
                                VirusTotal.Enabled = true;
                                XAnalyze_btn.Enabled = true;

                                progressBar1.Value = 0;
                                Details_lnk.Visible = false;
                                Skip_lnk.Visible = false;
                                StPa_I.Visible = false;
                                Cancel_lnk.Visible = false;

                                if (listBox1.Items.Count != 0)
                                {

                                    AutomaticAnalyzeStart();
                                }
                            }
                        }
                    }

                }
            }
        }

        #region ALL SERVICES
        // The steps of an all-services run after VirusTotal. Each starts its service for the file
        // at the head of the queue as that service's single click does, and adds the file's row.
        private void AllValkyrie()
        {
            // Clearing textBox1 keeps timer2_Tick from matching the previous service's page
            // address until a new one is set. Selecting index 0 makes listBox1.Text the head of
            // the queue, so every step in a chain works on the same file, and listBox1 must not be
            // empty. With ManualReanalyzeCheckbox checked this step opens the CIMA page; otherwise
            // it looks up the file's SHA-1 without uploading.
            textBox1.Text = "";
            listBox1.SetSelected(0, true);
            if (ManualReanalyzeCheckbox.Checked == true)
            {
                ConnectCIMA();
            }
            else
            {
                label2.Text = GetSHA1HashFromFile(listBox1.Text);
                NoUploadValkyrie();
            }
            AddAnalysisRow("Valkyrie");
        }

        private void AllCAMAS()
        {
            textBox1.Text = "";
            listBox1.SetSelected(0, true);
            if (ManualReanalyzeCheckbox.Checked == true)
            {
                ConnectCAMAS();
            }
            else
            {
                // CAMAS lookups use SHA-256, which is placed in label2 before the no-upload lookup
                // runs.
                label2.Text = GetSHA256HashFromFile(listBox1.Text);
                NoUploadCAMAS();
            }
            AddAnalysisRow("CAMAS");
        }

        private void AllNictaTech()
        {
            textBox1.Text = "";
            listBox1.SetSelected(0, true);
            // NictaTech has no upload path. The MD5 goes into label2 first, because
            // ConnectNictaTech builds the lookup address from label2.Text.
            label2.Text = GetMd5HashFromFile(listBox1.Text);
            ConnectNictaTech();
            AddAnalysisRow("NictaTech");
        }

        private void AllComodoFileIntelligence()
        {
            textBox1.Text = "";
            listBox1.SetSelected(0, true);
            // The SHA-1 must be in label2 before ConnectComodoFileIntelligence runs, since that
            // method appends label2.Text to the lookup address.
            label2.Text = GetSHA1HashFromFile(listBox1.Text);
            ConnectComodoFileIntelligence();
            AddAnalysisRow("File Intelligence");
        }

        /// <summary>
        /// Each service step adds one row with three columns: the file path, the service name, and
        /// the translated pending text. timer2_Tick, Skip_lnk_LinkClicked and
        /// webBrowser2_DocumentCompleted find the row to update by that pending text, and they act
        /// on the first match. That means the oldest pending row is the one that gets the verdict.
        /// </summary>
        private void AddAnalysisRow(string service)
        {
            ListViewItem result = new ListViewItem();
            result.Text = listBox1.Text;
            result.SubItems.Add(service);
            result.SubItems.Add(Translation.Items[17].ToString());  // Checking
            listView1.Items.Add(result);
        }

        /// <summary>
        /// Starts the all-services run for the file at the head of the queue, as the
        /// all-services entry of XAnalyze_btn_Click does for one file.
        /// </summary>
        private void AutomaticAnalyzeStart()
        {
            // The flag marks this as a chained run, so a verdict moves on to the next service
            // instead of ending the file. The end-of-file paths in this file remove all copies of
            // the flag.
            SettingsBox.Items.Add("All services: Yes");
            textBox1.Text = "";
            listBox1.SetSelected(0, true);
            // The service entries and the analyze button are disabled so a second analysis cannot
            // start during this one. The end-of-file paths enable them again.
            VirusTotal.Enabled = false;
            CIMA.Enabled = false;
            CAMAS.Enabled = false;
            Intelligence.Enabled = false;
            XAnalyze_btn.Enabled = false;
            // With manual re-analysis the file goes through the VirusTotal upload page. Otherwise
            // only a SHA-256 lookup is made.
            if (ManualReanalyzeCheckbox.Checked == true)
            {
                ConnectVirusTotal();
            }
            else
            {
                label2.Text = GetSHA256HashFromFile(listBox1.Text);
                NoUploadVirusTotal();
            }
            // The form switches to the results view. listView1 is shown, the file manager and its
            // buttons are hidden, and the cancel, skip and status controls stay visible while the
            // run lasts.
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
            Skip_lnk.Visible = true;
            StPa_I.Visible = true;
            AddAnalysisRow("VirusTotal");
        }

        private void Allservices_Click(object sender, EventArgs e)
        {
            // The menu item sets the combo to the translated all-services entry and then calls the
            // analyze button's handler, so both the menu and the button go through
            // XAnalyze_btn_Click.
            XServices_cmb.SelectedItem = Translation.Items[11].ToString();
            XAnalyze_btn_Click(sender, e);
        }

        private void Automaticanalyze_Click(object sender, EventArgs e)
        {
            // The same applies to the automatic entry, which selects its own translated combo text
            // before calling the same handler.
            XServices_cmb.SelectedItem = Translation.Items[12].ToString();
            XAnalyze_btn_Click(sender, e);
        }

        /// <summary>
        /// Moves an all-services run past the service it waits on: that service's pending row
        /// goes, and the next service starts, or the file is done.
        /// </summary>
        private void Skip_lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Every polling timer is stopped and timer2's interval is reset to 10 ms, so no tick
            // meant for the skipped service acts on a page after the skip.
            timer1.Enabled = false;
            timer2.Enabled = false;
            timer2.Interval = 10;
            timer3.Enabled = false;
            timer4.Enabled = false;
            // The first row still showing the pending text names the service being waited on. If
            // there is no such row, there is nothing to skip and the method returns.
            ListViewItem pending = listView1.FindItemWithText(Translation.Items[17].ToString());
            if (pending == null)
                return;
            string service = pending.SubItems[1].Text;
            listView1.Items.Remove(pending);
            // The chain runs VirusTotal, Valkyrie, CAMAS, NictaTech, then File Intelligence only
            // when MAFI_cbox is checked. For example, skipping while the pending row says CAMAS
            // removes that row and starts NictaTech for the same file. Skipping NictaTech with
            // MAFI_cbox unchecked ends the file.
            if (service == "VirusTotal")
                AllValkyrie();
            else if (service == "Valkyrie")
                AllCAMAS();
            else if (service == "CAMAS")
                AllNictaTech();
            else if (service == "NictaTech" && MAFI_cbox.Checked == true)
                AllComodoFileIntelligence();
            else
            {
                // Blanking webBrowser2 replaces any File Intelligence page still loading.
                // webBrowser2_DocumentCompleted finds no verdict text on the blank page and
                // returns early.
                webBrowser2.Navigate("about:blank");
                while (SettingsBox.Items.Contains("All services: Yes"))
                    SettingsBox.Items.Remove("All services: Yes");
                listBox1.Items.Remove(listBox1.Text);
                label2.Text = "Hash";
                listBox3.Items.Clear();
                Intelligence.Enabled = true;
                CIMA.Enabled = true;
                CAMAS.Enabled = true;
                VirusTotal.Enabled = true;
                XAnalyze_btn.Enabled = true;
                progressBar1.Value = 0;
                Cancel_lnk.Visible = false;
                Skip_lnk.Visible = false;
                StPa_I.Visible = false;
                if (listBox1.Items.Count != 0)
                {
                    AutomaticAnalyzeStart();
                }
            }
        }
        #endregion

        /// <summary>
        /// Reloads the page at the address in textBox1 on each tick. ReAnalyseVirusTotal enables
        /// this timer, and timer2_Tick stops it once listBox3 holds four entries.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e) { webBrowser1.Navigate(textBox1.Text); }

        #endregion
        
        private void ChooseFile()
        {
            // Only a confirmed choice adds the chosen path to FileManager as a new row. Cancelling
            // the dialog adds nothing.
            DialogResult Result = new DialogResult();
            Result = openFileDialog1.ShowDialog();
            if (Result == DialogResult.OK)
            {
                System.Windows.Forms.ListViewItem pItem = new System.Windows.Forms.ListViewItem();
                pItem.Text = openFileDialog1.FileName;
                FileManager.Items.Add(pItem);
            }

        }

        #region AUTOMATIC FILE INTELLIGENCE
        
        private void FileManager_MouseDown(object sender, MouseEventArgs e)
        {
            // The analysis menu entries are shown only when FileManager has files. The File
            // Intelligence entry also needs MAFI_cbox, and the automatic entry needs
            // AutomaticReanalyzeCheckbox. The check runs for every mouse button, so a left click
            // on a non-empty list also re-enables XAnalyze_btn.
            if (FileManager.Items.Count == 0)
            {
                //Hide context menu items

                VirusTotal.Visible = false;
                CIMA.Visible = false;
                CAMAS.Visible = false;
                Intelligence.Visible = false;
                Fileintelligence.Visible = false;
                Automaticanalyze.Visible = false;

                Allservices.Visible = false;
            }
            else
            {
                VirusTotal.Visible = true;
                CIMA.Visible = true;
                CAMAS.Visible = true;
                Intelligence.Visible = true;

                if (MAFI_cbox.Checked == true)
                {
                    Fileintelligence.Visible = true;
                }
                else
                {
                    Fileintelligence.Visible = false;
                }

                if (AutomaticReanalyzeCheckbox.Checked == true)
                {
                    Automaticanalyze.Visible = true;
                }
                else
                {
                    Automaticanalyze.Visible = false;
                }

                Allservices.Visible = true;
                XAnalyze_btn.Enabled = true;
            }

            // Only a right click opens the menu, placed at the click point in FileManager's own
            // coordinates.
            if (e.Button == MouseButtons.Right)
            {
                //context menu visible
                AnalyseWithMenu.Show(FileManager, new Point(e.X, e.Y));
            }
        }
        
        #endregion

        #region CONNECTION

        private void ConnectVirusTotal()
        {
            // Each Connect method clears listBox3, sets Result_lbl to a placeholder and starts
            // navigation. The placeholder lets later code tell that no verdict has been read yet.
            // On the progress bar, 8 marks this first stage; later stages set 30, 65 and 100.
            listBox3.Items.Clear();
            Result_lbl.Text = "VirusTotal Result";
            webBrowser1.Navigate("www.virustotal.com");
            listBox2.Items.Add(Translation.Items[FEATURE_DISABLE_NAVIGATION_SOUNDS].ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            progressBar1.Value = 8;
        }

        private void ConnectCIMA()
        {
            listBox3.Items.Clear();
            Result_lbl.Text = "CIMA Result";
            webBrowser1.Navigate("http://v.comodo.com/");
            listBox2.Items.Add((Translation.Items[22]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            progressBar1.Value = 8;
        }

        private void ConnectNictaTech()
        {
            listBox3.Items.Clear();
            Result_lbl.Text = "Intelligence Result";
            webBrowser1.Navigate("http://www.nictasoft.com/ace/md5/" + label2.Text);

            // The log line is written only outside checkup mode, so checkup runs keep listBox2
            // free of NictaTech entries.
            if (SettingsBox.Items.Contains("Start Checkup: No"))
            {
                listBox2.Items.Add((Translation.Items[23]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            }

            progressBar1.Value = 8;
            // timer2 starts polling at once. Its NictaTech branch waits until listBox3 has an
            // entry before reading the page.
            timer2.Enabled = true;
        }

        private void ConnectComodoFileIntelligence()
        {
            listBox3.Items.Clear();
            Result_lbl.Text = "File Intelligence result";
            // The lookup is by the SHA-1 held in label2.Text; webBrowser2_DocumentCompleted reads it.
            webBrowser2.Navigate("http://fileintelligence.comodo.com/windows/?sha1=" + label2.Text);
            listBox2.Items.Add((Translation.Items[74]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            progressBar1.Value = 8;
        }

        /// <summary>
        /// Reads the File Intelligence verdict from its page. It ends the work on the file, or on
        /// an all-services run goes on with the next queued file.
        /// </summary>
        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The texts of FIMalware, FISafe and FIUnknown are searched in that order. A page
            // holding more than one of them gets the first match, so Malware wins over Safe and
            // Safe wins over Unknown.
            if (webBrowser2.DocumentText.Contains(FIMalware.Text))
                Result_lbl.Text = "Malware";
            else if (webBrowser2.DocumentText.Contains(FISafe.Text))
                Result_lbl.Text = "Safe";
            else if (webBrowser2.DocumentText.Contains(FIUnknown.Text))
                Result_lbl.Text = "Unknown";
            else
                return; // about:blank after a cancel, or a page without a verdict

            // Reaching 100 marks the verdict; the bar is reset to 0 further down once the file's
            // work is done.
            progressBar1.Value = 100;
            listBox2.Items.Add(Translation.Items[72].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
            listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
            listBox2.Items.Add(Translation.Items[73].ToString() + Result_lbl.Text);
            listBox2.Items.Add(webBrowser2.Url.AbsoluteUri);
            notifyIcon1.Visible = true;
            notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[87].ToString(), ToolTipIcon.Info);
            EngineStatus_lbl.Text = Translation.Items[88].ToString() + System.IO.Path.GetFileName(listBox1.Text);
            // The first pending row receives the verdict. If there is none, the verdict is only
            // logged to listBox2.
            var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
            if (i1 != null)
                i1.SubItems[2].Text = Result_lbl.Text;

            // File Intelligence is the last step of a chain, so the chained-run flag is cleared
            // here and the file's work ends.
            ArrayList SCopyList = new ArrayList(SettingsBox.Items);
            foreach (Object obj in SCopyList)
            {
                if (obj.Equals("All services: Yes"))
                    SettingsBox.Items.Remove(obj);
            }
            listBox1.Items.Remove(listBox1.Text);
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
            // On this path Details_lnk is left visible after the reset, so the logged record stays
            // reachable.
            Details_lnk.Visible = true;
            if (listBox1.Items.Count != 0)
            {
                AutomaticAnalyzeStart();
            }
        }

        private void ConnectCAMAS()
        {
            listBox3.Items.Clear();
            Result_lbl.Text = "CAMAS result";
            // Polling and page reloads are stopped before the CAMAS page loads, so ticks set up
            // for an earlier service do not act on it.
            timer2.Enabled = false;
            timer3.Enabled = false;
            webBrowser1.Navigate("http://camas.comodo.com/");
            listBox2.Items.Add((Translation.Items[24]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            progressBar1.Value = 8;
        }
        #endregion

        #region ANALYZE
        private void SubmittoVirusTotal()
        {
            // Selecting index 0 makes the head of the queue current. The page must already be
            // loaded and contain these element ids, because a missing element makes GetElementById
            // return null. Clicking the picker element also enables timer1.
            listBox1.SetSelected(0, true);

            //If there's no such item, we're done
            if (listBox1.SelectedIndex == -1)
                System.Windows.Forms.MessageBox.Show(Translation.Items[81].ToString());
            else { timer1.Enabled = true; webBrowser1.Document.GetElementById("file-choosen").InvokeMember("click"); }

            // The scan button is clicked after the picker step, then the log line and progress
            // value 30 mark the submit stage.
            webBrowser1.Document.GetElementById("btn-scan-file").InvokeMember("click");
            listBox2.Items.Add((Translation.Items[25]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            progressBar1.Value = 30;
        }

        private void SubmittoCIMA()
        {
            // Same pattern for CIMA: the head of the queue is selected, the page's picker element
            // is clicked and timer1 is enabled.
            listBox1.SetSelected(0, true);

            //If there's no such item, we're done
            if (listBox1.SelectedIndex == -1)
                System.Windows.Forms.MessageBox.Show(Translation.Items[81].ToString());
            else { timer1.Enabled = true; webBrowser1.Document.GetElementById("filepc").InvokeMember("click"); }

            // The upload button id is specific to the CIMA page. The click comes after the picker
            // step.
            webBrowser1.Document.GetElementById("ctl00_ContentPlaceHolder1_uploadfile1_btnUpload").InvokeMember("click");
            listBox2.Items.Add((Translation.Items[26]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            progressBar1.Value = 30;
        }

        private void SubmittoCAMAS()
        {
            // Same pattern for CAMAS, using that page's own picker and upload element ids.
            listBox1.SetSelected(0, true);

            //If there's no such item, we're done
            if (listBox1.SelectedIndex == -1)
                System.Windows.Forms.MessageBox.Show(Translation.Items[81].ToString());
            else { timer1.Enabled = true; webBrowser1.Document.GetElementById("file").InvokeMember("click"); }

            webBrowser1.Document.GetElementById("upload").InvokeMember("click");
            listBox2.Items.Add((Translation.Items[27]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            progressBar1.Value = 30;
        }
        #endregion

        #region RE-ANALYZE
        /// <summary>
        /// Clicks the reanalyse button on the loaded VirusTotal page, after starting timer2 to poll
        /// and timer3 to reload the page. timer2_Tick reads the final result once listBox3 holds
        /// four entries, and progress moves to 65.
        /// </summary>
        private void ReAnalyseVirusTotal()
        {timer2.Enabled = true; timer3.Enabled = true; webBrowser1.Document.GetElementById("btn-file-reanalyse").InvokeMember("click");
            listBox2.Items.Add((Translation.Items[28]).ToString() + (Translation.Items[80]).ToString() + DateTime.Now.ToString());
            EngineStatus_lbl.Text = (Translation.Items[29] + System.IO.Path.GetFileName(listBox1.Text));
            progressBar1.Value = 65; }
        #endregion

    }
}
