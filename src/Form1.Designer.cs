using System;
using System.Windows.Forms;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
        private void timer4_Tick(object sender, System.EventArgs e)
        {
            if (textBox1.Text == "VirusTotal")
            {
                textBox1.Text = "https://www.virustotal.com/file/" + label2.Text + "/analysis/";
                timer4.Enabled = false;
                progressBar1.Value = 100;
                timer3.Enabled = false;
                listBox2.Items.Add(Translation.Items[35].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());

                if (webBrowser3.DocumentText.Contains("0 /"))
                {
                    Result_lbl.Text = "0 Detected / 0%";
                }
                if (webBrowser3.DocumentText.Contains("1 /"))
                {
                    Result_lbl.Text = "1 Detected / 2.17%";
                }
                if (webBrowser3.DocumentText.Contains("2 /"))
                {
                    Result_lbl.Text = "2 Detected / 4.35%";
                }
                if (webBrowser3.DocumentText.Contains("3 /"))
                {
                    Result_lbl.Text = "3 Detected / 6.52%";
                }
                if (webBrowser3.DocumentText.Contains("4 /"))
                {
                    Result_lbl.Text = "4 Detected / 8.70%";
                }
                if (webBrowser3.DocumentText.Contains("5 /"))
                {
                    Result_lbl.Text = "5 Detected / 10.87%";
                }
                if (webBrowser3.DocumentText.Contains("6 /"))
                {
                    Result_lbl.Text = "6 Detected / 13.04%";
                }
                if (webBrowser3.DocumentText.Contains("7 /"))
                {
                    Result_lbl.Text = "7 Detected / 15.22%";
                }
                if (webBrowser3.DocumentText.Contains("8 /"))
                {
                    Result_lbl.Text = "8 Detected / 17.39%";
                }
                if (webBrowser3.DocumentText.Contains("9 /"))
                {
                    Result_lbl.Text = "9 Detected / 19.57%";
                }
                if (webBrowser3.DocumentText.Contains("10 /"))
                {
                    Result_lbl.Text = "10 Detected / 21.74%";
                }
                if (webBrowser3.DocumentText.Contains("11 /"))
                {
                    Result_lbl.Text = "11 Detected / 23.91%";
                }
                if (webBrowser3.DocumentText.Contains("12 /"))
                {
                    Result_lbl.Text = "12 Detected / 26.09%";
                }
                if (webBrowser3.DocumentText.Contains("13 /"))
                {
                    Result_lbl.Text = "13 Detected / 28.26%";
                }
                if (webBrowser3.DocumentText.Contains("14 /"))
                {
                    Result_lbl.Text = "14 Detected / 30.43%";
                }
                if (webBrowser3.DocumentText.Contains("15 /"))
                {
                    Result_lbl.Text = "15 Detected / 32.61%";
                }
                if (webBrowser3.DocumentText.Contains("16 /"))
                {
                    Result_lbl.Text = "16 Detected / 34.78%";
                }
                if (webBrowser3.DocumentText.Contains("17 /"))
                {
                    Result_lbl.Text = "17 Detected / 36.96%";
                }
                if (webBrowser3.DocumentText.Contains("18 /"))
                {
                    Result_lbl.Text = "18 Detected / 39.13%";
                }
                if (webBrowser3.DocumentText.Contains("19 /"))
                {
                    Result_lbl.Text = "19 Detected / 41.30%";
                }
                if (webBrowser3.DocumentText.Contains("20 /"))
                {
                    Result_lbl.Text = "20 Detected / 43.48%";
                }
                if (webBrowser3.DocumentText.Contains("21 /"))
                {
                    Result_lbl.Text = "21 Detected / 45.65%";
                }
                if (webBrowser3.DocumentText.Contains("22 /"))
                {
                    Result_lbl.Text = "22 Detected / 47.83%";
                }
                if (webBrowser3.DocumentText.Contains("23 /"))
                {
                    Result_lbl.Text = "23 Detected / 50%";
                }
                if (webBrowser3.DocumentText.Contains("24 /"))
                {
                    Result_lbl.Text = "24 Detected / 52.17%";
                }
                if (webBrowser3.DocumentText.Contains("25 /"))
                {
                    Result_lbl.Text = "25 Detected / 54.35%";
                }
                if (webBrowser3.DocumentText.Contains("26 /"))
                {
                    Result_lbl.Text = "26 Detected / 56.52%";
                }
                if (webBrowser3.DocumentText.Contains("27 /"))
                {
                    Result_lbl.Text = "27 Detected / 58.70%";
                }
                if (webBrowser3.DocumentText.Contains("28 /"))
                {
                    Result_lbl.Text = "28 Detected / 60.87%";
                }
                if (webBrowser3.DocumentText.Contains("29 /"))
                {
                    Result_lbl.Text = "29 Detected / 63.04%";
                }
                if (webBrowser3.DocumentText.Contains("30 /"))
                {
                    Result_lbl.Text = "30 Detected / 65.22%";
                }
                if (webBrowser3.DocumentText.Contains("31 /"))
                {
                    Result_lbl.Text = "31 Detected / 67.39%";
                }
                if (webBrowser3.DocumentText.Contains("32 /"))
                {
                    Result_lbl.Text = "32 Detected / 69.57%";
                }
                if (webBrowser3.DocumentText.Contains("33 /"))
                {
                    Result_lbl.Text = "33 Detected / 71.74%";
                }
                if (webBrowser3.DocumentText.Contains("34 /"))
                {
                    Result_lbl.Text = "34 Detected / 73.91%";
                }
                if (webBrowser3.DocumentText.Contains("35 /"))
                {
                    Result_lbl.Text = "35 Detected / 76.09%";
                }
                if (webBrowser3.DocumentText.Contains("36 /"))
                {
                    Result_lbl.Text = "36 Detected / 78.26%";
                }
                if (webBrowser3.DocumentText.Contains("37 /"))
                {
                    Result_lbl.Text = "37 Detected / 80.43%";
                }
                if (webBrowser3.DocumentText.Contains("38 /"))
                {
                    Result_lbl.Text = "38 Detected / 82.61%";
                }
                if (webBrowser3.DocumentText.Contains("39 /"))
                {
                    Result_lbl.Text = "39 Detected / 84.78%";
                }
                if (webBrowser3.DocumentText.Contains("40 /"))
                {
                    Result_lbl.Text = "40 Detected / 86.96%";
                }
                if (webBrowser3.DocumentText.Contains("41 /"))
                {
                    Result_lbl.Text = "41 Detected / 89.13%";
                }
                if (webBrowser3.DocumentText.Contains("42 /"))
                {
                    Result_lbl.Text = "42 Detected / 91.30%";
                }
                if (webBrowser3.DocumentText.Contains("43 /"))
                {
                    Result_lbl.Text = "43 Detected / 93.48%";
                }
                if (webBrowser3.DocumentText.Contains("44 /"))
                {
                    Result_lbl.Text = "44 Detected / 95.65%";
                }
                if (webBrowser3.DocumentText.Contains("45 /"))
                {
                    Result_lbl.Text = "45 Detected / 97.83%";
                }
                if (webBrowser3.DocumentText.Contains("46 /"))
                {
                    Result_lbl.Text = "46 Detected / 100%";
                }
                Result_lbl.Text = DetectedAbove46(webBrowser3.DocumentText, Result_lbl.Text);
                if (webBrowser3.DocumentText.Contains("File not found"))
                {
                    Result_lbl.Text = "Unknown";
                }

                progressBar1.Value = 0;
                listBox2.Items.Add(Translation.Items[89].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
                listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                listBox2.Items.Add(Translation.Items[38].ToString() + Result_lbl.Text);
                listBox2.Items.Add(Translation.Items[39].ToString());
                listBox2.Items.Add(textBox1.Text);

                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[37].ToString(), ToolTipIcon.Info);
                EngineStatus_lbl.Text = Translation.Items[40].ToString() + System.IO.Path.GetFileName(listBox1.Text);

                Cancel_lnk.Visible = false;
                Details_lnk.Visible = true;
                var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                if (i1 != null)
                {
                    i1.SubItems[2].Text = Result_lbl.Text;
                }

                if (SettingsBox.Items.Contains("All services: Yes"))
                {
                    AllValkyrie();
                    Skip_lnk.Visible = true;
                    Cancel_lnk.Visible = true;
                    StPa_I.Visible = true;
                }
                else
                {
                    if (SettingsBox.Items.Contains("Drop Zone-Downloads Detected: Yes"))
                    {
                        var DZregistry2 = new System.Collections.ArrayList(SettingsBox.Items);
                        foreach (var item in DZregistry2)
                        {
                            if (item.Equals("Drop Zone-Downloads Detected: Yes"))
                                SettingsBox.Items.Remove(item);
                        }
                        FlushMemory();
                        SettingsBox.Items.Add("Drop Zone-Downloads Detected: No");

                        listBox1.Items.Remove(listBox1.Text);
                        label2.Text = "";

                        DropZoneDownloadsFileCheck();

                        Cancel_lnk.Visible = false;
                        Details_lnk.Visible = true;
                        listBox3.Items.Clear();
                        Intelligence.Enabled = true;
                        CIMA.Enabled = true;
                        CAMAS.Enabled = true;
                        VirusTotal.Enabled = true;
                        XAnalyze_btn.Enabled = true;
                        progressBar1.Value = 0;
                    }
                    else
                    {
                        listBox1.Items.Remove(listBox1.Text);
                        Cancel_lnk.Visible = false;
                        Details_lnk.Visible = true;
                        listBox3.Items.Clear();
                        Intelligence.Enabled = true;
                        CIMA.Enabled = true;
                        CAMAS.Enabled = true;
                        VirusTotal.Enabled = true;
                        XAnalyze_btn.Enabled = true;
                        progressBar1.Value = 0;
                    }
                }
            }
			
            if (textBox1.Text == "CAMAS")
            {
                textBox1.Text = "http://camas.comodo.com/cgi-bin/submit?file=" + label2.Text + "&iframe=";
                timer4.Enabled = false;
                progressBar1.Value = 100;
                listBox2.Items.Add(Translation.Items[45].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
                if (webBrowser3.DocumentText.Contains("Undetected"))
                {
                    Result_lbl.Text = "Undetected";
                    listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[48].ToString());
                    listBox2.Items.Add(textBox1.Text);

                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
                    EngineStatus_lbl.Text = Translation.Items[84].ToString() + System.IO.Path.GetFileName(listBox1.Text);

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    if (SettingsBox.Items.Contains("All services: Yes"))
                    {
                        AllNictaTech();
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
                        Intelligence.Enabled = true;
                        CIMA.Enabled = true;
                        CAMAS.Enabled = true;
                        VirusTotal.Enabled = true;
                        XAnalyze_btn.Enabled = true;
                        progressBar1.Value = 0;
                    }
                }
                else if (webBrowser3.DocumentText.Contains("Suspicious") && !webBrowser3.DocumentText.Contains("Suspicious+"))
                {
                    Result_lbl.Text = "Suspicious";
                    listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[48].ToString());
                    listBox2.Items.Add(textBox1.Text);

                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
                    EngineStatus_lbl.Text = Translation.Items[84].ToString() + System.IO.Path.GetFileName(listBox1.Text);

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    if (SettingsBox.Items.Contains("All services: Yes"))
                    {
                        AllNictaTech();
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
                        Intelligence.Enabled = true;
                        CIMA.Enabled = true;
                        CAMAS.Enabled = true;
                        VirusTotal.Enabled = true;
                        XAnalyze_btn.Enabled = true;
                        progressBar1.Value = 0;
                    }
                }
                else if (webBrowser3.DocumentText.Contains("Suspicious+") && !webBrowser3.DocumentText.Contains("Suspicious++"))
                {
                    Result_lbl.Text = "Suspicious+";
                    listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[48].ToString());
                    listBox2.Items.Add(textBox1.Text);

                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
                    EngineStatus_lbl.Text = Translation.Items[84].ToString() + System.IO.Path.GetFileName(listBox1.Text);

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    if (SettingsBox.Items.Contains("All services: Yes"))
                    {
                        AllNictaTech();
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
                        Intelligence.Enabled = true;
                        CIMA.Enabled = true;
                        CAMAS.Enabled = true;
                        VirusTotal.Enabled = true;
                        XAnalyze_btn.Enabled = true;
                        progressBar1.Value = 0;
                    }
                }
                else if (webBrowser3.DocumentText.Contains("Suspicious++"))
                {
                    Result_lbl.Text = "Suspicious++";
                    listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[48].ToString());
                    listBox2.Items.Add(textBox1.Text);

                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
                    EngineStatus_lbl.Text = Translation.Items[84].ToString() + System.IO.Path.GetFileName(listBox1.Text);

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    if (SettingsBox.Items.Contains("All services: Yes"))
                    {
                        AllNictaTech();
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
                        Intelligence.Enabled = true;
                        CIMA.Enabled = true;
                        CAMAS.Enabled = true;
                        VirusTotal.Enabled = true;
                        XAnalyze_btn.Enabled = true;
                        progressBar1.Value = 0;
                    }
                }
                else
                {
                    Result_lbl.Text = "Failed";
                    listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[48].ToString());
                    listBox2.Items.Add(textBox1.Text);

                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
                    EngineStatus_lbl.Text = Translation.Items[84].ToString() + System.IO.Path.GetFileName(listBox1.Text);

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    if (SettingsBox.Items.Contains("All services: Yes"))
                    {
                        AllNictaTech();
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
                        Intelligence.Enabled = true;
                        CIMA.Enabled = true;
                        CAMAS.Enabled = true;
                        VirusTotal.Enabled = true;
                        XAnalyze_btn.Enabled = true;
                        progressBar1.Value = 0;
                    }
                }
            }
			
            if (textBox1.Text == "Valkyrie")
            {
                textBox1.Text = "http://v.comodo.com/Result.html?sha1=" + label2.Text;
                timer4.Enabled = false;
                listBox3.Items.Clear();
                listBox2.Items.Add(Translation.Items[33].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());

                if (webBrowser3.DocumentText.Contains(Normal.Text))
                {
                    progressBar1.Value = 100;
                    EngineStatus_lbl.Text = Translation.Items[42].ToString() + System.IO.Path.GetFileName(listBox1.Text);
                    Result_lbl.Text = "Normal";

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[44].ToString());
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
                else if (webBrowser3.DocumentText.Contains(Malware.Text))
                {
                    progressBar1.Value = 100;

                    EngineStatus_lbl.Text = Translation.Items[42].ToString() + System.IO.Path.GetFileName(listBox1.Text);
                    Result_lbl.Text = "Malware";

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[44].ToString());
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
                else if (webBrowser3.DocumentText.Contains(Unknown.Text))
                {
                    progressBar1.Value = 100;

                    EngineStatus_lbl.Text = Translation.Items[42].ToString() + System.IO.Path.GetFileName(listBox1.Text);
                    Result_lbl.Text = "Unknown";

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[44].ToString());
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
                else if (webBrowser3.DocumentText.Contains(PEFile.Text))
                {
                    progressBar1.Value = 100;

                    EngineStatus_lbl.Text = Translation.Items[42].ToString() + System.IO.Path.GetFileName(listBox1.Text);
                    Result_lbl.Text = "Failed [No PE]";

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[44].ToString());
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
                else if (webBrowser3.DocumentText.Contains(PE64File.Text))
                {
                    progressBar1.Value = 100;

                    EngineStatus_lbl.Text = Translation.Items[42].ToString() + System.IO.Path.GetFileName(listBox1.Text);
                    Result_lbl.Text = "Failed [No PE]";

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[44].ToString());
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
                else if (webBrowser3.DocumentText.Contains(UnknownFile.Text))
                {
                    progressBar1.Value = 100;

                    EngineStatus_lbl.Text = Translation.Items[42].ToString() + System.IO.Path.GetFileName(listBox1.Text);
                    Result_lbl.Text = "Unknown";

                    var i1 = listView1.FindItemWithText(Translation.Items[17].ToString());
                    if (i1 != null)
                    {
                        i1.SubItems[2].Text = Result_lbl.Text;
                    }

                    listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
                    listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text);
                    listBox2.Items.Add(Translation.Items[44].ToString());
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
                else
                {
                    listView1.Items[listView1.Items.Count - 1].Selected = true;
                    foreach (ListViewItem lstvewItem in listView1.SelectedItems)
                        listView1.Items.Remove(lstvewItem);

                    textBox1.Text = "";
                    listBox3.Items.Clear();

                    AllValkyrie();
                }
            }
        }
    }
}
