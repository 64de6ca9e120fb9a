/*
 * Makes an HTML activity report for a date range, shows it in the embedded browser, and saves it
 * as XML or mails it to one receiver. SetCaller comes first: it sets the range, style and receiver
 * list, writes a placeholder page, takes the report folder and resets the report document. Making
 * a report reads the combined activity days of the main form's document and keeps the page in
 * reportContent. Saving and sending store that content and its send list as attributes of one root
 * element. updateFlag makes make, send and save ignore a click while one of them runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// Builds one HTML activity report at a time from the days of the chosen date range in the
    /// activity document, in the report style (Abstract, Simple or Detail), and keeps it in
    /// reportContent for saving and sending. Saved reports are named
    /// yyyyMMddHHmmss_begin_end_activity_manual, which View Reports lists. SetCaller must run
    /// before any other use.
    /// </summary>
    public class ReportMakePanel : UserControl
    {
        /// <summary>
        /// Null until SetCaller; the link handlers and GetReportPathName read it.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Null until SetCaller, so a resize before then is ignored.
        /// </summary>
        private PanelResizeHelper panelResize;
        /// <summary>
        /// Set while making, saving or sending; a click that arrives during that time returns at
        /// once.
        /// </summary>
        private bool updateFlag = false;

        /// <summary>
        /// The name of the last made report; it is built by make and reused by every save and send
        /// until the next make.
        /// </summary>
        private string reportFileName = "";
        /// <summary>
        /// Taken once in SetCaller, so saves go to that folder even if the report folder setting
        /// changes, until SetCaller runs again.
        /// </summary>
        private string reportFilePath = "";
        /// <summary>
        /// Made fresh in SetCaller and then reused, so each save overwrites its content and
        /// send_list attributes.
        /// </summary>
        private XmlDocument doc;
        private string reportContent = "";
        /// <summary>
        /// One '|address=yyyy-MM-dd HH:mm:ss' part for each successful send; it is cleared on each
        /// make.
        /// </summary>
        private string sendList = "";

        /// <summary>
        /// Set only in SetCaller to fill the pickers; the report itself reads the pickers' values.
        /// </summary>
        public DateTime startDate, endDate;
        /// <summary>
        /// The pickers' dates as yyyyMMdd from the last make; GetPublishHead and GetPublishDays
        /// read them, so they must be set before either is called.
        /// </summary>
        private string beginDay = "";
        private string endDay = "";

        private Panel panel;
        private ComboBox m_style;
        private ComboBox comboBox_receivers;
        private DateTimePicker m_byRange_value1;
        private DateTimePicker m_byRange_value2;
        private LinkLabel linkLabel_make;
        private LinkLabel linkLabel_send;
        private LinkLabel linkLabel_save;
        private WebBrowser m_browser;

        public ReportMakePanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            panel = new Panel();
            m_style = new ComboBox();
            comboBox_receivers = new ComboBox();
            m_byRange_value1 = new DateTimePicker();
            m_byRange_value2 = new DateTimePicker();
            linkLabel_make = new LinkLabel();
            linkLabel_send = new LinkLabel();
            linkLabel_save = new LinkLabel();
            m_browser = new WebBrowser();
            panel.SuspendLayout();
            SuspendLayout();

            m_style.DropDownStyle = ComboBoxStyle.DropDownList;
            m_style.Items.AddRange(new object[] { "Abstract", "Simple", "Detail" });
            comboBox_receivers.DropDownStyle = ComboBoxStyle.DropDownList;
            m_byRange_value1.Format = m_byRange_value2.Format = DateTimePickerFormat.Custom;
            m_byRange_value1.CustomFormat = m_byRange_value2.CustomFormat = "yyyy-MM-dd";
            AddControl(new Label(), "Report Type", 9, 10, 0);
            AddControl(m_style, null, 77, 6, 176);
            AddControl(new Label(), "Date Range", 264, 10, 0);
            AddControl(m_byRange_value1, null, 330, 6, 95);
            AddControl(new Label(), "_", 428, 4, 0);
            AddControl(m_byRange_value2, null, 442, 6, 95);
            AddControl(new Label(), "Receiver", 24, 37, 0);
            AddControl(comboBox_receivers, null, 77, 32, 176);
            AddControl(linkLabel_make, "Make Report", 264, 35, 0);
            AddControl(linkLabel_send, "Save and Send Report", 340, 35, 0);
            AddControl(linkLabel_save, "Save Report", 470, 35, 0);
            linkLabel_make.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_make_LinkClicked);
            linkLabel_send.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_send_LinkClicked);
            linkLabel_save.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_save_LinkClicked);
            m_browser.MinimumSize = new Size(20, 20);
            AddControl(m_browser, null, 0, 59, 560);
            m_browser.Height = 305;

            panel.Dock = DockStyle.Fill;
            panel.Size = new Size(560, 364);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel);
            Name = "ReportMakePanel";
            Size = new Size(560, 364);
            Resize += new EventHandler(ReportMakePanel_Resize);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Places a control on the panel; width 0 sizes it to its text.
        /// </summary>
        private void AddControl(Control control, string text, int x, int y, int width)
        {
            if (text != null)
                control.Text = text;
            control.Location = new Point(x, y);
            if (width > 0)
                control.Width = width;
            else
                control.AutoSize = true;
            panel.Controls.Add(control);
        }

        private void ReportMakePanel_Resize(object sender, EventArgs e)
        {
            if (panelResize != null)
                panelResize.Resize();
        }

        public void SetCaller(MainForm _caller)
        {
            this.caller = _caller;

            panelResize = new PanelResizeHelper(this.panel, this.m_browser);
            panelResize.InitParas();
            panelResize.Resize();

            // The range runs from the first activity day to today, or to yesterday when today is
            // not included, as on the Report tab.
            startDate = Utilities.firstActivityDay;
            endDate = Utilities.workDate.NowF(caller).AddDays(caller.gVars.GetCurBoolAttribute("report_include_today", "") ? 0 : -1);
            m_byRange_value1.Value = startDate;
            m_byRange_value2.Value = endDate;

            // The stored style becomes the combo text; the report title repeats it, and
            // GetPublishDays chooses the sections by it.
            this.m_style.Text = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_style", "Abstract");

            // Receivers as in the analysis report: tutor, student (or the registered email) and
            // parent, the first one preselected.
            this.comboBox_receivers.Items.Clear();
            string student = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_student", "");
            // The student address falls back to the registered user email, then to the registered
            // email, whenever the earlier one is null or empty.
            if (String.IsNullOrEmpty(student))
                student = Utilities.registerEmailUser;
            if (String.IsNullOrEmpty(student))
                student = Utilities.registerEmail;
            string[,] receivers = { { "Tutor", Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_tutor", "") },
                { "Student", student }, { "Parent", Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_parent", "") } };
            // Receivers with an empty address are left out, so the list holds from zero to three
            // entries.
            for (int i = 0; i < 3; i++)
            {
                if (!String.IsNullOrEmpty(receivers[i, 1]))
                    this.comboBox_receivers.Items.Add(receivers[i, 0] + ": " + receivers[i, 1]);
            }
            // With no receivers nothing is selected, and the send handler refuses to send.
            if (this.comboBox_receivers.Items.Count > 0)
                this.comboBox_receivers.SelectedIndex = 0;

            //blank browser
            m_browser.Url = new System.Uri(WriteCurrentReport("<html><body><center><h3>No Report Data</h3></center></body></html>"));

            reportFileName = "";
            reportFilePath = GetReportPathName();
            doc = new XmlDocument();
            doc.LoadXml("<report />");
            reportContent = "";
            sendList = "";
        }

        public string WriteCurrentReport(string htmlStr)
        {
            // Every call replaces the single preview file, currentreport.html in the report
            // folder, and returns its full path for the browser's Uri.
            string fname = GetReportPathName() + @"\currentreport.html";
            if (File.Exists(fname))
                File.Delete(fname);
            // File.CreateText writes UTF-8, which matches the charset the report page declares.
            StreamWriter sw = File.CreateText(fname);
            sw.Write(htmlStr);
            sw.Close();
            return fname;
        }

        public string GetReportPathName()
        {
            string reportPathName = caller.gVars.GetSelectNodeValue("report_folder", "option", @"C:\\talberelreport");
            // The folder is created when missing, so every caller can write into the returned path
            // directly.
            if (!Directory.Exists(reportPathName))
                Directory.CreateDirectory(reportPathName);
            return reportPathName;
        }

        private void linkLabel_make_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (updateFlag) return;
            updateFlag = true;

            // Reading the pickers as yyyyMMdd lets the day filter compare them as strings with the
            // activity dates.
            beginDay = m_byRange_value1.Value.ToString("yyyyMMdd");
            endDay = m_byRange_value2.Value.ToString("yyyyMMdd");
            // The two dates in the name give the viewer's title, e.g. "(0101-0107)".
            reportFileName = Utilities.workDate.NowF(caller).ToString("yyyyMMddHHmmss") + "_" + beginDay + "_" + endDay + "_activity_manual";
            // This must follow the two assignments above, because the head and the day table both
            // read beginDay and endDay.
            string contentStr = GetPublishHead(Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd")) + GetPublishDays();

            //record this report file
            reportContent = "<html><head><meta http-equiv=\"content-type\" content=\"text/html\" charset=\"utf-8\"/></head><body>" + contentStr + "</body></html>";
            // A newly made report has not been sent anywhere yet.
            sendList = "";
            m_browser.Url = new System.Uri(WriteCurrentReport(reportContent));

            updateFlag = false;
        }

        private void linkLabel_send_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // These checks come before updateFlag is taken, so a refused send leaves the flag
            // unset.
            if (reportContent.Length == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Activity Report", "No report has been produced.Please make report before sending.", "info");
                return;
            }
            if (this.comboBox_receivers.Items.Count == 0 || this.comboBox_receivers.Text.Trim().Length == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Activity Report", "Please specify receiver for this report. \r\n\r\n(You can set report receivers from Report Options.)", "info");
                return;
            }
            if (updateFlag) return;
            updateFlag = true;

            // Receiver items have the form "Role: address". The report is saved either way; only
            // a successful send is added to its send list.
            string address = this.comboBox_receivers.Text.Split(':')[1].Trim();
            // The subject names the content, the user and the report file, and the HTML page is
            // the mail body.
            if (InternetOps.SendMail(address, Utilities.contentName + " 's report for " + Utilities.userName + " --- " + reportFileName, reportContent, Utilities.reportAnswer, true))
            {
                sendList += "|" + address + "=" + Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd HH:mm:ss");
                // This runs after sendList is extended, so the stored send_list includes this
                // send.
                SaveReport();
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Activity Report", "Report has been sent to " + this.comboBox_receivers.Text + ". \r\n\r\nReport File Name:\r\n" + reportFileName, "info");
            }
            else
            {
                SaveReport();
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Activity Report", "For some reason, this report has not been sent to \r\n" + this.comboBox_receivers.Text + ". \r\nPlease try again later.", "info");
            }

            updateFlag = false;
        }

        private void linkLabel_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (reportContent.Length == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Activity Report", "No report has been produced.Please make report before saving.", "info");
                return;
            }
            if (updateFlag) return;
            updateFlag = true;
            SaveReport();
            Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Activity Report", "This report has been saved.\r\n\r\nReport File Name:\r\n" + reportFileName, "info");
            updateFlag = false;
        }

        private void SaveReport()
        {
            // The whole HTML page is stored as an attribute value, which the XML document escapes
            // when it is written.
            doc.DocumentElement.SetAttribute("content", reportContent);
            doc.DocumentElement.SetAttribute("send_list", sendList);
            // The folder and name are those of SetCaller and the last make, so saving twice after
            // one make passes the same name again.
            Utilities.SaveXML(doc, reportFilePath, reportFileName);
        }

        private string GetPublishHead(string makeDay)
        {
            CourseFileHelper cfHelper = new CourseFileHelper(caller, caller.gVars.curUsrNode, "course_files");
            // Every 'Words' is removed from the course list; a result of exactly 'No' gives an
            // empty suffix, and anything else follows ' Appended: '.
            string cfs = cfHelper.GetAllCourses(true).Replace("Words", "");
            cfs = cfs.Equals("No") ? "" : " Appended: " + cfs;

            string strUpdate = "This manual report is made by " + Utilities.version + " on " + makeDay;
            strUpdate += "<center><H3>";
            strUpdate += "Activity Report (" + this.m_style.Text + ") for " + Utilities.userName + "<br>";
            strUpdate += "Learn Content : " + Utilities.contentName + "(" + Utilities.contentVersion + ")" + cfs + "<br>";
            strUpdate += "From " + ShowDay(beginDay) + " to " + ShowDay(endDay) + "</H3></center>";
            return strUpdate;
        }

        private static string ShowDay(string day)
        {
            // Shows a yyyyMMdd day as yyyy-MM-dd by way of getSafeDate.
            return Utilities.getSafeDate(day).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The totals of the days in range (every style), the table of those days (Simple and
        /// Detail) and the words done on each day (Detail).
        /// </summary>
        private string GetPublishDays()
        {
            // These are in the order of the table columns after the date, and totals uses the same
            // indexes: totals[1] is learned words, totals[5] reviewed words and totals[8] points.
            string[] names = { "learn", "learn_done", "learn_drop", "learn_time", "review", "review_done", "review_drop", "review_time", "mark" };
            double[] totals = new double[names.Length];
            int days = 0;
            string rows = "";
            // Day nodes are taken in document order, which sets the order of the table rows.
            XmlNodeList nodes = Utilities.CombineActivityXML(caller.GetMainDoc()).SelectNodes("/activity/day");
            foreach (XmlNode node in nodes)
            {
                XmlElement day = (XmlElement)node;
                string date = day.GetAttribute("date");
                // Dates are yyyyMMdd strings, so they compare in date order.
                if (date.CompareTo(beginDay) < 0 || date.CompareTo(endDay) > 0)
                    continue;
                // A day counts when words were learned or reviewed on it (passed or failed, as
                // for its mark), not when they were only planned.
                if (Utilities.getSafeInt(day.GetAttribute("learn_done")) + Utilities.getSafeInt(day.GetAttribute("learn_fail"))
                    + Utilities.getSafeInt(day.GetAttribute("review_done")) + Utilities.getSafeInt(day.GetAttribute("review_fail")) > 0)
                    days++;
                // Every day in range gets a row and adds to the totals, even a day without
                // activity that is not counted in days.
                rows += "<tr><td>" + ShowDay(date) + "</td>";
                for (int i = 0; i < names.Length; i++)
                {
                    // A missing attribute reads as 0, so it adds nothing to the totals.
                    double value = Utilities.getSafeDouble(Utilities.GetElementAttribute(day, names[i], "0"));
                    totals[i] += value;
                    rows += "<td>" + value + "</td>";
                }
                rows += "</tr>";
                // Detail puts the day's words on an extra row under it, spanning the nine value
                // columns.
                if (m_style.Text.Equals("Detail"))
                    rows += "<tr><td></td><td colspan='9'>" + GetDayWords(day) + "</td></tr>";
            }

            // Averages are per day with activity, e.g. 36 words over 3 days give 12.
            int divisor = Math.Max(days, 1);
            // With no active days the divisor is 1, so every average equals its total.
            string str = "<h4>Abstract (Days with activity: " + days + ")</h4><table border='1'>";
            str += "<tr><td>Learned words</td><td>" + totals[1] + "</td><td>" + Math.Round(totals[1] / divisor, 1) + " words per day</td></tr>";
            str += "<tr><td>Reviewed words</td><td>" + totals[5] + "</td><td>" + Math.Round(totals[5] / divisor, 1) + " words per day</td></tr>";
            // Skipped words add the learn and review drops together, with no per-day average.
            str += "<tr><td>Skipped words</td><td>" + (totals[2] + totals[6]) + "</td><td></td></tr>";
            // Study time adds learn and review minutes; for example, 30 + 12 = 42 minutes over 3
            // active days gives 14 per day.
            str += "<tr><td>Study time</td><td>" + (totals[3] + totals[7]) + " minutes</td><td>" + Math.Round((totals[3] + totals[7]) / divisor, 1) + " minutes per day</td></tr>";
            str += "<tr><td>Points</td><td>" + totals[8] + "</td><td>" + Math.Round(totals[8] / divisor, 1) + " points per day</td></tr></table>";
            // Abstract, or any other style text, stops after the totals table.
            if (!m_style.Text.Equals("Simple") && !m_style.Text.Equals("Detail"))
                return str;
            str += "<h4>Activities by Day</h4><table border='1'><tr><td width='80'>Date</td><td>New Words</td><td>Learned</td><td>Skipped</td><td>Learn Minutes</td>"
                + "<td>Review</td><td>Reviewed</td><td>Skipped</td><td>Review Minutes</td><td>Point</td></tr>" + rows + "</table>";
            return str;
        }

        /// <summary>
        /// One line per word done ("1") or skipped ("2") that day: a learned word with its
        /// meaning, match and listening results, a reviewed word with its review result.
        /// </summary>
        private string GetDayWords(XmlElement day)
        {
            string str = "";
            foreach (XmlNode node in day.SelectNodes("word[@done=\"1\" or @done=\"2\"]"))
            {
                XmlElement word = (XmlElement)node;
                string result;
                // Skipped is checked before the type, so a skipped learned word shows no results.
                if (word.GetAttribute("done").Equals("2"))
                    result = "Skipped";
                else if (word.GetAttribute("type").Equals("L"))
                    result = "Meaning " + ShowResult(word.GetAttribute("W")) + ", Match " + ShowResult(word.GetAttribute("M")) + ", Listening " + ShowResult(word.GetAttribute("L"));
                else
                    result = ShowResult(word.GetAttribute("R"));
                // Any type other than L is labelled Review.
                str += word.GetAttribute("word") + " (" + (word.GetAttribute("type").Equals("L") ? "Learn" : "Review") + ": " + result + ")<br>";
            }
            return str;
        }

        private static string ShowResult(string value)
        {
            // Only "1" and "0" are results; any other value, including the empty string
            // GetAttribute returns for a missing attribute, shows as NA.
            return value.Equals("1") ? "Yes" : value.Equals("0") ? "Failed" : "NA";
        }
    }
}
