/*
 * Turns a scanning service's report page, loaded in webBrowser1, into a verdict for the current
 * file and moves the run on. The short methods advance a report by clicking a page button found by
 * its element id, or by reloading the address in textBox1, and log each step to listBox2 with a
 * time stamp. The GetFinalResult methods read webBrowser1.DocumentText, set Result_lbl, copy the
 * verdict into the matching listView1 row, log the file, verdict and report address, and show a
 * tray balloon. The controls carry the shared state: listBox1.Text is the file being scanned and
 * textBox1.Text is the report address. SettingsBox decides whether a finished verdict hands the
 * file to the next service (VirusTotal to AllValkyrie, CIMA to AllCAMAS, CAMAS to AllNictaTech) or
 * ends the run by removing the file and re-enabling the controls. When a VirusTotal or CIMA page
 * yields no verdict, timer3 or timer2 is switched on again instead of finishing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Crystal_X
{
    public partial class Form1 : Form
    {
		#region Result Methods		
		/// <summary>
		/// Presses the reanalyse button of the CIMA page already shown in webBrowser1. The page
		/// must be loaded and must contain that element id, because GetElementById returns null
		/// otherwise and the InvokeMember call then throws. The status label then names the current
		/// file taken from listBox1.
		/// </summary>
		private void ReAnalyseCIMA()
		{
			webBrowser1.Document.GetElementById("ctl00_ContentPlaceHolder1_btnReanalyse").InvokeMember("click");
			// Each log line in listBox2 is built the same way: a Translation entry for the step,
			// then entry 80, then the local time from DateTime.Now.
			listBox2.Items.Add(Translation.Items[30].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
			EngineStatus_lbl.Text = Translation.Items[31].ToString() + Path.GetFileName(listBox1.Text);
			// 65 marks the stage where a report has been requested. The final-result methods later
			// move the bar to 100 and then back to 0 when a run ends.
			progressBar1.Value = 65;
		}

		/// <summary>
		/// The VirusTotal counterpart of the CIMA view button: it clicks the last-analysis button
		/// by element id and only logs. It leaves the progress bar and the status label as they
		/// were.
		/// </summary>
		private void LastReportVirusTotal()
		{
			webBrowser1.Document.GetElementById("btn-file-view-last-analysis").InvokeMember("click");
			listBox2.Items.Add(Translation.Items[32].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
		}

		/// <summary>
		/// Opens the existing CIMA report through its view button instead of requesting a new
		/// analysis, with the same null precondition on the element id as the reanalyse step.
		/// </summary>
		private void LastReportCIMA()
		{
			webBrowser1.Document.GetElementById("ctl00_ContentPlaceHolder1_btnView").InvokeMember("click");
			listBox2.Items.Add(Translation.Items[33].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
			progressBar1.Value = 65;
		}

		/// <summary>
		/// Reloads the report address from textBox1 instead of clicking a button. The appended text
		/// starts with "&amp;", so it joins a query string that the address is expected to carry
		/// already.
		/// </summary>
		private void ReportCAMAS()
		{
			webBrowser1.Navigate(textBox1.Text + "&iframe=");
			listBox2.Items.Add(Translation.Items[34].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
			progressBar1.Value = 65;
		}

		/// <summary>
		/// The verdict of a VirusTotal page whose count is above the 46 that the checks before it
		/// know: the count out of the page's own engine total. Any other page keeps the verdict.
		/// </summary>
		private static string DetectedAbove46(string page, string verdict)
		{
			// Only the first "digits / digits" pair in the page text is read. For a page showing
			// "52 / 70", group 1 is 52 and group 2 is 70.
			var ratio = System.Text.RegularExpressions.Regex.Match(page, @"(\d+) / (\d+)");
			// A page with no pair, or a count of 46 or less, returns the incoming verdict
			// untouched, so the caller's fixed table stays in force for those counts.
			if(!ratio.Success || int.Parse(ratio.Groups[1].Value) <= 46)
				return verdict;
			// Multiplying by 100.0 first makes the division floating point, so 52 out of 70 gives
			// 74.2857... rather than an integer quotient.
			double percentage = 100.0 * int.Parse(ratio.Groups[1].Value) / int.Parse(ratio.Groups[2].Value);
			// "0.##" keeps at most two decimals and drops trailing zeros, and the invariant
			// culture forces a dot as separator. So 52 of 70 becomes "52 Detected / 74.29%" and 56
			// of 70 becomes "56 Detected / 80%".
			return ratio.Groups[1].Value + " Detected / " + percentage.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "%";
		}

		/// <summary>
		/// Reads the detection count from the loaded VirusTotal page and either finishes the file
		/// or asks to be polled again.
		/// </summary>
		private void GetFinalResultVirusTotal()
		{
			progressBar1.Value = 100;
			// Stops timer3 while the page is read. It is switched back on below only when no count
			// could be read.
			timer3.Enabled = false;
			listBox2.Items.Add(Translation.Items[35].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
			
			// The rest runs only for an analysis address. For any other address, the method just
			// leaves progress at 100, timer3 off and the start line in the log.
			if(textBox1.Text.Contains("/analysis/"))
			{
				if(webBrowser1.DocumentText.Contains("0 /"))
				{
					// Each percentage is the count out of 46, rounded to two places. For example,
					// 1/46 = 2.17%, 23/46 = 50% and 46/46 = 100%. A higher count is read below.
					Result_lbl.Text = "0 Detected / 0%";
				}
				// These are separate ifs, not else-if, so every match runs and the last one wins.
				// "1 /" is also inside "11 /" or "21 /", so a page showing "21 / 70" first sets
				// the 1 entry and then "21 Detected / 45.65%". The ascending order is what lets
				// the longer number override the shorter one.
				if(webBrowser1.DocumentText.Contains("1 /"))
				{
					Result_lbl.Text = "1 Detected / 2.17%";
				}
				if(webBrowser1.DocumentText.Contains("2 /"))
				{
					Result_lbl.Text = "2 Detected / 4.35%";
				}
				if(webBrowser1.DocumentText.Contains("3 /"))
				{
					Result_lbl.Text = "3 Detected / 6.52%";
				}
				if(webBrowser1.DocumentText.Contains("4 /"))
				{
					Result_lbl.Text = "4 Detected / 8.70%";
				}
				if(webBrowser1.DocumentText.Contains("5 /"))
				{
					Result_lbl.Text = "5 Detected / 10.87%";
				}
				if(webBrowser1.DocumentText.Contains("6 /"))
				{
					Result_lbl.Text = "6 Detected / 13.04%";
				}
				if(webBrowser1.DocumentText.Contains("7 /"))
				{
					Result_lbl.Text = "7 Detected / 15.22%";
				}
				if(webBrowser1.DocumentText.Contains("8 /"))
				{
					Result_lbl.Text = "8 Detected / 17.39%";
				}
				if(webBrowser1.DocumentText.Contains("9 /"))
				{
					Result_lbl.Text = "9 Detected / 19.57%";
				}
				if(webBrowser1.DocumentText.Contains("10 /"))
				{
					Result_lbl.Text = "10 Detected / 21.74%";
				}
				if(webBrowser1.DocumentText.Contains("11 /"))
				{
					Result_lbl.Text = "11 Detected / 23.91%";
				}
				if(webBrowser1.DocumentText.Contains("12 /"))
				{
					Result_lbl.Text = "12 Detected / 26.09%";
				}
				if(webBrowser1.DocumentText.Contains("13 /"))
				{
					Result_lbl.Text = "13 Detected / 28.26%";
				}
				if(webBrowser1.DocumentText.Contains("14 /"))
				{
					Result_lbl.Text = "14 Detected / 30.43%";
				}
				if(webBrowser1.DocumentText.Contains("15 /"))
				{
					Result_lbl.Text = "15 Detected / 32.61%";
				}
				if(webBrowser1.DocumentText.Contains("16 /"))
				{
					Result_lbl.Text = "16 Detected / 34.78%";
				}
				if(webBrowser1.DocumentText.Contains("17 /"))
				{
					Result_lbl.Text = "17 Detected / 36.96%";
				}
				if(webBrowser1.DocumentText.Contains("18 /"))
				{
					Result_lbl.Text = "18 Detected / 39.13%";
				}
				if(webBrowser1.DocumentText.Contains("19 /"))
				{
					Result_lbl.Text = "19 Detected / 41.30%";
				}
				if(webBrowser1.DocumentText.Contains("20 /"))
				{
					Result_lbl.Text = "20 Detected / 43.48%";
				}
				if(webBrowser1.DocumentText.Contains("21 /"))
				{
					Result_lbl.Text = "21 Detected / 45.65%";
				}
				if(webBrowser1.DocumentText.Contains("22 /"))
				{
					Result_lbl.Text = "22 Detected / 47.83%";
				}
				if(webBrowser1.DocumentText.Contains("23 /"))
				{
					Result_lbl.Text = "23 Detected / 50%";
				}
				if(webBrowser1.DocumentText.Contains("24 /"))
				{
					Result_lbl.Text = "24 Detected / 52.17%";
				}
				if(webBrowser1.DocumentText.Contains("25 /"))
				{
					Result_lbl.Text = "25 Detected / 54.35%";
				}
				if(webBrowser1.DocumentText.Contains("26 /"))
				{
					Result_lbl.Text = "26 Detected / 56.52%";
				}
				if(webBrowser1.DocumentText.Contains("27 /"))
				{
					Result_lbl.Text = "27 Detected / 58.70%";
				}
				if(webBrowser1.DocumentText.Contains("28 /"))
				{
					Result_lbl.Text = "28 Detected / 60.87%";
				}
				if(webBrowser1.DocumentText.Contains("29 /"))
				{
					Result_lbl.Text = "29 Detected / 63.04%";
				}
				if(webBrowser1.DocumentText.Contains("30 /"))
				{
					Result_lbl.Text = "30 Detected / 65.22%";
				}
				if(webBrowser1.DocumentText.Contains("31 /"))
				{
					Result_lbl.Text = "31 Detected / 67.39%";
				}
				if(webBrowser1.DocumentText.Contains("32 /"))
				{
					Result_lbl.Text = "32 Detected / 69.57%";
				}
				if(webBrowser1.DocumentText.Contains("33 /"))
				{
					Result_lbl.Text = "33 Detected / 71.74%";
				}
				if(webBrowser1.DocumentText.Contains("34 /"))
				{
					Result_lbl.Text = "34 Detected / 73.91%";
				}
				if(webBrowser1.DocumentText.Contains("35 /"))
				{
					Result_lbl.Text = "35 Detected / 76.09%";
				}
				if(webBrowser1.DocumentText.Contains("36 /"))
				{
					Result_lbl.Text = "36 Detected / 78.26%";
				}
				if(webBrowser1.DocumentText.Contains("37 /"))
				{
					Result_lbl.Text = "37 Detected / 80.43%";
				}
				if(webBrowser1.DocumentText.Contains("38 /"))
				{
					Result_lbl.Text = "38 Detected / 82.61%";
				}
				if(webBrowser1.DocumentText.Contains("39 /"))
				{
					Result_lbl.Text = "39 Detected / 84.78%";
				}
				if(webBrowser1.DocumentText.Contains("40 /"))
				{
					Result_lbl.Text = "40 Detected / 86.96%";
				}
				if(webBrowser1.DocumentText.Contains("41 /"))
				{
					Result_lbl.Text = "41 Detected / 89.13%";
				}
				if(webBrowser1.DocumentText.Contains("42 /"))
				{
					Result_lbl.Text = "42 Detected / 91.30%";
				}
				if(webBrowser1.DocumentText.Contains("43 /"))
				{
					Result_lbl.Text = "43 Detected / 93.48%";
				}
				if(webBrowser1.DocumentText.Contains("44 /"))
				{
					Result_lbl.Text = "44 Detected / 95.65%";
				}
				if(webBrowser1.DocumentText.Contains("45 /"))
				{
					Result_lbl.Text = "45 Detected / 97.83%";
				}
				if(webBrowser1.DocumentText.Contains("46 /"))
				{
					Result_lbl.Text = "46 Detected / 100%";
				}
				// Runs after the table so that a count above 46 replaces whatever the table left.
				// For "52 / 70", the table matches "2 /" and the helper then gives "52 Detected /
				// 74.29%".
				Result_lbl.Text = DetectedAbove46(webBrowser1.DocumentText, Result_lbl.Text);
				
				// Reset before the branch. The no-count branch raises it to 90, and the finishing
				// branch leaves it at 0.
				progressBar1.Value = 0;
				
				// The label still reads "VirusTotal Result" only when it already held that text,
				// no table entry matched and the helper kept it. This is taken as a page without a
				// count.
				if(Result_lbl.Text == "VirusTotal Result")
				{
					progressBar1.Value = 90;
					EngineStatus_lbl.Text = Translation.Items[36].ToString() + Path.GetFileName(listBox1.Text);
					// Turns timer3 back on, the timer stopped at the start of this method, and
					// returns before anything is logged or the file is removed from listBox1.
					timer3.Enabled = true;
					// The file stays current until its count is read.
					return;
				}
				else
				{
					// Finished verdict: logs the file name, the verdict and the report address,
					// shows a ten-second tray balloon, and swaps the cancel link for the details
					// link.
					listBox2.Items.Add(Translation.Items[37].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
					listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text );
					listBox2.Items.Add(Translation.Items[38].ToString() + Result_lbl.Text );
					listBox2.Items.Add(Translation.Items[39].ToString());
					listBox2.Items.Add(textBox1.Text);
					notifyIcon1.Visible = true;
					notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[37].ToString(), ToolTipIcon.Info);
					EngineStatus_lbl.Text = Translation.Items[40].ToString() + Path.GetFileName(listBox1.Text);
					Cancel_lnk.Visible = false;
					Details_lnk.Visible = true;
					// FindItemWithText returns the first listView1 item whose text begins with
					// Translation entry 17, or null if none does. The verdict goes into that row's
					// third column, so the row must have at least three subitems or the indexer
					// throws.
					var item = listView1.FindItemWithText(Translation.Items[17].ToString());
					if (item != null)
					{
						item.SubItems[2].Text = Result_lbl.Text;
					}
				}
				
				// The setting is matched as an exact item string in SettingsBox. When it is
				// present, the same file goes on to the Valkyrie step with skip and cancel shown,
				// and listBox1 keeps the file.
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					AllValkyrie();
					Skip_lnk.Visible = true;
					Cancel_lnk.Visible = true;
					StPa_I.Visible = true;
				}
				else
				{
					// Otherwise the run ends. Items.Remove drops the entry equal to the selected
					// text, and does nothing if there is none. The service choices and the analyse
					// button are then enabled again.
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

		/// <summary>
		/// Compares the page with the captions of the Normal, Malware, Unknown, PEFile and PE64File
		/// controls, in that order, and the first caption found wins because the checks are
		/// else-if. Changing one of those captions changes what is matched.
		/// </summary>
		private void GetFinalResultCIMA()
		{
			// listBox3 is cleared on every call, including a call that finds no verdict and only
			// re-arms timer2.
			listBox3.Items.Clear();
			listBox2.Items.Add(Translation.Items[41].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
			
			// All five verdict branches do the same logging and row update. Only this Normal
			// branch also shows Skip_lnk when it hands the file on, while the other four leave
			// Skip_lnk as it was.
			if(webBrowser1.DocumentText.Contains(Normal.Text))
			{	
				progressBar1.Value = 100;
				EngineStatus_lbl.Text = Translation.Items[42].ToString() + Path.GetFileName(listBox1.Text);
				Result_lbl.Text = "Normal";
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text );
				listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text );
				listBox2.Items.Add(Translation.Items[44].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				// Every CIMA verdict uses Translation entry 82 for the balloon text, so the
				// balloon alone does not show which verdict was found.
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);
				
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					// With all services enabled, the file goes on to the CAMAS step and stays in
					// listBox1.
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
					// timer2 is stopped here. Its interval is set to 10 ms, which only takes
					// effect the next time the timer is enabled.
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
			else if(webBrowser1.DocumentText.Contains(Malware.Text))
			{
				progressBar1.Value = 100;
				EngineStatus_lbl.Text = Translation.Items[42].ToString() + Path.GetFileName(listBox1.Text);
				Result_lbl.Text = "Malware";
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text );
				listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text );
				listBox2.Items.Add(Translation.Items[44].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);
				
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					AllCAMAS();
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
			else if(webBrowser1.DocumentText.Contains(Unknown.Text))
			{
				progressBar1.Value = 100;
				EngineStatus_lbl.Text = Translation.Items[42].ToString() + Path.GetFileName(listBox1.Text);
				Result_lbl.Text = "Unknown";
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text );
				listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text );
				listBox2.Items.Add(Translation.Items[44].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);
				
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					AllCAMAS();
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
			else if(webBrowser1.DocumentText.Contains(PEFile.Text))
			{
				progressBar1.Value = 100;
				EngineStatus_lbl.Text = Translation.Items[42].ToString() + Path.GetFileName(listBox1.Text);
				// Both PE branches store the same "Failed [No PE]" text, so the label, the log and
				// the list row cannot tell the two cases apart.
				Result_lbl.Text = "Failed [No PE]";
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text );
				listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text );
				listBox2.Items.Add(Translation.Items[44].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);
				
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					AllCAMAS();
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
			else if(webBrowser1.DocumentText.Contains(PE64File.Text))
			{
				progressBar1.Value = 100;
				EngineStatus_lbl.Text = Translation.Items[42].ToString() + Path.GetFileName(listBox1.Text);
				Result_lbl.Text = "Failed [No PE]";
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text );
				listBox2.Items.Add(Translation.Items[43].ToString() + Result_lbl.Text );
				listBox2.Items.Add(Translation.Items[44].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[82].ToString(), ToolTipIcon.Info);
				
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					AllCAMAS();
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
				// No known caption was found on the page. Apart from the start line in the log and
				// the cleared listBox3, nothing changes: progress, the label and listBox1 stay as
				// they were, and timer2 is switched on.
				timer2.Enabled = true;
			}
		}

		/// <summary>
		/// Every path here sets a verdict, falling back to "Failed", so no timer is switched on
		/// again. Progress goes to 100 before the page is even checked.
		/// </summary>
		private void GetFinalResultCAMAS()
		{
			progressBar1.Value = 100;
			listBox2.Items.Add(Translation.Items[45].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());

			// "Undetected" is checked first, so a page that contains it is reported as undetected
			// even if one of the suspicious words also appears.
			if(webBrowser1.DocumentText.Contains("Undetected"))
			{
				Result_lbl.Text = "Undetected";
				listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
				listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
				listBox2.Items.Add(Translation.Items[48].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
				EngineStatus_lbl.Text = Translation.Items[84].ToString() + Path.GetFileName(listBox1.Text);
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				
				if(SettingsBox.Items.Contains("All services: Yes"))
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
			else if(webBrowser1.DocumentText.Contains("Suspicious++"))
			{
				// Tested before "Suspicious+" and "Suspicious" because each shorter word lies
				// inside the longer one. A page showing "Suspicious++" contains all three, and
				// only this order gives it the fullest label.
				Result_lbl.Text = "Suspicious++";
				listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
				listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
				listBox2.Items.Add(Translation.Items[48].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
				EngineStatus_lbl.Text = Translation.Items[84].ToString() + Path.GetFileName(listBox1.Text);
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					// With all services enabled, the file goes on to the NictaTech step, keeps its
					// place in listBox1 and shows the skip and cancel links.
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
			else if(webBrowser1.DocumentText.Contains("Suspicious+"))
			{
				// Reached only when "Suspicious++" is absent, so a match here means a single plus.
				Result_lbl.Text = "Suspicious+";
				listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
				listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
				listBox2.Items.Add(Translation.Items[48].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
				EngineStatus_lbl.Text = Translation.Items[84].ToString() + Path.GetFileName(listBox1.Text);
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				
				if(SettingsBox.Items.Contains("All services: Yes"))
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
			else if(webBrowser1.DocumentText.Contains("Suspicious"))
			{
				// Reached only when neither plus form is present, so this is the bare word.
				Result_lbl.Text = "Suspicious";
				listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
				listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
				listBox2.Items.Add(Translation.Items[48].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
				EngineStatus_lbl.Text = Translation.Items[84].ToString() + Path.GetFileName(listBox1.Text);
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				
				if(SettingsBox.Items.Contains("All services: Yes"))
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
				// Any page holding none of the four words is reported as "Failed". It then gets
				// the same logging, row update and hand-on as a real verdict.
				Result_lbl.Text = "Failed";
				listBox2.Items.Add(Translation.Items[46].ToString() + Translation.Items[80].ToString() + DateTime.Now.ToString());
				listBox2.Items.Add(Translation.Items[18].ToString() + listBox1.Text);
				listBox2.Items.Add(Translation.Items[47].ToString() + Result_lbl.Text);
				listBox2.Items.Add(Translation.Items[48].ToString());
				listBox2.Items.Add(textBox1.Text);
				notifyIcon1.Visible = true;
				notifyIcon1.ShowBalloonTip(10000, "Crystal X", Translation.Items[83].ToString(), ToolTipIcon.Info);
				EngineStatus_lbl.Text = Translation.Items[84].ToString() + Path.GetFileName(listBox1.Text);
				var item = listView1.FindItemWithText(Translation.Items[17].ToString());
				if (item != null)
				{
					item.SubItems[2].Text = Result_lbl.Text;
				}
				
				if(SettingsBox.Items.Contains("All services: Yes"))
				{
					AllNictaTech();
					Skip_lnk.Visible = true;
					Cancel_lnk.Visible = true;
					StPa_I.Visible = true;
				}
				else
				{
					// Ends the run as the other branches do. Unlike the CIMA method, this one
					// leaves timer2 untouched.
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
		#endregion 		
    }
}
