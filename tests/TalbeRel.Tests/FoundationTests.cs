/*
 * Checks core main-form behaviour. It covers loading an activity document into the activity grid,
 * logging in through the message loop as a program start does, and keeping the first start date
 * when many old days are present. It also covers refusing a plan when too few new words remain,
 * and the GlobalVars helpers for option lists and boolean attributes. Activity documents are built
 * in memory with dates relative to today, so the expectations hold on any day.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void MainFormShowsTheActivityDocumentInItsActivityTab()
        {
            XmlDocument activity = new XmlDocument();
            string today = DateTime.Now.ToString("yyyyMMdd");
            // Only yesterday and today are given, each with its own learn and review counts.
            activity.LoadXml("<activity><day date=\"" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + "\" learn=\"7\" review=\"3\" />"
                + "<day date=\"" + today + "\" learn=\"5\" review=\"9\" /></activity>");
            MainForm form = TestEnv.LoggedInMainForm(10, activity);

            DataGridView grid = form.GetActivityMainGrid();
            Assert.True(grid.Rows.Count > 2);   // the plan was extended past today
            Assert.Equal(DateTime.Now.Date.AddDays(-1), ((DateTime)grid.Rows[0].Cells["Date"].Value).Date);
            Assert.Equal(7, grid.Rows[0].Cells["Learn"].Value);
            // Today's day element is selected even though yesterday comes first in the grid.
            Assert.Equal(today, ((XmlElement)form.GetMainSeletedDay()).GetAttribute("date"));
            Assert.Equal(TestEnv.WordCount, form.GetMainDic().Rows.Count);
            // The ten learned words passed to LoggedInMainForm.
            Assert.Equal(10, Utilities.contentLearnedWord);
        }

        [Fact]
        public void ProgramStartLogsInThroughTheLoginDialogAndLeavesTheWindowUsable()
        {
            TestEnv.NewDataFolder();
            TestEnv.WriteAccount(0, null);
            MainForm form = new MainForm();
            bool enabledAfterLogin = false;
            // A WinForms timer ticks on the UI thread inside Application.Run, so it can answer the
            // login dialog the form opens while starting.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // While the dialog is visible, each tick logs in and returns; the test stops
                    // only on a later tick, once inLogin is set.
                    if (f is DlgLogin && f.Visible)
                    {
                        ((DlgLogin)f).Login();
                        return;
                    }
                }
                if (Utilities.inLogin)
                {
                    timer.Stop();
                    enabledAfterLogin = form.Enabled;
                    // Ends Application.Run so the assertions can run; without it the test would
                    // block here.
                    Application.ExitThread();
                }
            };
            timer.Start();
            Application.Run(form);

            Assert.True(enabledAfterLogin);
            Assert.Equal("tester1", Utilities.userName);
            Assert.Equal(TestEnv.WordCount, Utilities.contentWord);
        }

        [Fact]
        public void ArchivingOldDaysAtLoginKeepsTheFirstStartDate()
        {
            XmlDocument activity = new XmlDocument();
            activity.LoadXml("<activity />");
            // 200 days, from 250 down to 51 days ago, oldest first.
            for (int i = 250; i > 50; i--)
            {
                XmlElement day = activity.CreateElement("day");
                day.SetAttribute("date", DateTime.Now.AddDays(-i).ToString("yyyyMMdd"));
                activity.DocumentElement.AppendChild(day);
            }
            MainForm form = TestEnv.LoggedInMainForm(0, activity);

            string first = DateTime.Now.AddDays(-250).ToString("yyyyMMdd");
            // The oldest day, 250 days ago, is kept as original_start in the document and in
            // Utilities.
            Assert.Equal(first, form.GetMainDoc().DocumentElement.GetAttribute("original_start"));
            Assert.Equal(first, Utilities.originalStartDay.ToString("yyyyMMdd"));
        }

        [Fact]
        public void TooFewNewWordsLeaveTodaysPlanAsItWas()
        {
            MainForm form = TestEnv.LoggedInMainForm(35);
            string before = form.GetTodayNode().OuterXml;

            // With 35 words learned, GetNewWords(true) returns null.
            Assert.Null(form.GetNewWords(true));
            // Today's plan is unchanged, and no dictionary row is left with a TryTimes below
            // -10000.
            Assert.Equal(before, form.GetTodayNode().OuterXml);
            Assert.Empty(form.GetMainDic().Select("TryTimes < -10000"));
        }

        [Fact]
        public void OptionListsRoundTripThroughComboAndSelectedValue()
        {
            TestEnv.NewDataFolder();
            GlobalVars vars = new GlobalVars();
            XmlElement user = vars.paraDoc.CreateElement("user");
            vars.paraDoc.DocumentElement.AppendChild(user);
            // MakeDefaultUser fills the option lists; maximum_review_days starts with 100
            // selected.
            vars.MakeDefaultUser(user);
            vars.curUsrNode = user;
            Assert.Equal("100", vars.GetSelectNodeValue("maximum_review_days", "option", "x"));
            // A list that does not exist returns the given default.
            Assert.Equal("7", vars.GetSelectNodeValue("no_such_list", "option", "7"));

            ComboBox combo = new ComboBox();
            XmlNode list = user.SelectSingleNode("maximum_review_days");
            vars.SetComboFromXMLNodeList(combo, list.ChildNodes, "option");
            Assert.Equal("100", combo.Text);
            combo.Items.Add("365");
            combo.SelectedItem = "365";
            // Writes the combo's selection back as the list's selected option.
            vars.SetNodeByCombo(combo, list, "option");

            Assert.Equal("365", vars.GetSelectNodeValue("maximum_review_days", "option", "x"));
            ComboBox again = new ComboBox();
            vars.SetComboFromXMLNodeList(again, list.ChildNodes, "option");
            // The rebuilt combo now includes 365 as an option as well, and it is selected.
            Assert.Equal(6, again.Items.Count);
            Assert.Equal("365", again.Text);
        }

        [Fact]
        public void BoolAttributesUseTheDefaultOnlyWhenMissing()
        {
            TestEnv.NewDataFolder();
            GlobalVars vars = new GlobalVars();
            vars.curUsrNode = vars.paraDoc.CreateElement("user");
            // A missing attribute falls back to the default, where "1" reads as true and "" as
            // false; the attribute's own value wins once set.
            Assert.True(vars.GetCurBoolAttribute("test_hint", "1"));
            Assert.False(vars.GetCurBoolAttribute("test_hint", ""));
            vars.curUsrNode.SetAttribute("test_hint", "0");
            Assert.False(vars.GetCurBoolAttribute("test_hint", "1"));
            vars.curUsrNode.SetAttribute("test_hint", "1");
            Assert.True(vars.GetCurBoolAttribute("test_hint", "0"));
        }
    }
}
