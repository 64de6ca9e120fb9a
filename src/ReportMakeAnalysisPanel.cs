using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml;

namespace TalbeRel
{
    public partial class ReportMakeAnalysisPanel : UserControl
    {
        /// <summary>
        /// This panel builds one HTML analysis report at a time, from mainDic or from the activity
        /// document, and keeps it in reportContent for saving and sending. SetCaller must run
        /// before any other use.
        /// </summary>
        private MainForm caller;
        private PanelResizeHelper panelResize;
        private bool updateFlag = false;

        private string reportFileName = "";
        private string reportFilePath = "";
        private XmlDocument doc;
        private string reportContent = "";
        private string sendList = "";

        public DateTime startDate, endDate;
        private bool initFlag = true;
        private bool showLocal = false;

        private string makeDay = "";
        private string beginDay = "";
        private string endDay = "";
        private int days = 30;

        private DataGridView mainGrid;
        private DataTable mainDic;
        private DataTable dt;
        private string subTitle = "";

        //manual report
        public ReportMakeAnalysisPanel()
        {
            // The designer uses this constructor. SetCaller is still required before the grid,
            // dictionary and table can be used.
            InitializeComponent();
        }

        //manual report
        public ReportMakeAnalysisPanel(MainForm _caller)
        {
            // Storing the caller here does not build the tables or the lists; SetCaller does that.
            this.caller = _caller;
            InitializeComponent();
        }

        private void ReportMakePanel_Load(object sender, EventArgs e)
        {
            this.m_byRange_value1.CustomFormat = "yyyy-MM-dd";
            this.m_byRange_value2.CustomFormat = "yyyy-MM-dd";
        }

        private void ReportMakePanel_Resize(object sender, EventArgs e)
        {
            // Resizing is ignored until SetCaller has created the helper.
            if (panelResize != null)
                panelResize.Resize();
        }

        public void SetCaller(MainForm _caller)
        {
            this.caller = _caller;

            // This decides whether the Localized Explanation column appears in every table.
            showLocal = new LocalizedExplanationHelper(caller).HasLocalizedExplanation();

            mainGrid = caller.GetActivityMainGrid();
            mainDic = caller.GetMainDic();

            // Column names and types must match the fields that the report builders read and sort
            // on: Count, Word, Date and the others.
            dt = new DataTable();
            dt.Columns.Add("Count", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Word", System.Type.GetType("System.String"));
            dt.Columns.Add("Type", System.Type.GetType("System.String"));
            dt.Columns.Add("guid", System.Type.GetType("System.String"));
            dt.Columns.Add("Explanation", System.Type.GetType("System.String"));
            dt.Columns.Add("Explanation2", System.Type.GetType("System.String"));
            dt.Columns.Add("Date", System.Type.GetType("System.DateTime"));

            panelResize = new PanelResizeHelper(this.panel, this.m_browser);
            panelResize.InitParas();
            panelResize.Resize();

            // The two checkboxes choose whether today counts in past ranges and in planned ranges,
            // respectively.
            this.checkBox_todayHistory.Checked = caller.gVars.GetCurBoolAttribute("report_include_today", "");
            this.checkBox_todayPlan.Checked = caller.gVars.GetCurBoolAttribute("plan_include_today", "");

            endDate = Utilities.workDate.NowF(caller);
            startDate = Utilities.firstActivityDay;

            this.m_style.Items.Clear();
            this.m_style.Items.Add("Failed Words (Top 100)");
            this.m_style.Items.Add("Skipped Words (Top 100)");
            // Empty entries here are separators and cannot produce a report.
            this.m_style.Items.Add("");

            this.m_style.Items.Add("Failed Words Last 30 Days");
            this.m_style.Items.Add("Skipped Words Last 30 Days");
            this.m_style.Items.Add("Locked Words Last 30 Days");

            this.m_style.Items.Add("Failed Words Last 7 Days");
            this.m_style.Items.Add("Skipped Words Last 7 Days");
            this.m_style.Items.Add("Locked Words Last 7 Days");

            this.m_style.Items.Add("");
            this.m_style.Items.Add("Planned Words Next 7 Days");

            this.m_style.Text = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_style", "Abstract");

            this.comboBox_receivers.Items.Clear();
            string value = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_tutor", "");
            if (!String.IsNullOrEmpty(value))
                this.comboBox_receivers.Items.Add("Tutor: " + value);
            value = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_student", "");
            // The student address falls back first to the registered user email and then to the
            // registered email.
            if (String.IsNullOrEmpty(value))
                value = Utilities.registerEmailUser;
            if (String.IsNullOrEmpty(value))
                value = Utilities.registerEmail;
            if (!String.IsNullOrEmpty(value))
                this.comboBox_receivers.Items.Add("Student: " + value);
            value = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_parent", "");
            if (!String.IsNullOrEmpty(value))
                this.comboBox_receivers.Items.Add("Parent: " + value);
            // The first receiver is preselected; with no receivers, sending is refused.
            if (this.comboBox_receivers.Items.Count > 0)
                this.comboBox_receivers.Text = this.comboBox_receivers.Items[0].ToString();
            else
                this.comboBox_receivers.Text = "";            

            initFlag = false;

            //blank browser
            m_browser.Url = new System.Uri(WriteCurrentReport("<html><body><center><h3>No Report Data</h3></center></body></html>"));

            reportFileName = "";
            reportFilePath = GetReportPathName();
            doc = new XmlDocument();
            doc.LoadXml("<report />");

            // An empty reportContent blocks save and send until a report has been made.
            reportContent = "";
            sendList = "";
        }

        private void m_style_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        public string WriteCurrentReport(string htmlStr)
        {
            // Every preview is written to the same file, so each one replaces the last.
            string fname = GetReportPathName() + @"\currentreport.html";
            if (File.Exists(fname))
                File.Delete(fname);
            StreamWriter sw = File.CreateText(fname);
            sw.Write(htmlStr);
            sw.Close();
            return fname;
        }

        private string GetReportFileName()
        {
            // The style text must contain at least two space-separated words, because tmps[1] is
            // read. Each listed style produces a name like
            // yyyyMMddHHmmss_failed_words_analysis_manual, so styles that share their first two
            // words differ only by the timestamp.
            string[] tmps = m_style.Text.Trim().ToLower().Split(' ');
            string reportFileName = Utilities.workDate.NowF(caller).ToString("yyyyMMddHHmmss") + "_" + tmps[0].Trim() + "_" + tmps[1].Trim() + "_analysis_manual";
            return reportFileName;
        }

        public string GetReportPathName()
        {
            string reportPathName = caller.gVars.GetSelectNodeValue("report_folder", "option", @"C:\\talberelreport");
            if (!Directory.Exists(reportPathName))
                Directory.CreateDirectory(reportPathName);
            return reportPathName;
        }

        private void linkLabel_make_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Empty style entries act as list separators; choosing one is stopped here before
            // anything is built.
            if (String.IsNullOrEmpty(this.m_style.Text.Trim()))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Analysis Report", "No report type has been specified.Please select report type before making.", "info");
                return;
            }
            // The flag prevents a second build from starting while one is in progress. The send
            // and save handlers share the same flag.
            if (updateFlag) return;
            updateFlag = true;

            makeDay = Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd");
            reportFileName = GetReportFileName();
            string contentStr = GetPublishHead(makeDay);
            contentStr += GetPublishWords();

            //record this report file
            reportContent = "<html><head><meta http-equiv=\"content-type\" content=\"text/html\" charset=\"utf-8\"/></head><body>" + contentStr + "</body></html>";
            sendList = "";
            m_browser.Url = new System.Uri(WriteCurrentReport(reportContent));

            updateFlag = false;
        }

        private void linkLabel_send_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (reportContent.Length == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Analysis Report", "No report has been produced.Please make report before sending.", "info");
                return;
            }
            if (this.comboBox_receivers.Items.Count == 0 || this.comboBox_receivers.Text.Trim().Length == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Analysis Report", "Please specify receiver for this report. \r\n\r\n(You can set report receivers from Report Options.)", "info");
                return;
            }
            if (updateFlag) return;
            updateFlag = true;

            // Receiver items have the form "Role: address", so index 1 is the address.
            string[] tmp = this.comboBox_receivers.Text.Trim().Split(':');
            if (InternetOps.SendMail(tmp[1].Trim(), Utilities.contentName + " 's report for " + Utilities.userName + " --- " + reportFileName, reportContent, Utilities.reportAnswer, true))
            {
                //show mes
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Analysis Report", "Report has been sent to " + this.comboBox_receivers.Text + ". \r\n\r\nReport File Name:\r\n" + reportFileName, "info");
                //record this report file
                doc.DocumentElement.SetAttribute("content", reportContent);
                // Each successful send appends "|address=yyyy-MM-dd HH:mm:ss" to the send_list
                // attribute.
                doc.DocumentElement.SetAttribute("send_list", sendList += "|" + tmp[1] + "=" + Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd HH:mm:ss"));
                Utilities.SaveXML(doc, reportFilePath, reportFileName);
            }
            else
            {
                // The report is saved even when sending fails, so it is not lost, and send_list is
                // left without a new entry.
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Analysis Report", "For some reason, this report has not been sent to \r\n" + this.comboBox_receivers.Text + ". \r\nPlease try again later.", "info");
                //record this report file
                doc.DocumentElement.SetAttribute("content", reportContent);
                doc.DocumentElement.SetAttribute("send_list", sendList);
                Utilities.SaveXML(doc, reportFilePath, reportFileName);
            }

            updateFlag = false;
        }

        private void linkLabel_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (reportContent.Length == 0)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make Analysis Report", "No report has been produced.Please make report before saving.", "info");
                return;
            }
            if (updateFlag) return;
            updateFlag = true;

            //record this report file
            doc.DocumentElement.SetAttribute("content", reportContent);
            doc.DocumentElement.SetAttribute("send_list", sendList);
            Utilities.SaveXML(doc, reportFilePath, reportFileName);
            //show mes
            Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Make  Analysis Report", "This report has been savd.\r\n\r\nReport File Name:\r\n" + reportFileName, "info");

            updateFlag = false;
        }

        private string GetPublishHead(string makeDay)
        {
            CourseFileHelper cfHelper = new CourseFileHelper(caller, caller.gVars.curUsrNode, "course_files");
            // After "Words" is removed, text that is exactly "No" means no course files are
            // appended, and then no "Appended" note is shown.
            string cfs = cfHelper.GetAllCourses(true).Replace("Words", "");
            if (cfs.Equals("No"))
                cfs = "";
            else
                cfs = " Appended: " + cfs;

            string strUpdate = "This manual report is made by " + Utilities.version + " on " + makeDay;
            strUpdate += "<center><H3>";
            strUpdate += this.m_style.Text + " for " + Utilities.userName + "<br>";
            strUpdate += "Learn Content : " + Utilities.contentName + "(" + Utilities.contentVersion + ")" + cfs + "<br></H3></center>";

            return strUpdate;
        }

        private string GetPublishWords()
        {
            dt.Rows.Clear();
            string titleStr = "";
            // This value is replaced in both Top 100 branches before it is used.
            int num = 1000;
            string countName = "";
            string dateName = "";
            if (m_style.Text.Equals("Failed Words (Top 100)"))
            {
                for (int j = 0; j < mainDic.Rows.Count; j++)
                {
                    DataRow dr = mainDic.Rows[j];
                    int mark = Utilities.getSafeInt(Convert.ToString(dr["TryMark"]), 0);
                    int count = Utilities.getSafeInt(Convert.ToString(dr["TryTimes"]), 0);
                    //filter out
                    if (mark >= 0 && count >= 1)
                    {
                        int markCount = count - mark;
                        if (markCount < 0) markCount = 0;

                        if (markCount > 0)
                        {
                            // The failure count is half the gap between tries and marks, rounded
                            // down but at least 1. For example, TryTimes 7 and TryMark 2 give 5 /
                            // 2 = 2; TryTimes 3 and TryMark 2 give 1 / 2 = 0, which is raised to
                            // 1.
                            markCount = markCount / 2;
                            if (markCount == 0) markCount = 1;

                            DataRow dr1 = dt.NewRow();
                            dr1["Word"] = dr["Word"].ToString();
                            dr1["Type"] = dr["Type"].ToString();
                            dr1["Explanation"] = dr["Explanation"].ToString();
                            dr1["Explanation2"] = dr["Explanation2"].ToString();
                            dr1["guid"] = dr["guid"].ToString();
                            dr1["Date"] = (DateTime)dr["FailDay"];
                            dr1["Count"] = markCount;

                            dt.Rows.Add(dr1);
                        }
                    }
                }
                // The sort sets the order of the output loop, which stops after num rows. num is
                // capped at 100 only when there are more than 100 rows.
                dt.DefaultView.Sort = "Count DESC, Word ASC";
                if (dt.Rows.Count > 100)
                {
                    subTitle = m_style.Text;
                    num = 100;
                }
                else
                {
                    num = dt.Rows.Count;
                    // For example, 42 rows give "42 Failed Words ", because removing "(Top 100)"
                    // leaves a trailing space.
                    subTitle = Convert.ToString(num) + " " + m_style.Text.Replace("(Top 100)", "");
                }
                countName = "Failed Count";
                dateName = "Failed&nbsp;Date&nbsp;";
            }
            else if (m_style.Text.Equals("Skipped Words (Top 100)"))
            {
                for (int j = 0; j < mainDic.Rows.Count; j++)
                {
                    DataRow dr = mainDic.Rows[j];
                    int mark = Utilities.getSafeInt(Convert.ToString(dr["TryMark"]), 0);
                    int count = Utilities.getSafeInt(Convert.ToString(dr["TryTimes"]), 0);
                    //filter out
                    if (mark >= 0 && count >= 1)
                    {
                        int skipCount = Utilities.getSafeInt(Convert.ToString(dr["sc"]), 0);
                        if (skipCount > 0)
                        {
                            DataRow dr1 = dt.NewRow();
                            dr1["Word"] = dr["Word"].ToString();
                            dr1["Type"] = dr["Type"].ToString();
                            dr1["Explanation"] = dr["Explanation"].ToString();
                            dr1["Explanation2"] = dr["Explanation2"].ToString();
                            dr1["guid"] = dr["guid"].ToString();
                            dr1["Date"] = (DateTime)dr["SkipDay"];
                            dr1["Count"] = skipCount;

                            dt.Rows.Add(dr1);
                        }
                    }
                }
                dt.DefaultView.Sort = "Count DESC, Word ASC";
                if (dt.Rows.Count > 100)
                {
                    subTitle = m_style.Text;
                    num = 100;
                }
                else
                {
                    num = dt.Rows.Count;
                    subTitle = Convert.ToString(num) + " " + m_style.Text.Replace("(Top 100)", "");
                }
                countName = "Skipped&nbsp;Count";
                dateName = "Skipped&nbsp;Date&nbsp;";
            }
            else if (m_style.Text.Equals("Failed Words Last 30 Days") || m_style.Text.Equals("Failed Words Last 7 Days"))
            {
                days = 30;
                if (m_style.Text.Equals("Failed Words Last 7 Days")) days = 7;

                SetBeginEndDays(true, this.checkBox_todayHistory.Checked);

                GetFailedWords(beginDay, endDay);
                // This turns yyyyMMdd into yyyy-MM-dd for display; a value that is not eight
                // digits is left unchanged.
                subTitle = m_style.Text + " (From " + Regex.Replace(beginDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " to " + Regex.Replace(endDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " Word number: " + Convert.ToString(dt.Rows.Count) + ")";
                countName = "Marks";
                dateName = "Failed&nbsp;Date&nbsp;";
            }
            else if (m_style.Text.Equals("Skipped Words Last 30 Days") || m_style.Text.Equals("Skipped Words Last 7 Days"))
            {
                days = 30;
                if (m_style.Text.Equals("Skipped Words Last 7 Days")) days = 7;

                SetBeginEndDays(true, this.checkBox_todayHistory.Checked);

                for (int j = 0; j < mainDic.Rows.Count; j++)
                {
                    DataRow dr = mainDic.Rows[j];
                    // SkipDay must hold a DateTime, because the cast fails on a null value.
                    string tmpDate = ((DateTime)(dr["SkipDay"])).ToString("yyyyMMdd");

                    if (tmpDate.CompareTo(endDay) <= 0 && tmpDate.CompareTo(beginDay) >= 0)
                    {
                        int mark = Utilities.getSafeInt(Convert.ToString(dr["TryMark"]), 0);
                        int count = Utilities.getSafeInt(Convert.ToString(dr["TryTimes"]), 0);
                        //filter out
                        if (mark >= 0 && count >= 1)
                        {
                            int skipCount = Utilities.getSafeInt(Convert.ToString(dr["sc"]), 0);

                            if (skipCount > 0)
                            {
                                DataRow dr1 = dt.NewRow();
                                dr1["Word"] = dr["Word"].ToString();
                                dr1["Type"] = dr["Type"].ToString();
                                dr1["Explanation"] = dr["Explanation"].ToString();
                                dr1["Explanation2"] = dr["Explanation2"].ToString();
                                dr1["guid"] = dr["guid"].ToString();
                                dr1["Date"] = (DateTime)dr["SkipDay"];
                                dr1["Count"] = skipCount;

                                dt.Rows.Add(dr1);
                            }
                        }
                    }
                }
                dt.DefaultView.Sort = "Date DESC, Word ASC";

                subTitle = m_style.Text + " (From " + Regex.Replace(beginDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " to " + Regex.Replace(endDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " Word number: " + Convert.ToString(dt.Rows.Count) + ")";
                countName = "Marks";
                dateName = "Skipped&nbsp;Date&nbsp;";
            }
            else if (m_style.Text.Equals("Locked Words Last 30 Days") || m_style.Text.Equals("Locked Words Last 7 Days"))
            {
                days = 30;
                if (m_style.Text.Equals("Locked Words Last 7 Days")) days = 7;

                SetBeginEndDays(true, this.checkBox_todayHistory.Checked);

                for (int j = 0; j < mainDic.Rows.Count; j++)
                {
                    DataRow dr = mainDic.Rows[j];
                    // LastTryDate must hold a DateTime for the same reason.
                    string tmpDate = ((DateTime)(dr["LastTryDate"])).ToString("yyyyMMdd");

                    if (tmpDate.CompareTo(endDay) <= 0 && tmpDate.CompareTo(beginDay) >= 0)
                    {
                        int mark = Utilities.getSafeInt(Convert.ToString(dr["TryMark"]), 0);
                        // Only rows with TryMark exactly -1 are listed as locked. The failed and
                        // skipped filters require mark >= 0, so they never include these rows.
                        if (mark == -1)
                        {
                            int count = Utilities.getSafeInt(Convert.ToString(dr["TryTimes"]), 0);
                            DataRow dr1 = dt.NewRow();
                            dr1["Word"] = dr["Word"].ToString();
                            dr1["Type"] = dr["Type"].ToString();
                            dr1["Explanation"] = dr["Explanation"].ToString();
                            dr1["Explanation2"] = dr["Explanation2"].ToString();
                            dr1["guid"] = dr["guid"].ToString();
                            dr1["Date"] = (DateTime)dr["LastTryDate"];
                            dr1["Count"] = count;

                            dt.Rows.Add(dr1);
                        }
                    }
                }
                dt.DefaultView.Sort = "Date DESC, Word ASC";

                subTitle = m_style.Text + " (From " + Regex.Replace(beginDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " to " + Regex.Replace(endDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " Word number: " + Convert.ToString(dt.Rows.Count) + ")";
                countName = "Try&nbsp;Times";
                dateName = "Locked&nbsp;Date&nbsp;";
            }
            else if (m_style.Text.Equals("Planned Words Next 7 Days"))
            {
                // days must be set before SetBeinEndDays is called, because the range is computed
                // from it.
                if (m_style.Text.Equals("Planned Words Next 7 Days")) days = 7;

                SetBeginEndDays(false, this.checkBox_todayPlan.Checked);

                // The job is attached only for this prompt and detached right after, so later
                // prompts that share g_AnneInputBox do not replan. beginDay and endDay must
                // already be set above, because PlanInBackGround reads them.
                Utilities.g_AnneInputBox.appendOKJob = new AppendOKJob(PlanInBackGround);
                Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Make Analysis Report", "Do you want to refresh your plan by settings automatically before making this report?", "ask", 0, 0);
                Utilities.g_AnneInputBox.appendOKJob = null;

                // The planned words are read after the prompt, so any replanning done by
                // PlanInBackGround is included in the list.
                GetPlannedWords(beginDay, endDay);
                subTitle = m_style.Text + " (From " + Regex.Replace(beginDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " to " + Regex.Replace(endDay, @"^([0-9]{4})([0-9]{2})([0-9]{2})$", @"$1-$2-$3") + " Word number: " + Convert.ToString(dt.Rows.Count) + ")";
                countName = "Try&nbsp;Times";
                dateName = "Date";
            }
            else
            {
                return "";
            }

            if (m_style.Text.Equals("Failed Words (Top 100)") || m_style.Text.Equals("Skipped Words (Top 100)"))
            {
                titleStr = titleStr + "<h4>" + subTitle + "</h4>";
                // The table header and the closing tag are written only when rows exist, so an
                // empty result shows just the subtitle.
                if (dt.Rows.Count > 0)
                    titleStr = titleStr + "<table border='1'><tr><td width='80'>" + countName + "</td><td>Word</td><td>Type</td><td>Explanation</td>" + ((showLocal) ? "<td  width='140'>Localized Explanation</td><td>" : "<td width='80'>") + dateName + "</td></tr>";
                int j = 0;
                foreach (DataRowView dv in dt.DefaultView)
                {
                    DataRow dr1 = dv.Row;
                    DateTime dd = (DateTime)dr1["Date"];
                    titleStr = titleStr + "<tr><td>" + dr1["Count"].ToString() + "</td><td>" + dr1["Word"].ToString() + "</td><td>" + dr1["Type"].ToString() + "</td><td>" + dr1["Explanation"].ToString() + "</td>" + ((showLocal) ? "<td>" + dr1["Explanation2"].ToString() + "</td><td>" : "<td>") + dd.ToString("yyyy-MM-dd") + "</td></tr>";
                    j++;
                    if (j >= num) break;
                }
                if (dt.Rows.Count > 0) titleStr += "</table>";
            }
            else
            {
                titleStr += GetHtmlTable(subTitle, dateName, countName);
            }
            return titleStr;
        }

        private void SetBeginEndDays(bool history, bool today)
        {
            if (history)
            {
                // Worked example with today included and days = 7: begin is now - 6 and end is
                // now, giving seven days inclusive; without today it is now - 7 to now - 1. Both
                // bounds are yyyyMMdd strings, so they compare in date order as plain strings.
                this.beginDay = (Utilities.workDate.NowF(caller)).AddDays(-(days-1+((today)?0:1))).ToString("yyyyMMdd");
                this.endDay = (Utilities.workDate.NowF(caller)).AddDays((today) ? 0 : -1).ToString("yyyyMMdd");
            }
            else
            {
                // The forward range always covers exactly days dates. With days = 7 and today
                // included it runs from now to now + 6; without today it runs from now + 1 to now
                // + 7.
                this.beginDay = (Utilities.workDate.NowF(caller)).AddDays((today) ? 0 : 1).ToString("yyyyMMdd");
                this.endDay = (Utilities.workDate.NowF(caller)).AddDays(days-1+((today) ? 0 : 1)).ToString("yyyyMMdd");
            }
        }

        private void AddNewRowToDataTable(DataTable dt, string guid, DateTime date, int type)
        {
            // A guid that no longer resolves to a main dictionary row is skipped without notice.
            DataRow dr = caller.GetMainDicRowByGuid(guid);
            if (dr != null)
            {
                DataRow dr1 = dt.NewRow();
                dr1["Word"] = dr["Word"];
                dr1["Type"] = dr["Type"];
                dr1["Explanation"] = dr["Explanation"];
                dr1["Explanation2"] = dr["Explanation2"];
                dr1["guid"] = guid;
                dr1["Date"] = date;
                // Type 2, used for planned words, shows TryTimes; any other type shows TryMark.
                if (type == 2)
                {
                    dr1["Count"] = Utilities.getSafeInt(Convert.ToString(dr["TryTimes"]), 0);
                    // Negative try counts are shifted up by 15000 for display, so -3 becomes
                    // 14997. Non-negative counts are left as they are.
                    if (((int)dr1["Count"]) < 0)
                        dr1["Count"] = ((int)dr1["Count"]) + 15000;
                }
                else
                {
                    dr1["Count"] = Utilities.getSafeInt(Convert.ToString(dr["TryMark"]), 0);
                }
                dt.Rows.Add(dr1);
            }
        }

        private void PlanInBackGround()
        {
            new ActivityHelper(caller).AdjustPlannedWordsByRange(beginDay, endDay);
            new PlanHelper(null,null,null,caller).AutomaticAssignmentByRange(beginDay, endDay);
        }

        public int GetFailedWords(string beginDay, string endDay) {
            // This appends to dt without clearing it, so the caller must clear dt first
            // (GetPublishWords does). GetPlannedWords, by contrast, clears dt itself.
            for (int i = 0; i < mainGrid.Rows.Count; i++)
            {
                DataGridViewRow dr = mainGrid.Rows[i];
                // The grid's Date cell must hold a DateTime. Its yyyyMMdd form is also the key for
                // the day node lookup below.
                DateTime mainDate = (DateTime)dr.Cells["Date"].Value;
                if (mainDate.ToString("yyyyMMdd").CompareTo(endDay) <= 0 && mainDate.ToString("yyyyMMdd").CompareTo(beginDay) >= 0)
                {
                    String day = mainDate.ToString("yyyyMMdd");
                    // Day nodes are matched by a date attribute in yyyyMMdd form. A day with no
                    // node adds nothing.
                    XmlNode node = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + day + "\"]");
                    if (node != null)
                    {
                        XmlNodeList nodeList = node.ChildNodes;
                        for (int j = 0; j < nodeList.Count; j++)
                        {
                            XmlNode cur = nodeList[j];
                            string type = ((XmlElement)cur).GetAttribute("type");
                            if ("L".Equals(type))
                            {
                                string tmp_guid = Utilities.GetElementAttribute((XmlElement)cur, "guid", "");
                                string act = Utilities.GetElementAttribute((XmlElement)cur, "done", "");
                                if (act.Equals("1"))
                                {
                                    // A done "L" entry counts as failed when W + M + L is below 2.
                                    // For example, W=1, M=0, L=0 sums to 1 and is listed, while
                                    // W=1, M=1 sums to 2 and is not.
                                    int newWord = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)cur, "W", "0")) + Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)cur, "M", "0")) + Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)cur, "L", "0"));
                                    if (newWord < 2)
                                        AddNewRowToDataTable(dt, tmp_guid, mainDate, 1);
                                }
                            }
                            if ("R".Equals(type))
                            {
                                string tmp_guid = Utilities.GetElementAttribute((XmlElement)cur, "guid", "");
                                string act = Utilities.GetElementAttribute((XmlElement)cur, "done", "");
                                string spell = Utilities.GetElementAttribute((XmlElement)cur, "R", "");
                                // A done "R" entry is listed only when its R attribute is exactly
                                // "0".
                                if (act.Equals("1") && spell.Equals("0"))
                                    AddNewRowToDataTable(dt, tmp_guid, mainDate, 1);
                            }
                        }
                    }
                }
            }

            dt.DefaultView.Sort = "Date DESC, Word ASC";

            return dt.Rows.Count;
        }

        public int GetPlannedWords(string beginDay, string endDay)
        {
            dt.Rows.Clear();
            
            for (int i = 0; i < mainGrid.Rows.Count; i++)
            {
                DataGridViewRow dr = mainGrid.Rows[i];
                DateTime mainDate = (DateTime)dr.Cells["Date"].Value;
                if (mainDate.ToString("yyyyMMdd").CompareTo(endDay) <= 0 && mainDate.ToString("yyyyMMdd").CompareTo(beginDay) >= 0)
                {
                    String day = mainDate.ToString("yyyyMMdd");
                    XmlNode node = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + day + "\"]");
                    if (node != null)
                    {
                        XmlNodeList nodeList = node.ChildNodes;
                        for (int j = 0; j < nodeList.Count; j++)
                        {
                            XmlNode cur = nodeList[j];
                            string type = ((XmlElement)cur).GetAttribute("type");
                            if ("L".Equals(type))
                            {
                                string tmp_guid = Utilities.GetElementAttribute((XmlElement)cur, "guid", "");
                                string act = Utilities.GetElementAttribute((XmlElement)cur, "done", "");
                                // Only entries whose done value is longer than one character count
                                // as planned, so the values "1", "0" and empty are excluded.
                                if (act.Length > 1)
                                        AddNewRowToDataTable(dt,tmp_guid, mainDate, 2);
                                
                            }
                        }
                    }
                }
            }

            // Planned words are listed in ascending date order, while the history lists use
            // descending order.
            dt.DefaultView.Sort = "Date ASC, Word ASC";

            return dt.Rows.Count;
        }

        public string GetHtmlTable(string subTitle, string dateName, string countName)
        {
            string titleStr = "";
            titleStr = titleStr + "<h4>" + subTitle + "</h4>";
            // The first column holds the date and the last holds the count, which is the reverse
            // of the Top 100 layout.
            if (dt.Rows.Count > 0)
                titleStr = titleStr + "<table border='1'><tr><td width='80'>" + dateName + "</td><td>Word</td><td>Type</td><td>Explanation</td>" + ((showLocal) ? "<td  width='140'>Localized Explanation</td><td>" : "<td width='40'>") + countName + "</td></tr>";
            DataView dv = dt.DefaultView;
            string lastDate = "";
            foreach (DataRowView d1 in dv)
            {
                DataRow dr1 = d1.Row;
                DateTime dd = (DateTime)dr1["Date"];
                string tmp = dd.ToString("yyyy-MM-dd");
                // A date is printed only on the first row of each date group. This relies on the
                // view being sorted by Date first, which every caller of this table does.
                if (lastDate.Equals(tmp))
                    tmp = "";
                else
                    lastDate = tmp;
                titleStr = titleStr + "<tr><td>" + tmp + "</td><td>" + dr1["Word"].ToString() + "</td><td>" + dr1["Type"].ToString() + "</td><td>" + dr1["Explanation"].ToString() + "</td>" + ((showLocal) ? "<td>" + dr1["Explanation2"].ToString() + "</td><td>" : "<td>") + dr1["Count"].ToString() + "</td></tr>";
            }
            if (dt.Rows.Count > 0) titleStr += "</table>";
            return titleStr;
        }

    }
}
