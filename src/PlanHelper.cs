/*
 * Builds a study-plan view from the caller's activity XML document and changes which words each
 * plan day will learn. It copies dated rows from the caller's activity grid into a local day grid,
 * shows the learn words of a chosen day in a word grid, and edits the "L" and "R" entries and the
 * "learn" and "review" counts of day nodes. The constructor sets the first plan day and picks one
 * of three setup paths, depending on the kind of hosting control. Each Advanced* action first
 * scans the checked rows into the shared newWords map, asks the user to confirm, then calls
 * CleanWord, ResetPlan or AutomaticAssignment, which walk that map's keys, and finally rebuilds
 * the grids. startDate, endDate, oldRow and newWords are shared across these methods, so each scan
 * or Init call must run before the step that reads its results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace TalbeRel
{
    /// <summary>
    /// One instance serves one plan view and keeps its selected row, date range and last scan
    /// result between user actions.
    /// </summary>
    public class PlanHelper
    {
        /// <summary>
        /// Main form that supplies the activity grid, the activity XML document, the word
        /// dictionary table, the user settings and the activity panel.
        /// </summary>
        MainForm caller;
        /// <summary>
        /// Index in mainGrid of the last checked row that an Advanced* scan handled; -1 means none.
        /// The Init methods reselect this row when it is still inside the grid, and otherwise
        /// select the last row.
        /// </summary>
        public int oldRow = -1;
        /// <summary>
        /// At most one of these two panels is set. Which one is set decides the Init path, whether
        /// the general labels are filled, and whether the advanced word detail is refreshed.
        /// </summary>
        PlanGeneralData planGeneralData;
        PlanAdvancedAssignment planAdvancedAssignment;
        /// <summary>
        /// Plan day list with check, Date, Learn and Review columns; wordGrid lists the day's words
        /// with Word and guid columns.
        /// </summary>
        public DataGridView mainGrid;
        public DataGridView wordGrid;
        /// <summary>
        /// Row shown in the word grid; showCurrenReportRow and the Advanced* scans set it.
        /// </summary>
        public DataGridViewRow mainSelectedRow = null;
        public XmlNode mainSeletedDay;
        /// <summary>
        /// startDate is the first plan day; the Init methods move endDate forward to the latest
        /// activity date found after it.
        /// </summary>
        public DateTime startDate;
        public DateTime endDate;
        public Boolean initWanted;
        /// <summary>
        /// Minutes per reviewed and per new word, used only for the time totals in the general
        /// view.
        /// </summary>
        private Double reviewTimePerWord;
        private Double newTimePerWord;
        /// <summary>
        /// Map from day to a word count. Its meaning depends on who filled it: grid Learn values in
        /// InitDataForNoGrid and AutomaticAssignmentByRange, missing learn entries in
        /// AdvancedManual and AdvancedAuto, existing L entries in AdvancedRefresh and
        /// AdvancedClean.
        /// </summary>
        private Dictionary<DateTime, int> newWords;

        /// <summary>
        /// _control picks the role of this helper. A control of any other type, or null, leaves
        /// both panels null and takes the no-grid path.
        /// </summary>
        public PlanHelper(DataGridView _mainGrid, DataGridView _wordGrid, Control _control, MainForm _caller)
        {
            this.mainGrid = _mainGrid;
            this.wordGrid = _wordGrid;
            this.caller = _caller;
            if (_control is PlanGeneralData)
            {
                this.planGeneralData = (PlanGeneralData)_control;
                this.planAdvancedAssignment = null;
            }
            else if (_control is PlanAdvancedAssignment)
            {
                this.planGeneralData = null;
                this.planAdvancedAssignment = (PlanAdvancedAssignment)_control;
            }
            else
            {
                this.planGeneralData = null;
                this.planAdvancedAssignment = null;

            }

            startDate = Utilities.workDate.NowF(caller);
            endDate = Utilities.workDate.NowF(caller);

            // When "plan_include_today" is set the plan starts on the work date, otherwise on the
            // following day. Both dates start equal, so endDate only moves later as rows are
            // found.
            if (caller.gVars.GetCurBoolAttribute("plan_include_today", ""))
            {
                endDate = Utilities.workDate.NowF(caller);
                startDate = Utilities.workDate.NowF(caller);
            }
            else
            {
                endDate = Utilities.workDate.NowF(caller).AddDays(1);
                startDate = Utilities.workDate.NowF(caller).AddDays(1);
            }
            
            // Each attribute string is converted by Utilities.getSafeDouble; when the attribute is
            // absent, the defaults 0.2 and 2 minutes are used instead.
            reviewTimePerWord = Utilities.getSafeDouble(Utilities.GetElementAttribute(caller.gVars.curUsrNode, "time_per_review", "0.2"));
            newTimePerWord = Utilities.getSafeDouble(Utilities.GetElementAttribute(caller.gVars.curUsrNode, "time_per_new", "2"));
            // Only one setup runs. The no-grid path fills newWords and endDate and touches no
            // grid, which suits callers that only use RefreshReview or the assignment methods.
            if (planGeneralData != null)
            {
                InitDataForGeneral();
                return;
            }
            else if (planAdvancedAssignment != null)
            {
                InitDataForAdvance();
                return;
            }
            else
            {
                InitDataForNoGrid();
            }
        }

        /// <summary>
        /// Fills newWords with the grid Learn value of every activity day on or after startDate,
        /// and moves endDate to the latest such day.
        /// </summary>
        public void InitDataForNoGrid()
        {
            this.newWords = new Dictionary<DateTime, int>();
            // The caller's grid is sorted by Date in ascending order, so newWords gets its days in
            // date order.
            caller.GetActivityMainGrid().Sort(caller.GetActivityMainGrid().Columns["Date"], ListSortDirection.Ascending);

            for (int i = 0; i < caller.GetActivityMainGrid().Rows.Count; i++)
            {
                DataGridViewRow itemRow = caller.GetActivityMainGrid().Rows[i];
                DateTime date = (DateTime)(itemRow.Cells["Date"].Value);
                // An empty Learn cell counts as 0; a non-empty cell must hold a boxed int or the
                // cast throws.
                int n1 = itemRow.Cells["Learn"].Value == null ? 0 : (int)itemRow.Cells["Learn"].Value;
                // Dates are compared as "yyyy-MM-dd" strings, which sort in calendar order for
                // four-digit years, so the time of day plays no part.
                if (date.ToString("yyyy-MM-dd").CompareTo(startDate.ToString("yyyy-MM-dd")) >= 0)
                {
                    // Dictionary.Add throws ArgumentException if two grid rows carry the same
                    // DateTime.
                    newWords.Add(date, n1);

                    if (date.ToString("yyyy-MM-dd").CompareTo(endDate.ToString("yyyy-MM-dd")) > 0)
                    {
                        endDate = date;
                    }

                }
            }
        }

    
          
        /// <summary>
        /// Rebuilds mainGrid from activity days on or after startDate, fills the summary labels of
        /// the general panel with settings and time totals, then selects a row and redraws the plan
        /// picture.
        /// </summary>
        public void InitDataForGeneral()
        {            
            mainGrid.Rows.Clear();
            // Despite their names these are running totals: listed days, summed Learn and summed
            // Review. They are divided by dateAve only when the labels are built.
            int dateAve = 0;
            int newAve = 0;
            int reviewAve = 0;
            caller.GetActivityMainGrid().Sort(caller.GetActivityMainGrid().Columns["Date"], ListSortDirection.Ascending);

            for (int i = 0; i < caller.GetActivityMainGrid().Rows.Count; i++)
            {
                DataGridViewRow itemRow = caller.GetActivityMainGrid().Rows[i];
                DateTime date = (DateTime)(itemRow.Cells["Date"].Value);
                int n1 = itemRow.Cells["Learn"].Value == null ? 0 : (int)itemRow.Cells["Learn"].Value;
                int n2 = itemRow.Cells["Review"].Value == null ? 0 : (int)itemRow.Cells["Review"].Value;
                if (date.ToString("yyyy-MM-dd").CompareTo(startDate.ToString("yyyy-MM-dd")) >= 0)
                {
                    // When the last activity day is not after endDate, it is left out of the
                    // listing, as in InitDataForAdvance.
                    if (i == caller.GetActivityMainGrid().Rows.Count - 1)//last date
                    {                        
                        if (date.ToString("yyyy-MM-dd").CompareTo(endDate.ToString("yyyy-MM-dd")) > 0)
                        {
                            endDate = date;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // For example, three listed days with Learn 10, 12 and 0 and Review 5, 8 and
                    // 20 give dateAve 3, newAve 22 and reviewAve 33.
                    dateAve++;
                    newAve += n1;
                    reviewAve += n2;
                    mainGrid.Rows.Add();
                    DataGridViewRow dataGridViewRow = mainGrid.Rows[mainGrid.RowCount - 1];

                    dataGridViewRow.Cells["check"].Value = false;
                    dataGridViewRow.Cells["Date"].Value = date;
                    dataGridViewRow.Cells["Learn"].Value = n1;
                    dataGridViewRow.Cells["Review"].Value = n2;
                }
            }

            // With no listed days the labels keep their old text, and the divisions by dateAve
            // below never run.
            if (dateAve == 0)
            {
                return;
            }

            // c.GetAllCourses(true) supplies the text for the additional-courses label.
            CourseFileHelper c = new CourseFileHelper(caller, caller.gVars.curUsrNode, "course_files");
            planGeneralData.m_plan_label_nameVersion.Text = "Learn content : " + Utilities.contentName + " " + Utilities.contentVersion;
            planGeneralData.m_plan_label_totalWord.Text = "All words : " + Convert.ToString(Utilities.contentWord);
            // The rest count is contentWord minus contentLearnedWord. It goes through
            // Convert.ToInt16, so it must lie within -32768..32767 or an OverflowException is
            // thrown.
            planGeneralData.m_plan_label_learnRest.Text = "Learned words : " + Convert.ToString(Utilities.contentLearnedWord) + "   (Rest words : "
                + Convert.ToInt16(Utilities.contentWord - Utilities.contentLearnedWord) + ")";
            planGeneralData.m_plan_label_addCourses.Text = "Additional courses : " + c.GetAllCourses(true);
            planGeneralData.m_plan_label_newPerDay.Text = "New word per day : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "new_word_per_day", "12");
            planGeneralData.m_plan_label_NewTimePerWord.Text = "Time per new word : " + Utilities.GetElementAttribute(caller.gVars.curUsrNode, "time_per_new", "2") + " minutes";
            planGeneralData.m_plan_newWordSunday.Text = "Weekend learn new word : " + (caller.gVars.GetCurBoolAttribute("weekend_learn_new_word", "") ? "Yes" : "No");
            
            planGeneralData.m_plan_label_newWordMerge.Text = "Auto merge un-done word to new day : " + (caller.gVars.GetCurBoolAttribute("auto_new_next_day", "") ? "Yes" : "No");
            planGeneralData.m_plan_label_reviewPattern.Text = "Review pattern : " + caller.gVars.GetSelectNodeValue("review_interval_pattern", "option", "");
            planGeneralData.m_plan_label_reviewTimePerWord.Text = "Time per reviewed word : " + Convert.ToString(reviewTimePerWord) + " minutes";
            planGeneralData.m_plan_label_maximumReview.Text = "Maximum review interval : " + caller.gVars.GetSelectNodeValue("maximum_review_days", "option", "100") + " days";
            planGeneralData.m_plan_label_skipValue.Text = "Enable skip review from : " + Convert.ToString(Utilities.reviewSkipValue) + " marks";
            planGeneralData.m_plan_label_newAndReviewWord.Text = "Learn new words : " + Convert.ToString(newAve)
                + "   Review word by time : " + Convert.ToString(reviewAve)
                + "  In days : " + Convert.ToString(dateAve);
            // With the default 2 and 0.2 minutes, the example totals give 22*2 + 33*0.2 = 50.6
            // minutes. 50.6/3 = 16.866… is shown by GetString as "16.8".
            planGeneralData.m_plan_label_totalTimeAverageTime.Text = "Total time : " + Convert.ToString(newAve * newTimePerWord + reviewAve * reviewTimePerWord)
                + " minutes ( Average per day :" + GetString((newAve * newTimePerWord + reviewAve * reviewTimePerWord) / dateAve) + " minutes)";
              
            planGeneralData.m_plan_label_newTimeAverage.Text = "New word time : " + Convert.ToString(newAve * newTimePerWord)
                + " minutes ( Average per day :" + GetString(newAve * newTimePerWord / dateAve) + " minutes)";
            planGeneralData.m_plan_label_reviewTimeAverage.Text = "Review time : " + Convert.ToString(reviewAve * reviewTimePerWord)
                + " minutes ( Average per day :" + GetString(reviewAve * reviewTimePerWord / dateAve) + " minutes)";


            // The grid scrolls to the last row when that row is off screen. Any exception from
            // setting the scroll index is swallowed, so the selection and drawing still run.
            if (mainGrid.Rows.Count > 0)
            {
                if (!mainGrid.Rows[mainGrid.Rows.Count - 1].Displayed)
                {
                    try
                    {
                        mainGrid.FirstDisplayedScrollingRowIndex = mainGrid.Rows.Count - 1;
                    }
                    catch
                    {
                    }
                }
                // This keeps the row the user last worked on across rebuilds. If the grid has
                // shrunk, the last row is selected instead.
                if (oldRow > -1 && oldRow < mainGrid.Rows.Count)
                {
                    showCurrenReportRow(mainGrid.Rows[oldRow]);
                }
                else
                {
                    showCurrenReportRow(mainGrid.Rows[mainGrid.Rows.Count - 1]);
                }                
                // The summed new-word count is passed on for drawing; the picture is only redrawn
                // when at least one row was listed.
                planGeneralData.DrawPicturesForPlan(newAve);
            }
        }

        /// <summary>
        /// Rebuilds mainGrid for the advanced panel from activity days on or after startDate, then
        /// reselects oldRow or the last row. The Advanced* actions call it after they change the
        /// document.
        /// </summary>
        public void InitDataForAdvance()
        {
            mainGrid.Rows.Clear();
            endDate = startDate;    // a rebuild finds the last day again, as the first one does
            caller.GetActivityMainGrid().Sort(caller.GetActivityMainGrid().Columns["Date"], ListSortDirection.Ascending);
            for (int i = 0; i < caller.GetActivityMainGrid().Rows.Count; i++)
            {
                DataGridViewRow itemRow = caller.GetActivityMainGrid().Rows[i];
                DateTime date = (DateTime)(itemRow.Cells["Date"].Value);
                int n1 = itemRow.Cells["Learn"].Value == null ? 0 : (int)itemRow.Cells["Learn"].Value;
                int n2 = itemRow.Cells["Review"].Value == null ? 0 : (int)itemRow.Cells["Review"].Value;
                if (date.ToString("yyyy-MM-dd").CompareTo(startDate.ToString("yyyy-MM-dd")) >= 0)
                {
                    // The last activity row is listed only when it is later than startDate,
                    // because endDate was just reset to startDate. Example: with rows from day D
                    // to D+5 and start D, row D+5 is listed and endDate becomes D+5. If the only
                    // row is D itself, nothing is listed.
                    if (i == caller.GetActivityMainGrid().Rows.Count - 1)//last date
                    {

                        if (date.ToString("yyyy-MM-dd").CompareTo(endDate.ToString("yyyy-MM-dd")) <= 0)
                        {
                            break;
                        }
                        endDate = date;
                    }
                    mainGrid.Rows.Add();                    
                    DataGridViewRow dataGridViewRow = mainGrid.Rows[mainGrid.RowCount - 1];

                    dataGridViewRow.Cells["check"].Value = false;
                    dataGridViewRow.Cells["Date"].Value = date;
                    dataGridViewRow.Cells["Learn"].Value = n1;
                    dataGridViewRow.Cells["Review"].Value = n2;
                }


            }

            if (mainGrid.Rows.Count > 0)
            {
                if (!mainGrid.Rows[mainGrid.Rows.Count - 1].Displayed)
                {
                    try
                    {
                        mainGrid.FirstDisplayedScrollingRowIndex = mainGrid.Rows.Count - 1;
                    }
                    catch
                    {
                    }
                }
             

                if (oldRow > -1 && oldRow < mainGrid.Rows.Count)
                {
                    showCurrenReportRow(mainGrid.Rows[oldRow]);
                }
                else
                {
                    showCurrenReportRow(mainGrid.Rows[mainGrid.Rows.Count - 1]);
                }
            }

        }

        /// <summary>
        /// Cuts the default ToString text of a number to at most four characters, with no rounding:
        /// 16.866… gives "16.8", 123.45 gives "123." and 5 gives "5". The decimal separator follows
        /// the current culture.
        /// </summary>
        private String GetString(double dTem)
        {
            String sReturn = dTem.ToString();
            sReturn = sReturn.Length > 4 ? sReturn.Substring(0, 4) : sReturn;
            return sReturn;
        }

        /// <summary>
        /// Marks dataRow as the selected plan day and refills wordGrid with that day's learn words
        /// taken from the activity XML document.
        /// </summary>
        public void showCurrenReportRow(DataGridViewRow dataRow)
        {            
            wordGrid.Rows.Clear();
            if (planAdvancedAssignment != null)
            {
                // RefreshWordDetail receives null before the word grid is refilled.
                // ShowCurrentLearnRow passes it a real guid afterwards when at least one word is
                // listed.
                planAdvancedAssignment.RefreshWordDetail(null);
            }
            mainSelectedRow = dataRow;
            mainSelectedRow.Selected = true;
            // The scroll target is oldRow, or the last row when oldRow is out of range. It is not
            // the index of dataRow.
            int theOldRow=0;
            if (oldRow > -1 && oldRow < mainGrid.Rows.Count)
            {
                theOldRow = oldRow;
            }
            else
            {
                theOldRow = mainGrid.Rows.Count - 1;
            }
            if (!mainSelectedRow.Displayed)
            {
                try
                {
                    mainGrid.FirstDisplayedScrollingRowIndex = theOldRow;
                }
                catch
                {
                }
            }


            // The Date cell must hold a DateTime. Its "yyyyMMdd" form matches the date attribute
            // of the day nodes in the XPath below.
            DateTime date = (DateTime)(dataRow.Cells["Date"].Value);
            String dateString = date.ToString("yyyyMMdd");
            XmlNode n1 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateString + "\"]");
            if (n1 != null)
            {
                ShowCurrentLearnRow(n1);
            }

        }

        /// <summary>
        /// Adds one wordGrid row per "L" child of the day node that passes the try-mark test,
        /// colours it by its done state, then shows the first listed word in the advanced panel.
        /// </summary>
        public void ShowCurrentLearnRow(XmlNode n1)
        {
            XmlNodeList l2 = n1.ChildNodes;

            for (int j = 0; j < l2.Count; j++)
            {
                XmlNode n2 = l2[j];
                // Every child of a day node is cast to XmlElement, so the day nodes are expected
                // to hold only elements.
                String type = ((XmlElement)n2).GetAttribute("type");

                if ("L".Equals(type))
                {
                    String word = Utilities.GetElementAttribute((XmlElement)n2, "word", "");
                    String guid = Utilities.GetElementAttribute((XmlElement)n2, "guid", "");
                    // done, W, M and L default to "0" when the attribute is absent.
                    String done = Utilities.GetElementAttribute((XmlElement)n2, "done", "0");
                    String W = Utilities.GetElementAttribute((XmlElement)n2, "W", "0");
                    String M = Utilities.GetElementAttribute((XmlElement)n2, "M", "0");
                    String L = Utilities.GetElementAttribute((XmlElement)n2, "L", "0");
                    // A word with try mark 0 is always listed. A positive mark is listed only when
                    // done is "1" or "2", and a negative mark is never listed.
                    int n = caller.GetActivityPanel().GetTryMark(word, guid);
                    if (n == 0 || (n > 0 && (done.Equals("1") || done.Equals("2"))))
                    {
                        wordGrid.Rows.Add();
                        DataGridViewRow dataGridViewRow = wordGrid.Rows[wordGrid.RowCount - 1];
                        dataGridViewRow.Cells["Word"].Value = word;
                        dataGridViewRow.Cells["guid"].Value = guid;

                        // done "1" is green when W+M+L is above 1 (for example 1+1+0 = 2) and red
                        // otherwise. done "2" is indigo, and any other value keeps the default
                        // colour.
                        if (done.Equals("1"))
                        {
                            if (Convert.ToInt16(W) + Convert.ToInt16(M) + Convert.ToInt16(L) > 1)
                            {
                                dataGridViewRow.Cells["Word"].Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                dataGridViewRow.Cells["Word"].Style.ForeColor = Color.Red;
                            }
                        }
                        else if (done.Equals("2"))
                        {
                            dataGridViewRow.Cells["Word"].Style.ForeColor = Color.Indigo;
                        }
                    }
                }

            }

            if (wordGrid.Rows.Count > 0 && planAdvancedAssignment!=null)
            {
                planAdvancedAssignment.RefreshWordDetail(wordGrid.Rows[0].Cells["guid"].Value.ToString());                
            }
        }

        /// <summary>
        /// Turns a double-click on the plan picture into a day. The click's X position minus 100 is
        /// taken as a day offset from startDate; for example, X = 130 selects startDate plus 30
        /// days.
        /// </summary>
        public void DoubleClickPic(Object sender, MouseEventArgs e)
        {            
            int xPosition = e.X - 100;

            // Clicks to the left of X = 100 are ignored.
            if (xPosition < 0)
            {
                return;
            }

            DateTime date =   startDate.AddDays(xPosition);
            // The full DateTime values are compared here, including the time of day of startDate
            // and endDate. Clicks past endDate are ignored.
            if (date.CompareTo(endDate) > 0)
            {
                return;
            }
            // A linear search over the grid matches the "yyyyMMdd" text, so the time of day does
            // not matter. Only the first matching row is shown.
            for (int r = 0; r < mainGrid.RowCount; r++)
            {
                DateTime gridDate = (DateTime)(mainGrid.Rows[r].Cells["Date"].Value);

                if (gridDate.ToString("yyyyMMdd").Equals(startDate.AddDays(xPosition).ToString("yyyyMMdd")))
                {
                    if (!mainGrid.Rows[r].Displayed)
                    {
                        try
                        {
                            mainGrid.FirstDisplayedScrollingRowIndex = r;
                        }
                        catch
                        {
                        }
                    }

                    showCurrenReportRow(mainGrid.Rows[r]);
                    break;
                }
            }
        }
   

        /// <summary>
        /// Lets the user pick words by hand for the checked days. Each day's gap is its planned
        /// learn count minus its existing L entries; the picked words then fill these gaps day by
        /// day.
        /// </summary>
        public void AdvancedManual()
        {
            int n1 = 0;//select days
            int n2 = 0;//new words
            newWords = new Dictionary<DateTime, int>();
            DataGridViewRow itemRow = null;
            for (int r = 0; r < mainGrid.RowCount; r++)
            {
                itemRow = mainGrid.Rows[r];

                // The cast needs a boxed bool in every check cell. The Init methods write false
                // when they add a row.
                if ((Boolean)itemRow.Cells["check"].Value)
                {
                    n1 = n1 + 1;
                    DateTime date = (DateTime)itemRow.Cells["Date"].Value;
                    String dateText = date.ToString("yyyyMMdd");
                    XmlNode n3 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");

                    if (n3 != null)
                    {
                        int x = 0;
                        XmlNodeList l1 = n3.ChildNodes;
                        for (int i = 0; i < l1.Count; i++)
                        {
                            XmlNode childNode = l1[i];
                            String type = ((XmlElement)childNode).GetAttribute("type");

                            if ("L".Equals(type))
                            {
                                x = x + 1;
                            }
                        }
                        // Gap = planned learn count minus entries already present, with 0 as the
                        // floor. Example: learn="12" with 5 L children gives 7; learn="3" with 5
                        // children gives 0.
                        x = Utilities.getSafeInt(((XmlElement)n3).GetAttribute("learn")) - x;
                        if (x < 0)
                        {
                            x = 0;
                        }
                        newWords.Add(date, x);
                        n2 = n2 + x;
                        // These end up pointing at the last checked row that has a day node, so
                        // the rebuild after assignment reselects that row.
                        oldRow = r;
                        mainSeletedDay = n3;
                        mainSelectedRow = itemRow;
                    }
                }

            }

            String message = "";
            // Checked rows without a day node still count as selected days but add no gap, so n2
            // may be 0 while n1 is not.
            if (n1 == 0)
            {
                message = "You do not check any date to assign new words.";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Advanced Assign Words", message, "info");
                return;
            }

            message = "You want to manually assign " + Convert.ToString(n2) + " new words of "
                + Convert.ToString(n1) + " days. Continue?";
            // Work continues only when the first string returned equals "ok".
            String[] userChoose = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Advanced Assign Words", message, "ask", 0, 0);
            if (userChoose[0].Equals("ok"))
            {
                // The dialog is opened with the total gap n2. The keys of the map it returns are
                // used as dictionary guids.
                DlgSelectWords dlg = new DlgSelectWords(caller, n2, 2);
                dlg.ShowDialog();
                Dictionary<String, String> selectedWords = dlg.GetSelectedWords();
                if (selectedWords == null)
                {
                    //user cancelled
                    return;
                }
                else
                {
                    // The keys are copied into a list so the loop below can step through them by
                    // index.
                    List<String> alSelectedWords = new List<string>();
                    foreach (String key in selectedWords.Keys)
                    {
                        alSelectedWords.Add(key);
                    }

                    int selectedWordSize = alSelectedWords.Count;
                    int selectedWordsIndex = 0;
                    int selectedWordsCount = 0;
                    Boolean userCancel=false;

                    // Words are handed out in newWords order, up to each day's gap. Example: gaps
                    // 7 and 5 with 9 picked words: the first day gets 7 and the second gets 2; the
                    // supply then runs out, userCancel is set, and the message reports 9 words.
                    // With exactly 12 picked, both days fill and no message appears.
                    foreach (DateTime date in newWords.Keys)
                    {
                        if (selectedWordsIndex == selectedWordSize || userCancel)
                        {
                            userCancel = true;
                            break;
                        }
                        String dateText = date.ToString("yyyyMMdd");
                        XmlNode dayNode = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");
                        if (dayNode != null)
                        {
                            for (int i = 0; i < newWords[date]; i++)
                            {
                                if (selectedWordsIndex == selectedWordSize || userCancel)
                                {
                                    userCancel = true;
                                    break;
                                }
                                DataRow datarow = caller.GetMainDicRowByGuid(alSelectedWords[selectedWordsIndex]);
                                selectedWordsIndex++;
 
                                XmlElement e = caller.GetMainDoc().CreateElement("word");
                                e.SetAttribute("type", "L");
                                e.SetAttribute("word", datarow["Word"].ToString());
                                e.SetAttribute("guid", datarow["guid"].ToString());
                                e.SetAttribute("W", "");
                                e.SetAttribute("M", "");
                                e.SetAttribute("L", "");
                                e.SetAttribute("done", datarow["Explanation"].ToString());
                                dayNode.AppendChild(e);
                                // Each placed word's dictionary row is passed to WordStatusAdjust
                                // with PLANNED.
                                ContentUtilities.WordStatusAdjust(datarow, ContentUtilities.PLANNED, DateTime.MinValue, 0);
                                selectedWordsCount++;
                            }
                            // learn is reset to the real number of L entries, so an unfilled gap
                            // drops out of the plan. Example: existing 5 entries plus 2 placed
                            // words gives learn="7".
                            int q = GetLearnNodeNumber(dayNode);
                            ((XmlElement)dayNode).SetAttribute("learn", Convert.ToString(q));
                            caller.GetActivityPanel().RefreshMainGridByRow(dayNode, null);
                            if (userCancel)
                            {
                                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Advanced Assign Words", "All selectd new words ( " + Convert.ToString(selectedWordsCount) + " ) has been assigned before " + date.AddDays(1).ToString("yyyy-MM-dd") + ".", "info");
                                break;
                            }
                        }
                    }
                    // The activity panel's grids are refreshed first, then the plan grid is
                    // rebuilt, which reselects oldRow.
                    caller.GetActivityPanel().RefreshGrids("grid");
                    InitDataForAdvance();
                }
                
            }

        }

        /// <summary>
        /// Sets the Learn cell of every mainGrid row whose date matches dt to n. A helper built
        /// without a grid does nothing.
        /// </summary>
        public void RefreshMainGridRow( DateTime dt, int n)
        {
            if (mainGrid == null)
            {
                return;
            }
            DataGridViewRow itemRow = null;
            for (int r = 0; r < mainGrid.RowCount; r++)
            {
                itemRow = mainGrid.Rows[r];

                DateTime date = (DateTime)itemRow.Cells["Date"].Value;
                String dateText = date.ToString("yyyyMMdd");
                if (dt.ToString("yyyyMMdd").Equals(dateText))
                {
                    itemRow.Cells["Learn"].Value = n;
                }
            }
        }

       
       
        /// <summary>
        /// Scans the checked days, counting their existing L entries. After confirmation,
        /// RefreshLearn clears their pending learn entries and sets a new learn count for each of
        /// them.
        /// </summary>
        public void AdvancedRefresh()
        {
            int n1 = 0;//select days
            int n2 = 0;//new words
            newWords = new Dictionary<DateTime, int>();
            DataGridViewRow itemRow = null;
            for (int r = 0; r < mainGrid.RowCount; r++)
            {
                itemRow = mainGrid.Rows[r];

                if ((Boolean)itemRow.Cells["check"].Value)
                {
                    n1 = n1 + 1;
                    DateTime date = (DateTime)itemRow.Cells["Date"].Value;
                    String dateText = date.ToString("yyyyMMdd");
                    XmlNode n3 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");

                    if (n3 != null)
                    {
                        int x = 0;
                        XmlNodeList l1 = n3.ChildNodes;
                        for (int i = 0; i < l1.Count; i++)
                        {
                            XmlNode childNode = l1[i];
                            String type = ((XmlElement)childNode).GetAttribute("type");

                            if ("L".Equals(type))
                            {
                                x = x + 1;
                            }
                        }

                        // Unlike the assignment scans, this stores the number of entries already
                        // present rather than the gap. The count only feeds the message;
                        // RefreshLearn uses just the keys.
                        newWords.Add(date, x);
                        n2 = n2 + x;
                        oldRow = r;
                        mainSeletedDay = n3;
                        mainSelectedRow = itemRow;
                    }
                }

            }

            String message = "";
            if (n1 == 0)
            {
                message = "You do not check any date to refresh.";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Advanced Assign Words", message, "info");
                return;
            }

            message = "You will clean "
                + Convert.ToString(n1) + " days' "
                + Convert.ToString(n2) + " words in learn plan. \r\n"
                + "Then, reset the plan number according to your settings. Continue?";
            String[] userChoose = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Advanced Assign Words", message, "ask", 0, 0);
            if (userChoose[0].Equals("ok"))
            {
                RefreshLearn();
                InitDataForAdvance();
            }
        }

        /// <summary>
        /// Scans the checked days for their learn gaps in the same way as AdvancedManual. After
        /// confirmation, AutomaticAssignment fills the gaps from the dictionary in table order.
        /// </summary>
        public void AdvancedAuto()
        {
            //Initializing 
            int n1 = 0;//select days
            int n2 = 0;//new words
            newWords = new Dictionary<DateTime, int>();
            DataGridViewRow itemRow = null;
            for (int r = 0; r < mainGrid.RowCount; r++)
            {
                itemRow = mainGrid.Rows[r];

                if ((Boolean)itemRow.Cells["check"].Value)
                {
                    n1 = n1 + 1;
                    DateTime date = (DateTime)itemRow.Cells["Date"].Value;
                    String dateText = date.ToString("yyyyMMdd");
                    XmlNode n3 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");

                    if (n3 != null)
                    {
                        int x = 0;
                        XmlNodeList l1 = n3.ChildNodes;
                        for (int i = 0; i < l1.Count; i++)
                        {
                            XmlNode childNode = l1[i];
                            String type = ((XmlElement)childNode).GetAttribute("type");

                            if ("L".Equals(type))
                            {
                                x = x + 1;
                            }
                        }
                        x = Utilities.getSafeInt(((XmlElement)n3).GetAttribute("learn")) - x;
                        if (x < 0)
                        {
                            x = 0;
                        }
                        newWords.Add(date, x);
                        n2 = n2 + x;
                        oldRow = r;
                        mainSeletedDay = n3;
                        mainSelectedRow = itemRow;
                    }
                }

            }

            String message = "";
            if (n1 == 0)
            {
                message = "You do not check any date to assign new words automatically.";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Advanced Assign Words", message, "info");
                return;
            }

            message = "You will assign new words to fill in your learn plan, \r\nbut not change word number or existing words.\r\n\r\n";
            message = message + "Now you check " + Convert.ToString(n1) + " days, and " + Convert.ToString(n2) + " words will be added in to these days. \r\nContinue?";

            String[] userChoose = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Advanced Assign Words", message, "ask", 0, 0);
            if (userChoose[0].Equals("ok"))
            {
                // false means no out-of-words message and no early stop. Once the supply is empty,
                // the remaining days place nothing, but their learn count is still reset to their
                // entry count.
                AutomaticAssignment(false);
            }

        }

        /// <summary>
        /// Scans the checked days and, after confirmation, removes their learn entries that are not
        /// done; no new plan count is set.
        /// </summary>
        public void AdvancedClean()
        {
            //Initializing             
            int n1 = 0;//select days
            int n2 = 0;//new words
            newWords = new Dictionary<DateTime, int>();
            DataGridViewRow itemRow = null;
            for (int r = 0; r < mainGrid.RowCount; r++)
            {
                itemRow = mainGrid.Rows[r];

                if ((Boolean)itemRow.Cells["check"].Value)
                {
                    n1 = n1 + 1;
                    DateTime date = (DateTime)itemRow.Cells["Date"].Value;
                    String dateText = date.ToString("yyyyMMdd");
                    XmlNode n3 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");

                    if (n3 != null)
                    {
                        int x = 0;
                        XmlNodeList l1 = n3.ChildNodes;
                        for (int i = 0; i < l1.Count; i++)
                        {
                            XmlNode childNode = l1[i];
                            String type = ((XmlElement)childNode).GetAttribute("type");

                            if ("L".Equals(type))
                            {
                                x = x + 1;
                            }
                        }

                        // The existing L count only feeds the confirmation message; CleanWord
                        // walks the keys.
                        newWords.Add(date, x);
                        n2 = n2 + x;
                        oldRow = r;
                        mainSeletedDay = n3;
                        mainSelectedRow = itemRow;
                    }
                }

            }

            String message = "";
            if (n1 == 0)
            {
                message = "You do not check any date to clean.";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Advanced Assignment", message, "info");
                return;
            }

            message = "You will clean " + Convert.ToString(n1) + " days' "
                + Convert.ToString(n2) + " words in learn plan. Are you sure?";
            String[] userChoose = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Advanced Assign Words", message, "ask", 0, 0);
            if (userChoose[0].Equals("ok"))
            {
                CleanWord();
                caller.GetActivityPanel().RefreshGrids("grid");
                InitDataForAdvance();
            }

        }

        /// <summary>
        /// Order matters: CleanWord removes the pending learn entries and sets learn to what is
        /// left, then ResetPlan overwrites learn with the new plan counts.
        /// </summary>
        public void RefreshLearn()
        {

            CleanWord();
            ResetPlan();
            caller.GetActivityPanel().RefreshGrids("grid");
        }

        /// <summary>
        /// Removes the day's "R" entries whose done value is neither "1" nor "2", then sets review
        /// to the number of R entries left.
        /// </summary>
        private void CleanReviewWord(XmlNode dayNode)
        {

            if (dayNode == null)
                return;
            int n = dayNode.ChildNodes.Count;
            // The loop runs backwards so that removing a child does not shift the indices still to
            // be visited.
            for (int i = n - 1; i > -1; i--)
            {
                XmlNode n1 = dayNode.ChildNodes[i];

                String type = ((XmlElement)n1).GetAttribute("type");

                String done = ((XmlElement)n1).GetAttribute("done");
                if ("R".Equals(type) && !"1".Equals(done) && !"2".Equals(done))
                {
                    n1.ParentNode.RemoveChild(n1);
                }
            }
            int x = GetReviewNodeNumber(dayNode);
            ((XmlElement)dayNode).SetAttribute("review", Convert.ToString(x));
            caller.GetActivityPanel().RefreshMainGridByRow(dayNode, null);
        }

        /// <summary>
        /// Visits 366 days in a row, starting with date itself. On each day that has a node it
        /// removes the "L" entries not done ("1" or "2"), passes their dictionary rows to
        /// WordStatusAdjust with SKIPANY, and sets learn to the entries left. No grid is refreshed.
        /// </summary>
        public void ReleasePlannedWordsAfterEndDate(DateTime date)
        {
            for (int i = 0; i < 366; i++)
            {
                String dateText = date.AddDays(i).ToString("yyyyMMdd");
                XmlNode n2 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");
                if (n2 != null)
                {
                    int n = n2.ChildNodes.Count;
                    for (int j = n - 1; j > -1; j--)
                    {
                        XmlNode n1 = n2.ChildNodes[j];
                        String type = ((XmlElement)n1).GetAttribute("type");

                        String word = ((XmlElement)n1).GetAttribute("word");
                        String guid = ((XmlElement)n1).GetAttribute("guid");
                        String done = ((XmlElement)n1).GetAttribute("done");
                        if ("L".Equals(type) && !"1".Equals(done) && !"2".Equals(done))
                        {
                            n1.ParentNode.RemoveChild(n1);
                            DataRow datarow = caller.GetMainDicRowByGuid(guid);
                            if (datarow != null)
                            {
                                ContentUtilities.WordStatusAdjust(datarow, ContentUtilities.SKIPANY, DateTime.MinValue, 0);
                            }

                        }
                    }
                    int q = GetLearnNodeNumber(n2);
                    ((XmlElement)n2).SetAttribute("learn", Convert.ToString(q));
                }
            }
        }


        /// <summary>
        /// For each day in newWords, removes the L entries not done ("1" or "2"), passes their
        /// dictionary rows to WordStatusAdjust with SKIPANY, and sets learn to the entries that
        /// remain.
        /// </summary>
        private void CleanWord()
        {
           
            foreach (DateTime date in newWords.Keys)
            {
                String dateText = date.ToString("yyyyMMdd");
                XmlNode n2 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");
                if (n2 != null)
                {
                    int n = n2.ChildNodes.Count;
                    for (int i = n - 1; i > -1; i--)
                    {
                        XmlNode n1 = n2.ChildNodes[i];

                        String type = ((XmlElement)n1).GetAttribute("type");

                        String word = ((XmlElement)n1).GetAttribute("word");
                        String guid = ((XmlElement)n1).GetAttribute("guid");
                        String done = ((XmlElement)n1).GetAttribute("done");
                        if ("L".Equals(type) && !"1".Equals(done) && !"2".Equals(done))
                        {
                            n1.ParentNode.RemoveChild(n1);
                            DataRow datarow = caller.GetMainDicRowByGuid(guid);
                            if (datarow != null)
                            {
                                ContentUtilities.WordStatusAdjust(datarow, ContentUtilities.SKIPANY, DateTime.MinValue, 0);
                            }
                        }
                    }

                    int q = GetLearnNodeNumber(n2);
                    ((XmlElement)n2).SetAttribute("learn", Convert.ToString(q));
                    caller.GetActivityPanel().RefreshMainGridByRow(n2, null);
                    // The plan grid's Learn cell is set to 0, while the learn attribute keeps the
                    // count of done entries. In RefreshLearn, ResetPlan overwrites both right
                    // after.
                    RefreshMainGridRow(date, 0);
                }
            }
        }

 

        /// <summary>
        /// Counts the "L" children of a day node. Like GetReviewNodeNumber, it casts every child to
        /// XmlElement.
        /// </summary>
        private int GetLearnNodeNumber(XmlNode node)
        {
            int x = 0;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlElement n1 = (XmlElement)node.ChildNodes[i];
                if (n1.GetAttribute("type").Equals("L"))
                {
                    x = x + 1;
                }
            }
            return x;
        }

        private int GetReviewNodeNumber(XmlNode node)
        {
            int x = 0;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlElement n1 = (XmlElement)node.ChildNodes[i];
                if (n1.GetAttribute("type").Equals("R"))
                {
                    x = x + 1;
                }
            }
            return x;
        }

        /// <summary>
        /// Spreads the not-yet-learned words over the days in newWords, at up to new_word_per_day
        /// per day and in map order, and writes each day's count to learn and to both grids.
        /// </summary>
        private void ResetPlan()
        {
            // Example: 30 words left and 12 per day over four learning days gives 12, 12, 6 and 0.
            int restWord = Utilities.contentWord - Utilities.contentLearnedWord;
            int restWordPlanned = 0;
            int newWordPerDay = Utilities.getSafeInt( Utilities.GetElementAttribute(caller.gVars.curUsrNode, "new_word_per_day", "12"));
            foreach (DateTime date in newWords.Keys)
            {
                String dateText = date.ToString("yyyyMMdd");
                XmlNode n2 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");
                if (n2 != null)
                {
                    DateTime currentDate = Utilities.getSafeDate(((XmlElement)n2).GetAttribute("date"));
                    // When weekend learning is off, Saturday and Sunday nodes are skipped and keep
                    // their current learn value. They do not use up any of the remaining words.
                    if (caller.gVars.GetCurBoolAttribute("weekend_learn_new_word", "1") || (currentDate.DayOfWeek != DayOfWeek.Saturday && currentDate.DayOfWeek != DayOfWeek.Sunday))
                    {
                        int n1 = 0;
                        if (restWordPlanned < restWord)
                        {
                            if (restWordPlanned + newWordPerDay <= restWord)
                            {
                                n1 = newWordPerDay;
                            }
                            else
                            {
                                n1 = restWord - restWordPlanned;
                            }

                            restWordPlanned = restWordPlanned + n1;
                        }

                        
                        ((XmlElement)n2).SetAttribute("learn", Convert.ToString(n1));
                        caller.GetActivityPanel().RefreshMainGridByRow(n2, null);
                        // An exception while updating the plan grid is ignored, so the document
                        // change above still stands.
                        try
                        {
                            RefreshMainGridRow(date, n1);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        #region refresh_review
        /// <summary>
        /// Returns the first dictionary row index at or after x whose row WordStatusTestUsed(row,
        /// true) reports as unused, or -1 when none is left.
        /// </summary>
        private int GetAvailableIndex(int x)
        {
            while (x < caller.GetMainDic().Rows.Count && ContentUtilities.WordStatusTestUsed(caller.GetMainDic().Rows[x], true))
            {
                x++;
            }
            if (x < caller.GetMainDic().Rows.Count)
            {
                return x;
            }
            return -1;
        }

        /// <summary>
        /// Builds newWords from the activity grid days whose "yyyyMMdd" text lies between beginDay
        /// and endDay, both included, then fills their gaps with no user dialog. Both arguments
        /// must be in "yyyyMMdd" form for the string compare to hold.
        /// </summary>
        public void AutomaticAssignmentByRange(String beginDay, String endDay)
        {
            newWords = new Dictionary<DateTime, int>();
            startDate = Utilities.getSafeDate(beginDay);
            endDate = Utilities.getSafeDate(endDay);
            caller.GetActivityMainGrid().Sort(caller.GetActivityMainGrid().Columns["Date"], ListSortDirection.Ascending);
            for (int i = 0; i < caller.GetActivityMainGrid().Rows.Count; i++)
            {
                DataGridViewRow itemRow = caller.GetActivityMainGrid().Rows[i];
                DateTime date = (DateTime)(itemRow.Cells["Date"].Value);
                int n1 = itemRow.Cells["Learn"].Value == null ? 0 : (int)itemRow.Cells["Learn"].Value;
                if (date.ToString("yyyyMMdd").CompareTo(beginDay) >= 0 && date.ToString("yyyyMMdd").CompareTo(endDay) <= 0)
                {
                    newWords.Add(date, n1);                   
                }
            }
            AutomaticAssignment(true);
 
        }

        /// <summary>
        /// The first pass works out each day's gap (planned learn minus existing L entries, floor
        /// 0). The second pass fills these gaps with dictionary rows taken in table order, starting
        /// from the first unused row.
        /// </summary>
        public void AutomaticAssignment(Boolean runInBackGround)
        {
            Dictionary<DateTime, int> newWords1 = new Dictionary<DateTime, int>();
            foreach (DateTime date in newWords.Keys)
            {
                String dateText = date.ToString("yyyyMMdd");
                XmlNode n2 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");
                if (n2 != null)
                {
                    int n = 0;
                    XmlNodeList l1 = n2.ChildNodes;
                    for (int i = 0; i < l1.Count; i++)
                    {
                        XmlNode n1 = l1[i];
                        String type = ((XmlElement)n1).GetAttribute("type");

                        if ("L".Equals(type))
                        {
                            n = n + 1;
                        }
                    }
                    n = Utilities.getSafeInt(((XmlElement)n2).GetAttribute("learn")) - n;
                    if (n < 0)
                    {
                        n = 0;
                    }
                    // Only the keys of newWords are used here; its stored counts are ignored in
                    // favour of the gaps just computed.
                    newWords1.Add(date, n);
                }
            }

            int i1 = GetAvailableIndex(0);
            int times = 0;


            foreach (DateTime date in newWords.Keys)
            {
                String dateText = date.ToString("yyyyMMdd");
                XmlNode n2 = caller.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + dateText + "\"]");
                if (n2 != null)
                {
                    for (int i = 0; i < newWords1[date]; i++)
                    {
                        if (i1 == -1)
                        {
                            break;
                        }
                        
                        XmlElement e = caller.GetMainDoc().CreateElement("word");
                        e.SetAttribute("type", "L");
                        e.SetAttribute("word", caller.GetMainDic().Rows[i1]["Word"].ToString());
                        e.SetAttribute("guid", caller.GetMainDic().Rows[i1]["guid"].ToString());
                        e.SetAttribute("W", "");
                        e.SetAttribute("M", "");
                        e.SetAttribute("L", "");
                        e.SetAttribute("done", caller.GetMainDic().Rows[i1]["Explanation"].ToString());
                        n2.AppendChild(e);
                        ContentUtilities.WordStatusAdjust(caller.GetMainDic().Rows[i1], ContentUtilities.PLANNED, DateTime.MinValue, 0);
                        times++;
                        // The search resumes from the row just planned. The next word found
                        // therefore depends on that row now testing as used after being passed to
                        // WordStatusAdjust with PLANNED.
                        i1 = GetAvailableIndex(i1);                                                        
                    }

                    // learn is set to the real number of entries, so a day that ran out of words
                    // shows only what it received.
                    int q = GetLearnNodeNumber(n2);
                    ((XmlElement)n2).SetAttribute("learn", Convert.ToString(q));
                    caller.GetActivityPanel().RefreshMainGridByRow(n2, null);


                    // In background mode the run stops after the first day where the supply is
                    // used up, and the message reports how many words were placed. Any later days
                    // keep their gaps.
                    if (runInBackGround && i1 == -1)
                    {
                        Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Automatic Assign Words", "All available new words ( " + Convert.ToString(times) + " ) has been assigned before " + date.AddDays(1).ToString("yyyy-MM-dd") + ".", "info");
                        break;
                    }
                }

            }
            // The plan grid is rebuilt only for the advanced panel; the other roles have no grid
            // of this kind to rebuild.
            if (planAdvancedAssignment != null)
            {
                InitDataForAdvance();
            }
        }


        /// <summary>
        /// Rebuilds the review counts of upcoming days. It resets them, removes pending review
        /// entries, then adds projected reviews of dictionary words and of planned new words.
        /// maxDays limits both the days reset and how far projections reach.
        /// </summary>
        public void RefreshReview(int maxDays)
        {
            try
            {
                XmlDocument doc = caller.GetMainDoc();

                XmlNodeList dayNodeList = doc.SelectNodes("/activity/day");
                if (dayNodeList == null)
                    return;
                int onodesCount = dayNodeList.Count;
                DataTable mainDic = caller.GetMainDic();
                int dayCount = 0;
                int i = 0;
                for (i = 0; i < onodesCount; i++)
                {
                    XmlNode node = dayNodeList[i];
                    DateTime nodeDate = Utilities.getSafeDate(((XmlElement)node).GetAttribute("date"));
                    // Day nodes are compared with the string from workDate.CurDate. For the
                    // current day, review becomes review_done + review_drop + review_fail, for
                    // example 4+1+2 = 7; later days are set to 0.
                    if (nodeDate.ToString("yyyy-MM-dd").CompareTo(Utilities.workDate.CurDate(caller)) >= 0)
                    {
                        if (nodeDate.ToString("yyyy-MM-dd").CompareTo(Utilities.workDate.CurDate(caller)) == 0)
                        {
                            XmlElement dayNode = (XmlElement)node;
                            int findone = Utilities.getSafeInt(Utilities.GetElementAttribute(dayNode, "review_done", "0"));
                            int drop = Utilities.getSafeInt(Utilities.GetElementAttribute(dayNode, "review_drop", "0"));
                            int fail = Utilities.getSafeInt(Utilities.GetElementAttribute(dayNode, "review_fail", "0"));
                            dayNode.SetAttribute("review", Convert.ToString(findone + drop + fail));                            
                        }
                        else
                        {
                            ((XmlElement)node).SetAttribute("review", "0");                            
                        }

                        caller.GetActivityPanel().RefreshMainGridByRow(node, null);
                        CleanReviewWord(node);
                        dayCount++;
                        // The counter rises before the test, so maxDays + 1 days are reset.
                        // Example: with maxDays = 2 the current day and the next two are reset.
                        if (dayCount > maxDays)
                            break;
                    }
                }

                // rp.GetDuration(k) supplies the number of days added at projection step k.
                ReviewPatttern rp = new ReviewPatttern(caller.gVars.GetSelectNodeValue("review_interval_pattern", "option", "[4]"), caller.gVars.GetSelectNodeValue("maximum_review_days", "option", "100"));

                for (i = 0; i < mainDic.Rows.Count; i++)
                {
                    // Words with TryMark below 1 get no projected reviews. The TryMark column must
                    // hold a double and LastTryDate a DateTime, or the casts throw.
                    double tryMark = (Double)mainDic.Rows[i]["TryMark"];
                    if (tryMark < 1)
                        continue;

                    DateTime lastTryDate = (DateTime)mainDic.Rows[i]["LastTryDate"];
                    // Each step adds GetDuration(mark - 1) days and raises the mark. A date on or
                    // before the current day is moved to NowF, and the loop stops past
                    // lastActivityDay or past NowF + maxDays. If GetDuration(1) returns 3, mark 2
                    // with last try on day T projects T+3 and adds one review there.
                    while (true)
                    {
                        lastTryDate = lastTryDate.AddDays(rp.GetDuration((int)tryMark - 1));
                        tryMark++;
                        if (lastTryDate.ToString("yyyy-MM-dd").CompareTo(Utilities.workDate.CurDate(caller)) <= 0)
                        {
                            lastTryDate = Utilities.workDate.NowF(caller);
                        }
                        if (lastTryDate.ToString("yyyyMMdd").CompareTo(Utilities.lastActivityDay.ToString("yyyyMMdd")) > 0)
                        {
                            break;
                        }


                        if (lastTryDate.ToString("yyyyMMdd").CompareTo(Utilities.workDate.NowF(caller).AddDays(maxDays).ToString("yyyyMMdd")) > 0)
                        {
                            break;
                        }

                        // The day nodes are selected again for each step. The first node with the
                        // same "yyyy-MM-dd" date gets one more review; a date with no node adds
                        // nothing.
                        XmlNodeList dayNodeList2 = doc.SelectNodes("/activity/day");
                        for (int j = 0; j < dayNodeList2.Count; j++)
                        {
                            XmlElement dayNode = (XmlElement)dayNodeList2[j];
                            String dateText = lastTryDate.ToString("yyyy-MM-dd");
                            if (dateText.Equals(Utilities.getSafeDate(dayNode.GetAttribute("date")).ToString("yyyy-MM-dd")))
                            {
                                int x = Utilities.getSafeInt(Utilities.GetElementAttribute(dayNode, "review", "0")) + 1;
                                dayNode.SetAttribute("review", Convert.ToString(x));
                                caller.GetActivityPanel().RefreshMainGridByRow(dayNodeList2[j], null);
                                break;
                            }
                        }

                    }


                }

                // Without the advanced panel, newWords is refilled from the grid Learn values from
                // startDate on. With the panel, it keeps whatever the last Advanced* scan stored.
                if (planAdvancedAssignment == null)
                {
                    InitDataForNoGrid();
                }


                // Each plan day's new words are projected as if tried first on that day, starting
                // at mark 1. Every projected day in range gains that day's whole count; for
                // example, 12 planned words add 12 to each matching day.
                foreach (DateTime date in newWords.Keys)
                {
                    DateTime lastTryDate = date;
                    int theOldReviewData = newWords[date];
                    double tryMark = 1;
                    while (true)
                    {
                        lastTryDate = lastTryDate.AddDays(rp.GetDuration((int)tryMark - 1));
                        tryMark++;
                        if (lastTryDate.ToString("yyyy-MM-dd").CompareTo(Utilities.workDate.CurDate(caller)) <= 0)
                        {
                            lastTryDate = Utilities.workDate.NowF(caller);
                        }
                        if (lastTryDate.ToString("yyyyMMdd").CompareTo(Utilities.lastActivityDay.ToString("yyyyMMdd")) > 0)
                        {
                            break;
                        }


                        if (lastTryDate.ToString("yyyyMMdd").CompareTo(Utilities.workDate.NowF(caller).AddDays(maxDays).ToString("yyyyMMdd")) > 0)
                        {
                            break;
                        }

                        XmlNodeList dayNodeList2 = caller.GetMainDoc().SelectNodes("/activity/day");
                        for (int j = 0; j < dayNodeList2.Count; j++)
                        {
                            XmlElement dayNode = (XmlElement)dayNodeList2[j];
                            String dateText = lastTryDate.ToString("yyyy-MM-dd");
                            if (dateText.Equals(Utilities.getSafeDate(dayNode.GetAttribute("date")).ToString("yyyy-MM-dd")))
                            {
                                int x = Utilities.getSafeInt(Utilities.GetElementAttribute(dayNode, "review", "0")) + theOldReviewData;
                                dayNode.SetAttribute("review", Convert.ToString(x));
                                caller.GetActivityPanel().RefreshMainGridByRow(dayNodeList2[j], null);
                                break;
                            }
                        }
                    }
                }

                // Any exception anywhere above is caught and ignored, so changes already made to
                // the document stay in place.
                caller.GetActivityPanel().RefreshGrids("grid");
            }
            catch
            {
            }
        }

        #endregion
    }
}
