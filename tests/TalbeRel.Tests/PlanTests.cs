using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class PlanTests
    {
        static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = c as T;
                if (found != null && (match == null || match(found)))
                    return found;
                found = Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Clicks a button of root; the main window is never shown (it would open the login).
        /// </summary>
        static void Click(Control root, string text)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Button>(root, b => b.Text == text), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs act on the dialog of type T once it is shown; item, when given, is the Plan menu
        /// item that opens it.
        /// </summary>
        static void Menu<T>(MainForm form, string item, Action<T> act) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                timer.Stop();
                act(dlg);
            };
            timer.Start();
            if (item != null)
                ((ToolStripMenuItem)form.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "&Plan"))
                    .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
        }

        static T Tab<T>(MainForm form, string text) where T : Control
        {
            TabControl tabs = Find<TabControl>(form);
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
            return (T)tabs.SelectedTab.Controls[0];
        }

        static XmlElement Day(MainForm form, int fromToday)
        {
            return (XmlElement)form.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + DateTime.Now.AddDays(fromToday).ToString("yyyyMMdd") + "\"]");
        }

        static object ActivityTabLearn(MainForm form, int fromToday)
        {
            return form.GetActivityMainGrid().Rows.Cast<DataGridViewRow>()
                .First(r => ((DateTime)r.Cells["Date"].Value).Date == DateTime.Now.Date.AddDays(fromToday)).Cells["Learn"].Value;
        }

        [Fact]
        public void PlanTabShowsThePlanFromTomorrowAndTheChosenDayOfThePicture()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            PlanGeneralData plan = Tab<PlanGeneralData>(form, "Plan");

            // 30 new words at 12 a day from today: 12 today, then 12 and 6 from tomorrow.
            Assert.Equal("New word per day : 12", plan.m_plan_label_newPerDay.Text);
            Assert.Equal("Learned words : 10   (Rest words : 30)", plan.m_plan_label_learnRest.Text);
            Assert.StartsWith("Learn new words : 18 ", plan.m_plan_label_newAndReviewWord.Text);
            PictureBox picture = Find<PictureBox>(plan);
            Assert.NotNull(picture.Image);

            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 101, 60, 0) });
            DataGridView days = Find<DataGridView>(plan);
            Assert.Equal(DateTime.Now.Date.AddDays(2), ((DateTime)days.SelectedRows[0].Cells["Date"].Value).Date);
        }

        [Fact]
        public void WordsAssignedByHandAndAutomaticallyStayOnTheirPlanDaysAfterARestart()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            PlanAdvancedAssignment assign = Tab<PlanAdvancedAssignment>(form, "Plan Words");
            DataGridView days = Find<DataGridView>(assign);
            days.Rows[0].Cells["check"].Value = true;   // tomorrow: 12 open
            string[] picked = null;
            Menu<DlgSelectWords>(form, null, dlg =>
            {
                DataGridView words = Find<DataGridView>(dlg);
                for (int i = 0; i < 5; i++)
                    words.Rows[i].Cells["check"].Value = true;
                picked = Enumerable.Range(0, 5).Select(i => words.Rows[i].Cells["guid"].Value.ToString()).ToArray();
                Click(dlg, "Submit");
            });
            Click(assign, "Assign Manually...");
            Assert.Equal("5", Day(form, 1).GetAttribute("learn"));
            Assert.True((int)form.GetMainDicRowByGuid(picked[0])["TryTimes"] < -10000);

            days.Rows[1].Cells["check"].Value = true;   // the day after: 6 open
            Click(assign, "Assign Automatically");
            Assert.Equal("6", Day(form, 2).GetAttribute("learn"));
            Assert.Equal(6, ActivityTabLearn(form, 2));

            MainForm again = new MainForm();
            DlgLogin login = new DlgLogin(again);
            login.appendOKJob = new AppendOKJob(again.LoadUserData);
            login.Show();
            login.Login();
            login.Close();
            Assert.Equal(picked, Day(again, 1).SelectNodes("word[@type=\"L\"]/@guid").Cast<XmlNode>().Select(n => n.Value).ToArray());
            Assert.Equal(6, Day(again, 2).SelectNodes("word[@type=\"L\"]").Count);
            Assert.True((int)again.GetMainDicRowByGuid(picked[0])["TryTimes"] < -10000);
        }

        [Fact]
        public void ChangedPlanOptionsReplanFromTomorrowAndReleaseItsPlannedWords()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            DataRow word = form.GetMainDic().Rows[20];
            XmlElement l = form.GetMainDoc().CreateElement("word");
            l.SetAttribute("type", "L");
            l.SetAttribute("guid", word["guid"].ToString());
            Day(form, 1).AppendChild(l);
            ContentUtilities.WordStatusAdjust(word, ContentUtilities.PLANNED, DateTime.MinValue, 0);

            Menu<DlgPlanSettings>(form, "Plan &Options...", dlg =>
            {
                Find<NumericUpDown>(dlg).Value = 5;     // new words per day
                Find<NumericUpDown>(dlg, n => n.Maximum == 10 && n.DecimalPlaces == 0).Value = 4;     // skip value
                Click(dlg, "Close");
            });

            Assert.Equal("5", form.gVars.curUsrNode.GetAttribute("new_word_per_day"));
            Assert.Equal(4, Utilities.reviewSkipValue);
            Assert.Equal("5", Day(form, 1).GetAttribute("learn"));
            Assert.Equal(0, Day(form, 1).ChildNodes.Count);
            Assert.True(ContentUtilities.WordStatusTestNew(word, false));
            Assert.Equal(5, ActivityTabLearn(form, 1));
        }

        [Fact]
        public void MarkKnownWordsSetsTheChosenMark()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            Menu<DlgPlanMarkKnown>(form, "&Mark Known Words...", dlg =>
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Find<DataGridView>(dlg).Rows[0].Cells["MarkedGroup"];
                cell.Value = cell.Items[2];     // Mark 4
                Click(dlg, "Save");
            });
            DataRow row = form.GetMainDic().Rows[10];   // the first new word
            Assert.Equal(4d, (double)row["TryMark"]);
            Assert.Equal(DateTime.Now.Date, ((DateTime)row["LastTryDate"]).Date);
        }

        [Fact]
        public void ReviewMarksSetTheTickedLearnedWordsToTheChosenMark()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            Menu<DlgHost>(form, "&Review Marks...", dlg =>
            {
                DataGridView words = Find<DataGridView>(dlg);
                Assert.Equal(10, words.Rows.Count);
                words.Rows[1].Cells[0].Value = true;
                Click(dlg, "Save");
            });
            DataRow row = form.GetMainDic().Rows[1];
            Assert.Equal(2d, (double)row["TryMark"]);   // "Set as: 2", from mark 1
            Assert.Equal("1", row["sc"].ToString());
            Assert.Equal(1d, (double)form.GetMainDic().Rows[0]["TryMark"]);
        }

        [Fact]
        public void WeekendsGetNoNewWordsAndIncludedTodayIsRaisedToTheDailyNumber()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            form.gVars.curUsrNode.SetAttribute("weekend_learn_new_word", "0");
            form.gVars.curUsrNode.SetAttribute("plan_include_today", "1");
            Day(form, 0).SetAttribute("learn", "3");
            DateTime saturday = DateTime.Now.Date.AddDays(1);
            while (saturday.DayOfWeek != DayOfWeek.Saturday)
                saturday = saturday.AddDays(1);

            new ActivityHelper(form).CreatePlan(saturday, 3);

            Assert.Equal(new[] { "0", "0", "12" }, Enumerable.Range(0, 3).Select(i =>
                Day(form, (saturday - DateTime.Now.Date).Days + i).GetAttribute("learn")).ToArray());
            Assert.Equal("12", Day(form, 0).GetAttribute("learn"));
            Assert.Equal(DateTime.Now.Date, new PlanHelper(null, null, null, form).startDate.Date);
        }

        [Fact]
        public void ReleaseKeepsDoneWordsAndFreesTheOthers()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            DataTable dic = form.GetMainDic();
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

            Assert.Equal("1", Day(form, 3).GetAttribute("learn"));
            Assert.Equal(dic.Rows[20]["guid"].ToString(), Day(form, 3).SelectSingleNode("word/@guid").Value);
            Assert.True(ContentUtilities.WordStatusTestNew(dic.Rows[21], false));
            Assert.False(ContentUtilities.WordStatusTestNew(dic.Rows[20], false));
        }
    }
}
