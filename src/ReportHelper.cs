/*
 * Builds a study-activity report. ReportHelper reads the combined activity XML once when it is
 * constructed. InitData then walks the /activity/day elements up to an end date, adds one
 * main-grid row per day, and writes totals, maxima and averages into the labels held by the
 * ReportGeneral form. Days are split into a recent window of the configured period and older days,
 * so each figure appears once over the whole range and once over the window alone. After sorting,
 * the latest day is selected, and showCurrenReportRow finds that day's element by date so
 * ShowCurrentLearnRow can list its learn entries in the second grid; DoubleClickPic selects a day
 * the same way from a click position.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace TalbeRel{
    /// <summary>
    /// Holds the two grids, the label form and the calling form, plus the date range and the
    /// selected row that InitData and the selection methods share.
    /// </summary>
    public class ReportHelper{
        public DataGridView mainGrid;
        public DataGridView learnGrid;
        /// <summary>
        /// Form whose labels receive every caption and statistic written by InitData.
        /// </summary>
        ReportGeneral generalData;
        /// <summary>
        /// Supplies the user settings through gVars, the main document, the activity panel and the
        /// argument for NowF.
        /// </summary>
        MainForm caller;

        public XmlNode mainSeletedDay;

        /// <summary>
        /// Row last passed to showCurrenReportRow, which marks it selected.
        /// </summary>
        public DataGridViewRow mainSelectedRow;
        /// <summary>
        /// Both dates are reset by InitData. endDate is today or yesterday. startDate ends as the
        /// earliest in-range day, or stays equal to endDate when no day is in range.
        /// </summary>
        public DateTime startDate;
        public DateTime endDate;
        /// <summary>
        /// Built once in the constructor; InitData, showCurrenReportRow and DoubleClickPic all read
        /// this same document instead of rebuilding it.
        /// </summary>
        public XmlDocument generalReportData;
        
        /// <summary>
        /// generalReportData has to be assigned before InitData runs, because InitData's loop and
        /// the row lookup it triggers both read that document.
        /// </summary>
        public ReportHelper(DataGridView _mainGrid,DataGridView _learnGrid,MainForm _caller, ReportGeneral _generalData) {
            mainGrid = _mainGrid;
            learnGrid = _learnGrid;
            generalData = _generalData;
            caller = _caller;
            startDate = Utilities.workDate.NowF(caller);  
            endDate = Utilities.workDate.NowF(caller);  
            generalReportData = Utilities.CombineActivityXML(caller.GetMainDoc());
            InitData();
        }

        /// <summary>
        /// Rebuilds the report from generalReportData and the current user settings. The main grid
        /// is cleared first, so calling this again replaces the rows instead of appending to them.
        /// </summary>
        public void InitData() {
            mainGrid.Rows.Clear();
            // With report_include_today set, the range ends today; otherwise it ends yesterday.
            // startDate starts equal to endDate, and only the loop below lowers it.
            if (caller.gVars.GetCurBoolAttribute("report_include_today", "")) {
                endDate = Utilities.workDate.NowF(caller);  
                startDate = Utilities.workDate.NowF(caller);  
            } else {
                endDate = Utilities.workDate.NowF(caller).AddDays(-1);  
                startDate = Utilities.workDate.NowF(caller).AddDays(-1);
            }

            int period;
            int days = 0;
            int maxLearn = 0;
            int maxReview = 0;

            // A missing report_period defaults to Week. Any value other than Week or Bi-Week,
            // including unknown text, gives a 30-day period.
            string attr = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_period", "Week");
            if (attr.Equals("Week")) {
                period = 7;
                generalData.m_report_abstractGroup.Text = "Abstract For 7 Days";
                generalData.m_report_label_period.Text = "Report Period : Week";
            } else if (attr.Equals("Bi-Week")) {
                period = 14;
                generalData.m_report_abstractGroup.Text = "Abstract For 14 Days";
                generalData.m_report_label_period.Text = "Report Period : Bi-Week";
            } else {
                period = 30;
                generalData.m_report_abstractGroup.Text = "Abstract For 30 Days";
                generalData.m_report_label_period.Text = "Report Period : Month";
            }

            // The ...Last totals collect days inside the recent period window, and the ...Last30
            // totals collect every other in-range day. ReviewWordsLast30 and LearnWordsLast30 sum
            // the time attributes, not word counts.
            int ReviewWordsLast30 = 0;
            int LearnWordsLast30 = 0;
            int LearnDoneLast30 = 0;
            int ReviewDoneLast30 = 0;
            double markLast30 = (double)0.0;

            int ReviewTimeLast = 0;
            int LearnTimeLast = 0;
            int LearnDoneLast = 0;
            int ReviewDoneLast = 0;
            double markLast = (double)0.0;

            
            XmlNodeList nodes = generalReportData.SelectNodes("/activity/day");
            for (int i = 0; i < nodes.Count; i++) {
                XmlElement chilElePer = (XmlElement)nodes[i];
                // When a day has no date attribute, the default text is the day after endDate,
                // written in the same yyyyMMdd form.
                DateTime curDate = Utilities.getSafeDate(Utilities.GetElementAttribute(chilElePer, "date", endDate.AddDays(1).ToString("yyyyMMdd")));
                int learnDayOne = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "learn", "0"));
                int learnDayDone = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "learn_done", "0"));
                int learnDayTime = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "learn_time", "0"));
                int learnDayDrop = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "learn_drop", "0"));
                int reviewDayOne = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "review", "0"));
                int reviewDayDone = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "review_done", "0"));
                int reviewDayTime = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "review_time", "0"));
                int reviewDayDrop = Utilities.getSafeInt(Utilities.GetElementAttribute(chilElePer, "review_drop", "0"));
                double dayMark = Utilities.getSafeDouble(Utilities.GetElementAttribute(chilElePer, "mark", "0"));
                // Dates are compared as yyyyMMdd strings, whose character order matches calendar
                // order for four-digit years. A day after endDate is skipped and adds neither a
                // row nor any totals.
                if (curDate.ToString("yyyyMMdd").CompareTo(endDate.ToString("yyyyMMdd")) > 0) { continue; } //beyond the efficient range
                // Lowers startDate to the earliest in-range date seen, so after the loop it is the
                // first reported day whatever the element order.
                if (curDate.ToString("yyyyMMdd").CompareTo(startDate.ToString("yyyyMMdd")) <= 0) { startDate = curDate; }
                // days counts in-range day elements. Two elements with the same date both count
                // and both get a grid row.
                days++;
                if (maxLearn < learnDayDone) { maxLearn = learnDayDone; }
                if (maxReview < reviewDayDone) { maxReview = reviewDayDone; }

                // A day falls in the recent window when adding period days takes it past endDate.
                // With period 7, a day six days before endDate lands one day past it and counts as
                // recent; a day seven days before lands exactly on endDate and goes to the older
                // totals.
                if (curDate.AddDays(period).ToString("yyyyMMdd").CompareTo(endDate.ToString("yyyyMMdd")) > 0) {
                    ReviewTimeLast += reviewDayTime;
                    LearnTimeLast += learnDayTime;
                    LearnDoneLast += learnDayDone;
                    ReviewDoneLast += reviewDayDone;
                    markLast += dayMark;
                }else{
                    ReviewWordsLast30 += reviewDayTime;
                    LearnWordsLast30 += learnDayTime;
                    LearnDoneLast30 += learnDayDone;
                    ReviewDoneLast30 += reviewDayDone;
                    markLast30 += dayMark;
                }
                // Each in-range day gets its own row, in element order; the rows are sorted later.
                mainGrid.Rows.Add();
                DataGridViewRow row = mainGrid.Rows[mainGrid.RowCount - 1];
                row.Cells["Date"].Value = curDate;
                row.Cells["Learn"].Value = learnDayOne;
                row.Cells["LearnDone"].Value = learnDayDone;
                row.Cells["LearnDrop"].Value = learnDayDrop;
                row.Cells["LearnTime"].Value = learnDayTime;
                row.Cells["Review"].Value = reviewDayOne;
                row.Cells["ReviewDone"].Value = reviewDayDone;
                row.Cells["ReviewDrop"].Value = reviewDayDrop;
                row.Cells["ReviewTime"].Value = reviewDayTime;
                row.Cells["Mark"].Value = dayMark;

            }
            // With no in-range days, the labels get their captions without values and the method
            // returns early. The tutor labels, the sort and the learn grid are left as they were.
            if (days == 0) {
                   generalData.m_report_label_endTime.Text = "End date : " + endDate.ToString("yyyy-MM-dd");
                   generalData.m_report_label_startTime.Text = "Start date : " + startDate.ToString("yyyy-MM-dd");
                   generalData.m_report_label_MaxLearnWords.Text = "Maximum learn number by day : ";
                   generalData.m_report_label_MaxReviewWords.Text = "Maximum review number by day : ";
                   generalData.m_report_label_AverageLearnTimePerWord.Text = "Average learn rate : ";
                   generalData.m_report_label_AverageReviewTimePerWord.Text = "Average review rate : ";
                   generalData.m_report_label_AverageTimePerDay.Text = "Average study time : ";
                   generalData.m_report_label_AverageReviewWords.Text = "Average review : ";
                   generalData.m_report_label_AverageLearnWords.Text = "Average learn : ";
                   generalData.m_report_label_AverageMark.Text = "Average point per day : ";
                   generalData.m_report_label_AverageLearnTimePerWord1.Text = "Average learn rate : ";
                   generalData.m_report_label_AverageReviewTimePerWord1.Text = "Average review rate : ";
                   generalData.m_report_label_AverageTimePerDay1.Text = "Average study time : ";
                   generalData.m_report_label_AverageReviewWord1.Text = "Average review : ";
                   generalData.m_report_label_AverageLearnWord1.Text = "Average learn : ";
                   generalData.m_report_label_AverageMark1.Text = "Average point per day : ";
                   generalData.m_report_label_sent.Text = "Latest study status sent on : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_last_date", "");
                   generalData.m_report_label_auto.Text = "Auto update study status : " + (caller.gVars.GetCurBoolAttribute("report_auto", "") ? "Yes" : "No");
                   generalData.m_report_label_today.Text = "Include today : " + (caller.gVars.GetCurBoolAttribute("report_include_today", "") ? "Yes" : "No");
                   string strStyle = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_style", "Abstract");
                   if (strStyle.Equals("Detail")) { generalData.m_report_label_style.Text = "Report Style : Detail"; }
                   else if (strStyle.Equals("Simple")) { generalData.m_report_label_style.Text = "Report Style : Simple"; }
                   else { generalData.m_report_label_style.Text = "Report Style : Abstract"; }
                   return;
            } else {
                generalData.m_report_label_tutorEmail.Text = "Tutor email : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_tutor", "");
                generalData.m_report_label_tutorName.Text = "Tutor name : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_tutor_name", "");
                generalData.m_report_label_school.Text = "School : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_name", "");
                generalData.m_report_label_tutorWeb.Text = "Web site : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_web_site", "");
                // Values 0 to 3 choose a caption; any other number leaves just "Tutor type : ".
                int tutorType = Utilities.getSafeInt(Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_tutor_type", "0"));
                string report_label_tutorType = "Tutor type : ";
                if(tutorType == 0){
                    report_label_tutorType+="No tutor";
                }else if(tutorType == 1){
                    report_label_tutorType+=Utilities.defaultSchoolName;
                }else if(tutorType == 2){
                    report_label_tutorType+="Affiliate";
                }else if(tutorType == 3){
                    report_label_tutorType+="Independence";
                }
                generalData.m_report_label_tutorType.Text = report_label_tutorType;
                // Sorting by Date ascending puts the latest day last, which the scroll and
                // selection at the end of this method rely on.
                mainGrid.Sort(mainGrid.Columns["Date"], ListSortDirection.Ascending);
                generalData.m_report_label_endTime.Text = "End date : " + endDate.ToString("yyyy-MM-dd");
                generalData.m_report_label_startTime.Text = "Start date : " + startDate.ToString("yyyy-MM-dd");
                generalData.m_report_label_MaxLearnWords.Text = "Maximum learn number by day : " + maxLearn.ToString();
                generalData.m_report_label_MaxReviewWords.Text = "Maximum review number by day : " + maxReview.ToString();
                string CountOut = "NA";
                // Whole-range rate: words done divided by the summed time attributes. The text is
                // cut, not rounded, to four characters; for example, 25 words over 12 gives
                // 2.0833… shown as 2.08, and 123.45 would show as 123.
                if ((LearnTimeLast + LearnWordsLast30) > 0) {
                    double d = (double)(LearnDoneLast + LearnDoneLast30) / (double)(LearnTimeLast + LearnWordsLast30);
                    CountOut = d.ToString();
                    CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per minute" : CountOut + " words per minute");
                }
                generalData.m_report_label_AverageLearnTimePerWord.Text = "Average learn rate : " + CountOut;
               
                CountOut = "NA";
                if ((ReviewTimeLast + ReviewWordsLast30) > 0) {
                    double d = (double)(ReviewDoneLast + ReviewDoneLast30) / (double)(ReviewTimeLast + ReviewWordsLast30);
                    CountOut = d.ToString();
                    CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per minute" : CountOut + " words per minute");
                }
                generalData.m_report_label_AverageReviewTimePerWord.Text = "Average review rate : " + CountOut;
                // days is at least one in this branch, so these whole-range per-day averages
                // cannot divide by zero. They include the days in both groups.
                double count = (double)(ReviewTimeLast + ReviewWordsLast30 + LearnTimeLast + LearnWordsLast30) / (double)days;
                CountOut = count.ToString();
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " minutes per day" : CountOut + " minutes per day");
                generalData.m_report_label_AverageTimePerDay.Text = "Average study time : " + CountOut;
                count = (double)(LearnDoneLast30 + LearnDoneLast) / (double)days;
                CountOut = count.ToString();
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per day" : CountOut + " words per day");
                generalData.m_report_label_AverageLearnWords.Text = "Average learn : " + CountOut;
                count = (double)(ReviewDoneLast30 + ReviewDoneLast) / (double)days;
                CountOut = count.ToString();
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per day" : CountOut + " words per day");
                generalData.m_report_label_AverageReviewWords.Text = "Average review : " + CountOut;
                count = (double)(markLast30 + markLast) / (double)days;
                CountOut = count.ToString();
                // The mark average is cut to four characters the same way but gets no unit.
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) : CountOut);
                generalData.m_report_label_AverageMark.Text = "Average point per day : " + CountOut;
                // From here on the figures cover only the recent window. days is capped at period:
                // with a 7-day period, 20 in-range days divide the window totals by 7, while 4
                // in-range days divide them by 4.
                if (days > period) { days = period; }
                CountOut = "NA";
                // The window rate stays NA when the window has no learn time; the review rate
                // below follows the same rule.
                if (LearnTimeLast > 0) {
                    double d = (double)LearnDoneLast / (double)LearnTimeLast;
                    CountOut = d.ToString();
                    CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per minute" : CountOut + " words per minute");
                }
                generalData.m_report_label_AverageLearnTimePerWord1.Text = "Average learn rate : " + CountOut;
                CountOut = "NA";
                if (ReviewTimeLast > 0) {
                    double d = (double)ReviewDoneLast / (double)ReviewTimeLast;
                    CountOut = d.ToString();
                    CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per minute" : CountOut + " words per minute");
                }
                generalData.m_report_label_AverageReviewTimePerWord1.Text = "Average review rate : " + CountOut;
                count = (double)(ReviewTimeLast + LearnTimeLast) / (double)days;
                CountOut = count.ToString();
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " minutes per day" : CountOut + " minutes per day");
                generalData.m_report_label_AverageTimePerDay1.Text = "Average study time : " + CountOut;
                count = (double)LearnDoneLast / (double)days;
                CountOut = count.ToString();
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per day" : CountOut + " words per day");
                generalData.m_report_label_AverageLearnWord1.Text = "Average learn  : " + CountOut;
                count = (double)ReviewDoneLast / (double)days;
                CountOut = count.ToString();
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) + " words per day" : CountOut + " words per day");
                generalData.m_report_label_AverageReviewWord1.Text = "Average review : " + CountOut;
                count = (double)markLast / (double)days;
                CountOut = count.ToString();
                CountOut = (CountOut.Length > 4 ? CountOut.Substring(0, 4) : CountOut);
                generalData.m_report_label_AverageMark1.Text = "Average point per day : " + CountOut;
                // Rows exist whenever days is above zero, and after the sort the last row is the
                // latest day.
                if (mainGrid.Rows.Count > 0) {
                    if (!mainGrid.Rows[mainGrid.Rows.Count - 1].Displayed) {
                        // Setting FirstDisplayedScrollingRowIndex can throw in some grid states.
                        // The exception is ignored so the selection still happens.
                        try {
                            mainGrid.FirstDisplayedScrollingRowIndex = mainGrid.Rows.Count - 1;
                        } catch {
                        }
                    }
                    showCurrenReportRow(mainGrid.Rows[mainGrid.Rows.Count - 1]);
                }
                generalData.m_report_label_sent.Text = "Latest study status sent on : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_school_last_date", "");
                generalData.m_report_label_auto.Text = "Auto update study status : " + (caller.gVars.GetCurBoolAttribute("report_auto", "") ? "Yes" : "No");
                generalData.m_report_label_today.Text = "Include today : " + (caller.gVars.GetCurBoolAttribute("report_include_today", "") ? "Yes" : "No");
                string strStyle = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "report_style", "Abstract");
                if (strStyle.Equals("Detail")) { generalData.m_report_label_style.Text = "Report Style : Detail"; }
                else if (strStyle.Equals("Simple")) { generalData.m_report_label_style.Text = "Report Style : Simple"; }
                else { generalData.m_report_label_style.Text = "Report Style : Abstract"; }
            }
        }

       
        

        /// <summary>
        /// Selects dataRow, remembers it in mainSelectedRow, and fills the learn grid from the day
        /// element whose date matches the row's Date cell.
        /// </summary>
        public void showCurrenReportRow(DataGridViewRow dataRow) {
            mainSelectedRow = dataRow;
            mainSelectedRow.Selected = true;
             
            DateTime selectedDate = (DateTime)dataRow.Cells["Date"].Value;
            string filter = selectedDate.ToString("yyyyMMdd");

            // The XPath matches the date attribute as exact text, so only days stored in yyyyMMdd
            // form are found. When nothing matches, the learn grid keeps its previous rows.
            XmlNode node = generalReportData.SelectSingleNode("/activity/day[@date=\"" + filter + "\"]");
            if (node != null) {
                this.ShowCurrentLearnRow(node);
            }
             
        }

        /// <summary>
        /// Lists the learn entries that are children of the given day element, one row per shown
        /// entry, with the word coloured by its outcome.
        /// </summary>
        public void ShowCurrentLearnRow(XmlNode n1) {
            // Rows are removed from the front one at a time until the grid is empty.
            while (learnGrid.Rows.Count > 0) { learnGrid.Rows.RemoveAt(0); }
            XmlNodeList N2 = n1.ChildNodes;
            for (int j = 0; j < N2.Count; j++) {
                XmlNode N3 = N2[j];
                // Every child is cast to XmlElement, so the day element is expected to hold only
                // element children. Only entries of type L are listed.
                string n3_type = ((XmlElement)N3).GetAttribute("type");
                if ("L".Equals(n3_type)) {
                    string n3_word = Utilities.GetElementAttribute((XmlElement)N3, "word", "");
                    string n3_guid= Utilities.GetElementAttribute((XmlElement)N3, "guid", "");
                    string n3_done = Utilities.GetElementAttribute((XmlElement)N3, "done", "0");
                    string n3_W = Utilities.GetElementAttribute((XmlElement)N3, "W", "0");
                    string n3_M = Utilities.GetElementAttribute((XmlElement)N3, "M", "0");
                    string n3_L = Utilities.GetElementAttribute((XmlElement)N3, "L", "0");
                    int try_mark = caller.GetActivityPanel().GetTryMark(n3_word,n3_guid);
                    // An entry is listed when GetTryMark returns 0, or when it returns a positive
                    // value and done is 1 or 2. A negative value hides the entry.
                    if (try_mark == 0 || (try_mark > 0 && (n3_done.Equals("1") || n3_done.Equals("2")))) {
                        learnGrid.Rows.Add();
                        DataGridViewRow row = learnGrid.Rows[learnGrid.RowCount - 1];
                        row.Cells["Word"].Value = n3_word;
                        if (n3_done.Equals("1")) {
                            // The sum has to be taken before W, M and L are turned into text
                            // below, because Convert.ToInt16 needs numeric strings and throws on
                            // anything else. For example, W=1, M=1, L=0 sums to 2 and shows green,
                            // while W=1, M=0, L=0 sums to 1 and shows red.
                            if (Convert.ToInt16(n3_W) + Convert.ToInt16(n3_M) + Convert.ToInt16(n3_L) > 1) {
                                row.Cells["Word"].Style.ForeColor = Color.Green;
                            } else {
                                row.Cells["Word"].Style.ForeColor = Color.Red;
                            }
                        } else if (n3_done.Equals("2")) {
                            row.Cells["Word"].Style.ForeColor = Color.Indigo;
                        }
                        // Each result becomes "Yes" for "1", "Failed" for "0", and "NA" for any
                        // other text; M and L follow the same mapping.
                        if (n3_W.Equals("1")) {
                            n3_W = "Yes";
                        } else if (n3_W.Equals("0")) {
                            n3_W = "Failed";
                        } else {
                            n3_W = "NA";
                        }

                        if (n3_M.Equals("1")) {
                            n3_M = "Yes";
                        } else if (n3_M.Equals("0")) {
                            n3_M = "Failed";
                        } else {
                            n3_M = "NA";
                        }
                        if (n3_L.Equals("1")) {
                            n3_L = "Yes";
                        } else if (n3_L.Equals("0")) {
                            n3_L = "Failed";
                        } else {
                            n3_L = "NA";
                        }
                        // Entries whose done is neither 1 nor 2 are listed only when try_mark is
                        // 0, and they show the word alone with empty result cells.
                        if (n3_done.Equals("1")) {
                            row.Cells["Meaning"].Value = n3_W;
                            row.Cells["Match"].Value = n3_M;
                            row.Cells["Listening"].Value = n3_L;
                        } else if (n3_done.Equals("2")) {
                            row.Cells["Meaning"].Value = "Skipped";
                            row.Cells["Match"].Value = "Skipped";
                            row.Cells["Listening"].Value = "Skipped";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cuts d's text to four characters and adds a unit chosen by p and n. p 0 adds minutes; p
        /// 1 or 2 adds words for n 1 or 2 and WPM for n 3; any other combination adds nothing. For
        /// example, (12.345, 3, 1) gives "12.3 WPM".
        /// </summary>
        private string GetMaximum(double d, int n, int p) {
            string s = d.ToString();
            if (s.Length > 4) { s = s.Substring(0, 4); }
            if (p == 0) { s += " minutes"; }
            if (p == 1 || p == 2) {
                if (n == 1 || n == 2) { s += " words"; }
                if (n == 3) { s += " WPM"; }
            }

            return s;
        }



        /// <summary>
        /// Reads the start date back from the label text written by InitData, taking the part after
        /// the first colon: "Start date : X" yields "X". Text with no colon makes index 1 out of
        /// range.
        /// </summary>
        private string GetStartDate() {
            string[] tmpStrList = generalData.m_report_label_startTime.Text.Split(new char[] { ':' });
            return tmpStrList[1].Trim();
        }

        /// <summary>
        /// Maps a click to a day. 100 is subtracted from e.X, and the remaining pixels count days
        /// from startDate, so X=103 targets startDate plus 3 days.
        /// </summary>
        public void DoubleClickPic(object sender, MouseEventArgs e) {
            int x = e.X - 100;
            // Clicks that leave a negative offset, and targets after endDate, are ignored.
            if (x < 0) {
                return;
            }
            int p;
            DateTime d = startDate.AddDays(x);
            if (d.CompareTo(endDate) > 0) {
                return;
            }
            // The target must equal a grid Date value exactly, time of day included. When no row
            // matches, nothing changes.
            for (p = 0; p < mainGrid.RowCount; p++) {
                if (((DateTime)mainGrid.Rows[p].Cells["Date"].Value).CompareTo(startDate.AddDays(x)) == 0) {
                    if (!mainGrid.Rows[p].Displayed) {
                        try {
                            mainGrid.FirstDisplayedScrollingRowIndex = p;
                        } catch { }
                    }
                    showCurrenReportRow(mainGrid.Rows[p]);
                    return;
                }
            }
        }

        /// <summary>
        /// Reads report_folder from the settings with a fixed fallback path, then creates the
        /// folder and any missing parents before returning it. Directory.CreateDirectory throws
        /// when the path is invalid or cannot be created.
        /// </summary>
        public string GetReportPathName() {
            string n = caller.gVars.GetSelectNodeValue("report_folder","option","C:\\\\pacificlavareport");
            if (!Directory.Exists(n)) { Directory.CreateDirectory(n); }
            return n;
        }
    }
}
