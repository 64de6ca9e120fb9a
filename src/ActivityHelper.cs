/*
 * Maintains the day-by-day study plan kept as day elements under the activity root of the caller's
 * XML document, with per-day counters for new words to learn and words to review. CreatePlan
 * builds the new days in a scratch document, spreads the remaining course words over them, and
 * seeds review counts along the review interval pattern. It then replaces every existing day from
 * the start date on, and adds the reviews owed by words already tried in the dictionary table. The
 * public adjusters decide whether a fresh plan starts today or tomorrow and how long it runs.
 * AutoAjustActivityRange also moves old days into a timestamped archive file once the history
 * grows too long.
 */
#region Using directives

using System;
using System.Windows.Forms;
using TalbeRel.Properties;

using System.Xml;
using System.Web;
using ZedGraph;
using System.Data;
#endregion

namespace TalbeRel
{
	public class ActivityHelper
	{
		private MainForm caller;
        public DataGridView mainGrid;
        public DataGridViewRow mainSelectedRow;
        public XmlNode mainSeletedDay;
        public XmlDocument mainDoc;
        public DataTable mainDic;
        /// <summary>
        /// Last day of the most recent CreatePlan. AddLearnedWordsReview stops scheduling past it,
        /// so it has no meaning before CreatePlan runs.
        /// </summary>
        public DateTime newLastDate;
        public DateTime newFirstDate;
		/// <summary>
		/// The public fields are copied from the main form once, here, so if MainForm later hands
		/// out a different document or table, this helper keeps using the one it got.
		/// </summary>
		public ActivityHelper(MainForm _caller)
		{
            caller = _caller;
            mainGrid = caller.GetActivityMainGrid();
            mainSelectedRow = caller.GetMainSelectedRow();
            mainSeletedDay = caller.GetMainSeletedDay();
            mainDoc = caller.GetMainDoc();
            mainDic = caller.GetMainDic();
        }
        public void CreatePlan(DateTime startDate, int range)
        {
            newFirstDate = startDate;
            // The range counts days inclusively: a range of 90 gives a last day 89 days after the
            // start.
            newLastDate = newFirstDate.AddDays(range - 1);
            // The days are built in a separate document first, so the old days in mainDoc stay
            // untouched until the new ones are fully computed.
            XmlDocument plan = new XmlDocument();
            plan.LoadXml("<plan />");
            for (int i = 0; i < range; i++)
            {
                XmlElement element = plan.CreateElement("day");
                element.SetAttribute("date", startDate.AddDays(i).ToString("yyyyMMdd"));
                element.SetAttribute("done", "N");
                element.SetAttribute("learn", "0");
                element.SetAttribute("learn_done", "0");
                element.SetAttribute("learn_drop", "0");
                element.SetAttribute("learn_later", "0");
                element.SetAttribute("learn_fail", "0");
                element.SetAttribute("learn_time", "0");
                element.SetAttribute("review", "0");
                element.SetAttribute("review_done", "0");
                element.SetAttribute("review_drop", "0");
                element.SetAttribute("review_fail", "0");
                element.SetAttribute("review_later", "0");
                element.SetAttribute("review_time", "0");
                element.SetAttribute("mark", "0");

                plan.DocumentElement.AppendChild(element);
            }
            XmlNodeList days = plan.DocumentElement.ChildNodes;
            ReviewPatttern reviewPatttern = new ReviewPatttern(caller.gVars.GetSelectNodeValue("review_interval_pattern", "option", "[4]"), caller.gVars.GetSelectNodeValue("maximum_review_days", "option", "100"));
            // Words still left to learn in the course; new-word quotas are handed out until this
            // many are used. Example with 30 left and 12 per day: eligible days get 12, 12, 6,
            // then 0.
            int contentWordSurplus = Utilities.contentWord - Utilities.contentLearnedWord;
            int contentWordRun = 0;
            int maxWords = Utilities.getSafeInt(Utilities.GetElementAttribute(caller.gVars.curUsrNode, "new_word_per_day", "12"));
            for (int i = 0; i < days.Count; i++)
            {
                DateTime dtCurrent = Utilities.getSafeDate(((XmlElement)days[i]).GetAttribute("date"));
                // When weekend learning is off, Saturdays and Sundays keep learn 0 and seed no
                // reviews, so the quota moves on to the next eligible day.
                if (caller.gVars.GetCurBoolAttribute("weekend_learn_new_word", "1") || (dtCurrent.DayOfWeek!= DayOfWeek.Saturday && dtCurrent.DayOfWeek != DayOfWeek.Sunday))
                {
                    int dayLearn = 0;
                    if (contentWordRun < contentWordSurplus)
                    {
                        if (contentWordRun + maxWords <= contentWordSurplus)
                        {
                            dayLearn = maxWords;
                        }
                        else
                        {
                            dayLearn = contentWordSurplus - contentWordRun;
                        }
                        contentWordRun += dayLearn;
                    }
                    ((XmlElement)days[i]).SetAttribute("learn", Convert.ToString(dayLearn));
                    // Walks forward from day i by successive pattern durations and adds this day's
                    // new words to each day it lands on, until it leaves the plan. If GetDuration
                    // gave 1, 2, 4, words from day 0 would be reviewed on days 1, 3 and 7.
                    // GetDuration must return positive steps, or offset never passes days.Count.
                    int pattern = 0;
                    int offset = i;
                    while (true)
                    {
                        int nextDayIdx = offset + reviewPatttern.GetDuration(pattern);
                        if (nextDayIdx >= days.Count)
                        {
                            break;
                        }
                        int reviewCount = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)days[nextDayIdx], "review", "0"));
                        reviewCount += dayLearn;
                        ((XmlElement)days[nextDayIdx]).SetAttribute("review", Convert.ToString(reviewCount));
                        offset = nextDayIdx;
                        pattern++;
                    }
                }
            }
            // With plan_include_today set, today's existing entry in mainDoc is raised to the full
            // daily quota. Its reviews are seeded into the new plan with offset -1, which treats
            // today as the day just before plan index 0.
            if (Utilities.GetElementAttribute(caller.gVars.curUsrNode, "plan_include_today", "").Equals("1"))
            {
                XmlNodeList daysToday = mainDoc.SelectNodes("/activity/day[@date=\"" + Utilities.workDate.NowF(caller).ToString("yyyyMMdd") + "\"]");
                if (daysToday.Count > 0)
                {
                    XmlElement dayToday = (XmlElement)daysToday[0];
                    int existing = Utilities.getSafeInt(Utilities.GetElementAttribute(dayToday, "learn", "0"));
                    int newMax = maxWords;
                    if (newMax > existing)
                    {
                        dayToday.SetAttribute("learn", Convert.ToString(newMax));
                        int pattern = 0;
                        int offset = -1;
                        while (true)
                        {
                            int nextDayIdx = offset + reviewPatttern.GetDuration(pattern);
                            if (nextDayIdx >= days.Count)
                            {
                                break;
                            }
                            int reviewCount = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)days[nextDayIdx], "review", "0"));
                            reviewCount += newMax;
                            ((XmlElement)days[nextDayIdx]).SetAttribute("review", Convert.ToString(reviewCount));
                            offset = nextDayIdx;
                            pattern++;
                        }
                    }
                }
            }
            // XPath 1.0 compares >= numerically, so yyyyMMdd strings order correctly. This drops
            // every existing day from startDate onward, including any recorded progress on them,
            // before the new days are appended.
            XmlNodeList daysRemove = mainDoc.SelectNodes("/activity/day[@date>=\"" + startDate.ToString("yyyyMMdd") + "\"]");
            for (int i= daysRemove.Count-1;i>=0;i--)
            {
                daysRemove[i].ParentNode.RemoveChild(daysRemove[i]);
            }

            XmlNodeList daysNew = plan.SelectNodes("/plan/day");
            // Elements owned by the plan document can't be appended to mainDoc, so each day is
            // rebuilt by mainDoc attribute by attribute. Appending at the end keeps the days in
            // date order, because everything from startDate on was just removed.
            foreach (XmlNode dayItem in daysNew)
            {
                XmlElement dayAdd = mainDoc.CreateElement("day");
                dayAdd.SetAttribute("date", ((XmlElement)dayItem).GetAttribute("date"));
                dayAdd.SetAttribute("done", ((XmlElement)dayItem).GetAttribute("done"));
                dayAdd.SetAttribute("learn", ((XmlElement)dayItem).GetAttribute("learn"));
                dayAdd.SetAttribute("learn_done", ((XmlElement)dayItem).GetAttribute("learn_done"));
                dayAdd.SetAttribute("learn_drop", ((XmlElement)dayItem).GetAttribute("learn_drop"));
                dayAdd.SetAttribute("learn_later", ((XmlElement)dayItem).GetAttribute("learn_later"));
                dayAdd.SetAttribute("learn_fail", ((XmlElement)dayItem).GetAttribute("learn_fail"));
                dayAdd.SetAttribute("learn_time", ((XmlElement)dayItem).GetAttribute("learn_time"));
                dayAdd.SetAttribute("review", ((XmlElement)dayItem).GetAttribute("review"));
                dayAdd.SetAttribute("review_done", ((XmlElement)dayItem).GetAttribute("review_done"));
                dayAdd.SetAttribute("review_drop", ((XmlElement)dayItem).GetAttribute("review_drop"));
                dayAdd.SetAttribute("review_fail", ((XmlElement)dayItem).GetAttribute("review_fail"));
                dayAdd.SetAttribute("review_later", ((XmlElement)dayItem).GetAttribute("review_later"));
                dayAdd.SetAttribute("review_time", ((XmlElement)dayItem).GetAttribute("review_time"));
                dayAdd.SetAttribute("mark", ((XmlElement)dayItem).GetAttribute("mark"));

                mainDoc.DocumentElement.AppendChild(dayAdd);
            }

            // Must run after the new days are in mainDoc and newLastDate is set, because it adds
            // to those days' review counts.
            AddLearnedWordsReview();
        }
        /// <summary>
        /// Adds one review for each scheduled repetition of every word tried at least once, onto
        /// the days of mainDoc up to newLastDate.
        /// </summary>
        private void AddLearnedWordsReview()
        {
            XmlNodeList daysToday = mainDoc.SelectNodes("/activity/day[@date=\"" + Utilities.workDate.NowF(caller).ToString("yyyyMMdd") + "\"]");

            if (daysToday.Count > 0)
            {
                XmlElement dayToday = (XmlElement)daysToday[0];
                int review_done = Utilities.getSafeInt(Utilities.GetElementAttribute(dayToday, "review_done", "0"));
                int review_drop = Utilities.getSafeInt(Utilities.GetElementAttribute(dayToday, "review_drop", "0"));
                int review_fail = Utilities.getSafeInt(Utilities.GetElementAttribute(dayToday, "review_fail", "0"));
                // Today's review count is reset to the reviews already finished, dropped or failed
                // today. The loop below then adds the pending reviews on top of what is done, not
                // on top of an old total.
                dayToday.SetAttribute("review", Convert.ToString(review_done + review_drop + review_fail));
            }
            ReviewPatttern reviewPatttern = new ReviewPatttern(caller.gVars.GetSelectNodeValue("review_interval_pattern", "option", "[4]"), caller.gVars.GetSelectNodeValue("maximum_review_days", "option", "100"));
            for (int i = 0; i < mainDic.Rows.Count; i++)
            {
                // The TryMark column must hold doubles and LastTryDate must hold DateTimes,
                // because the unboxing casts throw on any other type or on DBNull. Words with a
                // mark below 1 get no reviews here.
                double marked = (double)mainDic.Rows[i]["TryMark"];
                if (marked >= 1)
                {
                    DateTime dtLastTryDate = (DateTime)mainDic.Rows[i]["LastTryDate"];
                    while (true)
                    {
                        // Each step advances by the duration for the current mark, then moves on
                        // to the next mark. Example: mark 2, last try 10 days ago and
                        // GetDuration(1) = 7 give 3 days ago, which is clamped to today. The next
                        // step then adds GetDuration(2) to today.
                        dtLastTryDate = dtLastTryDate.AddDays(reviewPatttern.GetDuration((int)marked - 1));
                        marked += 1;
                        // yyyy-MM-dd strings compare in date order, and overdue reviews are pulled
                        // onto today rather than dropped.
                        if (dtLastTryDate.ToString("yyyy-MM-dd").CompareTo(Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd")) <= 0)
                        {
                            dtLastTryDate = Utilities.workDate.NowF(caller);
                        }
                        if (dtLastTryDate.ToString("yyyy-MM-dd").CompareTo(newLastDate.ToString("yyyy-MM-dd")) > 0)
                        {
                            break;
                        }
                        XmlNodeList days = mainDoc.SelectNodes("/activity/day");

                        // Linear search for the matching day; if no day carries that date, the
                        // review is not counted anywhere.
                        for (int j = 0; j < days.Count; j++)
                        {
                            XmlElement day = (XmlElement)days[j];
                            string reviewDay = dtLastTryDate.ToString("yyyy-MM-dd");
                            if (reviewDay.Equals(Utilities.getSafeDate(day.GetAttribute("date")).ToString("yyyy-MM-dd")))
                            {
                                int review = Utilities.getSafeInt(Utilities.GetElementAttribute(day, "review", "0")) + 1;
                                day.SetAttribute("review", Convert.ToString(review));
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// beginDay is not read; only endDay, in yyyyMMdd form, decides whether the plan is
        /// extended.
        /// </summary>
        public void AdjustPlannedWordsByRange(string beginDay,string endDay)
        {
            XmlNodeList days = mainDoc.SelectNodes("/activity/day");
            if (days.Count > 0)
            {
                string lastDateInPlanStr = Utilities.GetElementAttribute((XmlElement)days[days.Count - 1], "date","");
                DateTime lastDateInPlan = Utilities.getSafeDate(lastDateInPlanStr);
                if (lastDateInPlan.ToString("yyyyMMdd").CompareTo(endDay) < 0)
                {
                    DateTime lastDateInRange = Utilities.getSafeDate(endDay);
                    // Extends the plan from the day after its last day by exactly the gap, so it
                    // ends on endDay. A last day D and an endDay of D+5 give CreatePlan(D+1, 5),
                    // covering D+1 to D+5.
                    TimeSpan dayDiff = lastDateInRange - lastDateInPlan;
                    CreatePlan(lastDateInPlan.AddDays(1), dayDiff.Days);
                    caller.GetActivityPanel().AddDataToMainGrid();
                }
            }
        }
        public void AdjustMaximumActivityDays()
        {
            int planning_days = Utilities.getSafeInt(Utilities.GetElementAttribute(caller.gVars.curUsrNode, "planning_days", "90"));
            XmlNodeList daysInPlan = mainDoc.SelectNodes("/activity/day");

            bool bHasToday = false;
            // Strips the days after today, working back from the end and stopping at the first day
            // on or before today. bHasToday is then true when any such day remains, not only when
            // that day is today itself.
            for (int i = daysInPlan.Count - 1; i >= 0; i--)
            {
                string sDay = Utilities.GetElementAttribute((XmlElement)daysInPlan[i], "date","");
                DateTime dtDay = Utilities.getSafeDate(sDay);
                if (dtDay.ToString("yyyyMMdd").CompareTo(Utilities.workDate.NowF(caller).ToString("yyyyMMdd")) <= 0)
                {
                    bHasToday = true;
                    break;
                }
                daysInPlan[i].ParentNode.RemoveChild(daysInPlan[i]);
            }
            // If a current or past day remains, the new plan starts tomorrow; otherwise it starts
            // today.
            AutoAjustActivityRange(bHasToday);
            caller.GetActivityPanel().AddDataToMainGrid();
        }
        public void AutoAjustActivityRange(bool fromTomorrow)
        {
            int planning_days = Utilities.getSafeInt(Utilities.GetElementAttribute(caller.gVars.curUsrNode, "planning_days", "90"));
            if (fromTomorrow)
            {
                CreatePlan(Utilities.workDate.NowF(caller).AddDays(1), planning_days);
            }
            else
            {
                CreatePlan(Utilities.workDate.NowF(caller), planning_days);
            }
            XmlNodeList daysInPlan = mainDoc.SelectNodes("/activity/day");
            // Archives history once the document holds more than planning_days + 70 days, trimming
            // it to planning_days + 40. Example: with planning_days 90 and 200 days, 110 > 70, so
            // the oldest 70 are moved out and 130 remain.
            if (daysInPlan.Count - planning_days > 70)
            {
                // Recorded only once, so the first start day is still known after its days are
                // archived.
                if(!mainDoc.DocumentElement.HasAttribute("original_start"))
                    mainDoc.DocumentElement.SetAttribute("original_start", Utilities.originalStartDay.ToString("yyyyMMdd"));
                XmlDocument docTemp = new XmlDocument();
                docTemp.LoadXml("<activity />");
                for (int i = 0; i < daysInPlan.Count - (40 + planning_days); i++)
                {
                    XmlNode xmlNode = docTemp.ImportNode(daysInPlan[i], true);
                    docTemp.DocumentElement.AppendChild(xmlNode);
                    ((XmlElement)daysInPlan[i]).SetAttribute("remove", "1");
                }
                for (int i = daysInPlan.Count - 1; i >= 0; i--)
                {
                    if (((XmlElement)daysInPlan[i]).HasAttribute("remove"))
                    {
                        daysInPlan[i].ParentNode.RemoveChild(daysInPlan[i]);
                    }
                }
                string acFile = "acactivity" + DateTime.Now.ToString("yyyyMMddHHmmss");
                // ac_files is a comma-delimited list that starts with a comma by default, so after
                // two archives it reads ",name1,name2,".
                string sAcFiles = Utilities.GetElementAttribute(caller.GetMainDoc().DocumentElement, "ac_files", ",");
                sAcFiles = sAcFiles + acFile + ",";
                caller.GetMainDoc().DocumentElement.SetAttribute("ac_files", sAcFiles);
                Utilities.SaveXML(docTemp, acFile);
            }
        }
        public void CheckIfLastDayInActivity()
        {
            XmlNodeList daysInPlan = mainDoc.SelectNodes("/activity/day");
            // An empty plan, or one that begins after today, is rebuilt from today. In the second
            // case CreatePlan removes every day from today on, which covers all of them.
            if (daysInPlan.Count == 0)
            {
                AutoAjustActivityRange(false);
                return;
            }
            // A missing date attribute defaults to today, so a first day without a date counts as
            // today and falls through to the checks below.
            string sDay = Utilities.GetElementAttribute((XmlElement)daysInPlan[0], "date",Utilities.workDate.NowF(caller).ToString("yyyyMMdd"));
            if (sDay.CompareTo(Utilities.workDate.NowF(caller).ToString("yyyyMMdd")) > 0)
            {
                AutoAjustActivityRange(false);
                return;
            }
            ///////////////// is last day today
            sDay = Utilities.GetElementAttribute((XmlElement)daysInPlan[daysInPlan.Count - 1], "date",Utilities.workDate.NowF(caller).ToString("yyyyMMdd"));
            if (sDay.Equals(Utilities.workDate.NowF(caller).ToString("yyyyMMdd")))
            {
                AutoAjustActivityRange(true);
                return;
            }
            // A plan that ended before today restarts at today; a plan that ends after today is
            // left as it is.
            if (sDay.CompareTo(Utilities.workDate.NowF(caller).ToString("yyyyMMdd")) < 0)
            {
                AutoAjustActivityRange(false);
            }
        }
    }
}
