/*
 * Drives MainForm's planning features through its tabs, menus and dialogs. Each test starts from
 * TestEnv with 40 words, of which rows 0 to 9 are learned. The checks read three places that must
 * agree: the activity document's day elements (through Day), the dictionary rows, and the Activity
 * tab grid (through ActivityTabLearn). Restart checks call TestEnv.LogIn again on the same data
 * folder, so they pass only when the change has reached disk.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class PlanTests
    {
        /// <summary>
        /// Finds the day element whose date attribute is today plus fromToday in yyyyMMdd form. A
        /// date with no day element gives null, so a following GetAttribute throws.
        /// </summary>
        static XmlElement Day(MainForm form, int fromToday)
        {
            return (XmlElement)form.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + DateTime.Now.AddDays(fromToday).ToString("yyyyMMdd") + "\"]");
        }

        /// <summary>
        /// Compares date parts only. First throws when no grid row has that date, which fails the
        /// test.
        /// </summary>
        static object ActivityTabLearn(MainForm form, int fromToday)
        {
            return form.GetActivityMainGrid().Rows.Cast<DataGridViewRow>()
                .First(r => ((DateTime)r.Cells["Date"].Value).Date == DateTime.Now.Date.AddDays(fromToday)).Cells["Learn"].Value;
        }

        [Fact]
        public void PlanTabShowsThePlanFromTomorrowAndTheChosenDayOfThePicture()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            PlanGeneralData plan = Ui.Tab<PlanGeneralData>(form, "Plan");

            // 30 new words at 12 a day from today: 12 today, then 12 and 6 from tomorrow.
            Assert.Equal("New word per day : 12", plan.m_plan_label_newPerDay.Text);
            // 40 words less the 10 learned leaves these 30; the 18 of the next label is 30 less
            // the 12 counted for today.
            Assert.Equal("Learned words : 10   (Rest words : 30)", plan.m_plan_label_learnRest.Text);
            Assert.StartsWith("Learn new words : 18 ", plan.m_plan_label_newAndReviewWord.Text);
            PictureBox picture = Ui.Find<PictureBox>(plan);
            Assert.NotNull(picture.Image);

            // A left double click at (101, 60) on the plan picture is expected to select the grid
            // row two days ahead.
            Ui.Call(picture, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 101, 60, 0));
            DataGridView days = Ui.Find<DataGridView>(plan);
            Assert.Equal(DateTime.Now.Date.AddDays(2), ((DateTime)days.SelectedRows[0].Cells["Date"].Value).Date);
        }

        [Fact]
        public void WordsAssignedByHandAndAutomaticallyStayOnTheirPlanDaysAfterARestart()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            PlanAdvancedAssignment assign = Ui.Tab<PlanAdvancedAssignment>(form, "Plan Words");
            DataGridView days = Ui.Find<DataGridView>(assign);
            days.Rows[0].Cells["check"].Value = true;   // tomorrow: 12 open
            string[] picked = null;
            // The five guids are read in tick order while the dialog is still open, so the restart
            // check can compare exact guids in that order.
            Ui.Run<DlgSelectWords>(() => Ui.Click(assign, "Assign Manually..."), dlg =>
            {
                DataGridView words = Ui.Find<DataGridView>(dlg);
                for (int i = 0; i < 5; i++)
                    words.Rows[i].Cells["check"].Value = true;
                picked = Enumerable.Range(0, 5).Select(i => words.Rows[i].Cells["guid"].Value.ToString()).ToArray();
                Ui.Click(dlg, "Submit");
            });
            Assert.Equal("5", Day(form, 1).GetAttribute("learn"));
            // The picked word's TryTimes is expected below -10000 after manual assignment; the
            // same check is repeated after the restart.
            Assert.True((int)form.GetMainDicRowByGuid(picked[0])["TryTimes"] < -10000);

            days.Rows[1].Cells["check"].Value = true;   // the day after: 6 open
            // The day after tomorrow has 6 open words, and the Activity tab must show the same
            // count as the document.
            Ui.Click(assign, "Assign Automatically");
            Assert.Equal("6", Day(form, 2).GetAttribute("learn"));
            Assert.Equal(6, ActivityTabLearn(form, 2));

            MainForm again = TestEnv.LogIn();
            // Hand-assigned words must come back as L-type word elements of tomorrow, in the order
            // they were ticked.
            Assert.Equal(picked, Day(again, 1).SelectNodes("word[@type=\"L\"]/@guid").Cast<XmlNode>().Select(n => n.Value).ToArray());
            Assert.Equal(6, Day(again, 2).SelectNodes("word[@type=\"L\"]").Count);
            Assert.True((int)again.GetMainDicRowByGuid(picked[0])["TryTimes"] < -10000);
        }

        [Fact]
        public void ChangedPlanOptionsReplanFromTomorrowAndReleaseItsPlannedWords()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            // Row 20 is a new word; it is put on tomorrow and marked PLANNED, as an assignment
            // would leave it.
            DataRow word = form.GetMainDic().Rows[20];
            XmlElement l = form.GetMainDoc().CreateElement("word");
            l.SetAttribute("type", "L");
            l.SetAttribute("guid", word["guid"].ToString());
            Day(form, 1).AppendChild(l);
            ContentUtilities.WordStatusAdjust(word, ContentUtilities.PLANNED, DateTime.MinValue, 0);

            form.gVars.curUsrNode.SetAttribute("new_word_per_day", "1");
            Ui.Open<DlgPlanSettings>(form, "&Plan", "Plan &Options...", dlg =>
            {
                Ui.Find<TextBox>(Ui.Find<NumericUpDown>(dlg)).Text = "5";     // new words per day, one key typed over 1
                // The skip value box is told apart from the words-per-day box by its maximum of 10
                // and its lack of decimal places.
                Ui.Find<NumericUpDown>(dlg, n => n.Maximum == 10 && n.DecimalPlaces == 0).Value = 4;     // skip value
                Ui.Click(dlg, "Close");
            });

            Assert.Equal("5", form.gVars.curUsrNode.GetAttribute("new_word_per_day"));
            Assert.Equal(4, Utilities.reviewSkipValue);
            // Tomorrow is replanned at 5, its hand-planned word element is gone, the word is new
            // again, and the Activity tab agrees.
            Assert.Equal("5", Day(form, 1).GetAttribute("learn"));
            Assert.Equal(0, Day(form, 1).ChildNodes.Count);
            Assert.True(ContentUtilities.WordStatusTestNew(word, false));
            Assert.Equal(5, ActivityTabLearn(form, 1));
        }

        [Fact]
        public void RefreshReviewsKeepsThePlannedForecastAndReleaseShowsTheFreedDaysUpToTheLastPlanDay()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            form.gVars.curUsrNode.SetAttribute("plan_include_today", "1");     // as the plan was made at login
            XmlNodeList plan = form.GetMainDoc().SelectNodes("/activity/day");
            // Snapshot of each day's review attribute in document order; Refresh Reviews must
            // leave every one unchanged.
            string[] forecast = plan.Cast<XmlElement>().Select(d => d.GetAttribute("review")).ToArray();
            PlanAdvancedAssignment assign = Ui.Tab<PlanAdvancedAssignment>(form, "Plan Words");
            Ui.Click(assign, "Refresh Reviews");
            Assert.Equal(forecast, plan.Cast<XmlElement>().Select(d => d.GetAttribute("review")).ToArray());

            Ui.Find<DateTimePicker>(assign).Value = DateTime.Now.AddDays(2);
            Ui.Click(assign, "Release Words From");
            DataGridView days = Ui.Find<DataGridView>(assign);
            // The grid starts at tomorrow, which keeps its 12, while the released day after
            // tomorrow shows 0.
            Assert.Equal(new object[] { 12, 0 }, new[] { days.Rows[0].Cells["Learn"].Value, days.Rows[1].Cells["Learn"].Value });
            // The grid's last row must match the document's last day, so the freed days are listed
            // to the end of the plan.
            Assert.Equal(((XmlElement)plan[plan.Count - 1]).GetAttribute("date"), ((DateTime)days.Rows[days.Rows.Count - 1].Cells["Date"].Value).ToString("yyyyMMdd"));
        }

        [Fact]
        public void MarkKnownWordsSetsTheChosenMark()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            Ui.Open<DlgPlanMarkKnown>(form, "&Plan", "&Mark Known Words...", dlg =>
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Ui.Find<DataGridView>(dlg).Rows[0].Cells["MarkedGroup"];
                cell.Value = cell.Items[2];     // Mark 4
                Ui.Click(dlg, "Save");
            });
            DataRow row = form.GetMainDic().Rows[10];   // the first new word
            // TestEnv wrote this word with TryMark 0 and a LastTryDate three days back, so both
            // values show the change made by Save.
            Assert.Equal(4d, (double)row["TryMark"]);
            Assert.Equal(DateTime.Now.Date, ((DateTime)row["LastTryDate"]).Date);
        }

        [Fact]
        public void ReviewMarksSetTheTickedLearnedWordsToTheChosenMark()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            Ui.Open<DlgHost>(form, "&Plan", "&Review Marks...", dlg =>
            {
                DataGridView words = Ui.Find<DataGridView>(dlg);
                Assert.Equal(10, words.Rows.Count);
                // Only the second row is ticked; row 0 stays at mark 1, as the last check shows.
                words.Rows[1].Cells[0].Value = true;
                Ui.Click(dlg, "Save");
            });
            DataRow row = form.GetMainDic().Rows[1];
            Assert.Equal(3d, (double)row["TryMark"]);   // "Add 2", the step the dialog opens on, from mark 1
            Assert.Equal("2", row["sc"].ToString());
            Assert.Equal(1d, (double)form.GetMainDic().Rows[0]["TryMark"]);
        }

        [Fact]
        public void WeekendsGetNoNewWordsAndIncludedTodayIsRaisedToTheDailyNumber()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            form.gVars.curUsrNode.SetAttribute("weekend_learn_new_word", "0");
            form.gVars.curUsrNode.SetAttribute("plan_include_today", "1");
            // A today count of 3, below the daily 12, shows whether including today raises it.
            Day(form, 0).SetAttribute("learn", "3");
            // The search starts at tomorrow, so the plan always begins on a future Saturday; when
            // today is a Saturday, it lands seven days on.
            DateTime saturday = DateTime.Now.Date.AddDays(1);
            while (saturday.DayOfWeek != DayOfWeek.Saturday)
                saturday = saturday.AddDays(1);

            new ActivityHelper(form).CreatePlan(saturday, 3);

            // The value (saturday - today).Days turns each planned day into a Day offset. For
            // example, on a Wednesday the offsets are 3, 4 and 5, and only the Monday gets 12.
            Assert.Equal(new[] { "0", "0", "12" }, Enumerable.Range(0, 3).Select(i =>
                Day(form, (saturday - DateTime.Now.Date).Days + i).GetAttribute("learn")).ToArray());
            Assert.Equal("12", Day(form, 0).GetAttribute("learn"));
            // A PlanHelper given only the form is expected to start today, since
            // plan_include_today is 1.
            Assert.Equal(DateTime.Now.Date, new PlanHelper(null, null, null, form).startDate.Date);
        }

        [Fact]
        public void ReleaseKeepsDoneWordsAndFreesTheOthers()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            DataTable dic = form.GetMainDic();
            // Rows 20 and 21 go on the day three days ahead, one with done set to 1 and one with
            // done set to meaning, and both are marked PLANNED.
            for (int i = 0; i < 2; i++)
            {
                XmlElement l = form.GetMainDoc().CreateElement("word");
                l.SetAttribute("type", "L");
                l.SetAttribute("guid", dic.Rows[20 + i]["guid"].ToString());
                l.SetAttribute("done", i == 0 ? "1" : "meaning");
                Day(form, 3).AppendChild(l);
                ContentUtilities.WordStatusAdjust(dic.Rows[20 + i], ContentUtilities.PLANNED, DateTime.MinValue, 0);
            }

            new PlanHelper(null, null, null, form).ReleasePlannedWordsAfterEndDate(DateTime.Now.AddDays(3));

            // Releasing from three days ahead covers that day itself: only the word with done 1
            // stays, so learn drops to 1 and the one remaining element is row 20.
            Assert.Equal("1", Day(form, 3).GetAttribute("learn"));
            Assert.Equal(dic.Rows[20]["guid"].ToString(), Day(form, 3).SelectSingleNode("word/@guid").Value);
            // The freed row 21 is new again, while the kept row 20 is not.
            Assert.True(ContentUtilities.WordStatusTestNew(dic.Rows[21], false));
            Assert.False(ContentUtilities.WordStatusTestNew(dic.Rows[20], false));
        }
    }
}
