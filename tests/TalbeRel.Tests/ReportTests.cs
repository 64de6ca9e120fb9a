/*
 * Checks the report tab, the analysis and activity report makers, the report options and the
 * report viewer. LoggedIn gives every test the same account: four days of activity, from three
 * days ago to today, each with identical counts. FailWord adds to one day a learned word that
 * passed only in Meaning. Reports made here are saved under ReportFolder and then read back,
 * mailed, listed or deleted. The viewer test relies on the files the makers saved earlier in the
 * same test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;
using ZedGraph;

namespace TalbeRel.Tests
{
    public class ReportTests
    {
        static string Day(int offset)
        {
            return DateTime.Now.AddDays(offset).ToString("yyyyMMdd");
        }

        /// <summary>
        /// The test account with four days of activity, three days ago to today.
        /// </summary>
        static MainForm LoggedIn()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<activity />");
            for (int i = -3; i <= 0; i++)
            {
                XmlElement day = doc.CreateElement("day");
                day.SetAttribute("date", Day(i));
                // Every day gets learn 12 with 10 done, review 5 with 4 done, times 20 and 6, and
                // 3 marks.
                foreach (string[] a in new[] { new[] { "learn", "12" }, new[] { "learn_done", "10" }, new[] { "learn_time", "20" },
                    new[] { "review", "5" }, new[] { "review_done", "4" }, new[] { "review_time", "6" }, new[] { "mark", "3" } })
                    day.SetAttribute(a[0], a[1]);
                doc.DocumentElement.AppendChild(day);
            }
            return TestEnv.LoggedInMainForm(10, doc);
        }

        /// <summary>
        /// Marks dictionary word `index` as learned on the given day, passed only in Meaning.
        /// </summary>
        static void FailWord(MainForm form, int offset, int index)
        {
            // The day element must exist, so offset must lie between -3 and 0.
            XmlElement day = (XmlElement)form.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + Day(offset) + "\"]");
            XmlElement word = form.GetMainDoc().CreateElement("word");
            // W 1, M 0 and L 0 appear in reports as Meaning Yes, Match Failed, Listening Failed.
            foreach (string[] a in new[] { new[] { "type", "L" }, new[] { "word", form.GetMainDic().Rows[index]["Word"].ToString() },
                new[] { "guid", form.GetMainDic().Rows[index]["guid"].ToString() }, new[] { "done", "1" }, new[] { "W", "1" }, new[] { "M", "0" }, new[] { "L", "0" } })
                word.SetAttribute(a[0], a[1]);
            day.AppendChild(word);
        }

        static string ReportFolder()
        {
            // The report path is joined with a backslash and converted to '/' separators, as
            // elsewhere in these tests.
            return (Utilities.defaultReportPath + "\\tester1_exbs").Replace('\\', '/');
        }

        [Fact]
        public void ReportTabShowsThePastDaysAndDrawsTheTimeChart()
        {
            MainForm form = LoggedIn();
            TabPage page = form.Controls.OfType<TabControl>().First().TabPages.Cast<TabPage>().First(p => p.Text == "Report");
            ReportGeneral report = (ReportGeneral)page.Controls[0];
            Form host = new Form();
            // The report control is moved off its tab page into a separate shown form.
            host.Controls.Add(report);
            host.Show();

            // report_include_today is "0": the days up to yesterday.
            Assert.Equal(3, report.m_report_card_grid.Rows.Count);
            // The period ends yesterday because today is excluded.
            Assert.Equal("End date : " + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"), report.m_report_label_endTime.Text);
            Assert.Equal("Report Period : Week", report.m_report_label_period.Text);
            ZedGraphControl graph = report.Controls.Find("tab_grid", true)[0].Controls.OfType<ZedGraphControl>().First();
            Assert.Equal(3, graph.GraphPane.CurveList.Count);
            // Point 2 is yesterday, the third of the three days: learn_time 20 + review_time 6 =
            // 26.
            Assert.Equal(26, graph.GraphPane.CurveList["Total Time"].Points[2].Y);
            host.Close();
        }

        [Fact]
        public void AnalysisOfFailedWordsCoversSevenDaysWithOrWithoutToday()
        {
            MainForm form = LoggedIn();
            // Failures two days ago and today.
            FailWord(form, -2, 1);
            FailWord(form, 0, 2);
            Ui.Open<DlgReportMakeAnalysis>(form, "&Reports", "Make A&nalysis Report...", dlg =>
            {
                Control panel = dlg.InfoAreaControl;
                Ui.Get<ComboBox>(panel, "m_style").Text = "Failed Words Last 7 Days";
                foreach (bool today in new[] { false, true })
                {
                    Ui.Get<CheckBox>(panel, "checkBox_todayHistory").Checked = today;
                    Ui.Call(panel, "linkLabel_make_LinkClicked");
                    string html = Ui.Get<string>(panel, "reportContent");
                    // Without today, the seven days end yesterday and hold only the failure two
                    // days ago; with today, they end today and hold both.
                    int last = today ? 0 : -1;
                    Assert.Contains("(From " + DateTime.Now.AddDays(last - 6).ToString("yyyy-MM-dd") + " to " + DateTime.Now.AddDays(last).ToString("yyyy-MM-dd") + " Word number: " + (today ? 2 : 1) + ")", html);
                    Assert.Contains("<td>word01</td>", html);
                }
            });
        }

        [Fact]
        public void AnalysisOfPlannedWordsReplansAndTheActivityIsSaved()
        {
            MainForm form = LoggedIn();
            Ui.Open<DlgReportMakeAnalysis>(form, "&Reports", "Make A&nalysis Report...", dlg =>
            {
                Control panel = dlg.InfoAreaControl;
                Ui.Get<ComboBox>(panel, "m_style").Text = "Planned Words Next 7 Days";
                Ui.Call(panel, "linkLabel_make_LinkClicked");
                // A nonzero count shows the next seven days were planned.
                Assert.Matches("Word number: [1-9][0-9]*\\)", Ui.Get<string>(panel, "reportContent"));
                Ui.Call(panel, "linkLabel_save_LinkClicked");
            });
            // Saving the analysis also wrote the replanned activity to disk, with a learn word on
            // tomorrow.
            XmlDocument saved = Utilities.ReadFromXML(new XmlDocument(), "activity", "<activity />");
            Assert.NotNull(saved.SelectSingleNode("/activity/day[@date=\"" + Day(1) + "\"]/word[@type=\"L\"]"));
            Assert.Single(Directory.GetFiles(ReportFolder(), "*_planned_words_analysis_manual.ann"));
        }

        [Fact]
        public void ActivityReportIsMadeSavedAndMailed()
        {
            MainForm form = LoggedIn();
            FailWord(form, -2, 1);
            // Yesterday's words were planned, not learned or reviewed.
            XmlElement planned = (XmlElement)form.GetMainDoc().SelectSingleNode("/activity/day[@date=\"" + Day(-1) + "\"]");
            // Zeroing the done counts leaves two days ago as the only day with activity in the
            // chosen range.
            planned.SetAttribute("learn_done", "0");
            planned.SetAttribute("review_done", "0");
            string mail = null;
            Ui.Open<DlgReportMake>(form, "&Reports", "Make &Activity Report...", dlg =>
            {
                Control panel = dlg.InfoAreaControl;
                Ui.Get<ComboBox>(panel, "m_style").Text = "Detail";
                // The range starts two days ago; the saved file name shows that it ends yesterday.
                Ui.Get<DateTimePicker>(panel, "m_byRange_value1").Value = DateTime.Now.AddDays(-2);
                Ui.Call(panel, "linkLabel_make_LinkClicked");
                mail = Ui.CatchMail(() => Ui.Call(panel, "linkLabel_send_LinkClicked"));
            });
            string file = Directory.GetFiles(ReportFolder(), "*_activity_manual.ann").Single();
            Assert.EndsWith("_" + Day(-2) + "_" + Day(-1) + "_activity_manual.ann", file);
            XmlElement report = Utilities.ReadFromXML(new XmlDocument(), ReportFolder(), Path.GetFileNameWithoutExtension(file), "<report />").DocumentElement;
            Assert.Contains("Days with activity: 1", report.GetAttribute("content"));
            Assert.Contains("word01 (Learn: Meaning Yes, Match Failed, Listening Failed)", report.GetAttribute("content"));
            // Sending records the student's address as the first entry of the send list.
            Assert.StartsWith("|tester1@example.org=", report.GetAttribute("send_list"));
            Assert.Contains("Content-Type: text/html", mail);
            Assert.Contains("Report has been sent to Student: tester1@example.org", string.Join("\n", DlgMsg.Shown));
        }

        [Fact]
        public void ReportOptionsStayOpenOnABadAddressAndSurviveARestart()
        {
            MainForm form = LoggedIn();
            Ui.Open<DlgHost>(form, "&Reports", "Report &Options...", dlg =>
            {
                Control settings = dlg.InfoAreaControl;
                // Not an e-mail address, so Cancel keeps the dialog open and the changes are not
                // yet saved.
                Ui.Get<TextBox>(settings, "textBox_parent").Text = "parent at home";
                Ui.Get<ComboBox>(settings, "m_report_period").Text = "Month";
                dlg.CancelButton.PerformClick();
                Assert.True(dlg.Visible);
                Ui.Get<TextBox>(settings, "textBox_parent").Text = "parent@example.org";
                dlg.CancelButton.PerformClick();
                Assert.False(dlg.Visible);
            });
            // A new GlobalVars reloads the users document from disk, as a restart would.
            XmlElement user = new GlobalVars().userList[0];
            Assert.Equal("parent@example.org", user.GetAttribute("report_school_parent"));
            Assert.Equal("Month", user.GetAttribute("report_period"));
            Assert.Equal("", user.GetAttribute("report_school_key"));
        }

        [Fact]
        public void ViewReportsListsShowsResendsAndDeletesWhatTheMakersSaved()
        {
            MainForm form = LoggedIn();
            Ui.Open<DlgReportMake>(form, "&Reports", "Make &Activity Report...", dlg =>
            {
                // Made with the dialog's defaults and saved; this is the activity report the
                // viewer shows below.
                Ui.Call(dlg.InfoAreaControl, "linkLabel_make_LinkClicked");
                Ui.Call(dlg.InfoAreaControl, "linkLabel_save_LinkClicked");
            });
            Ui.Open<DlgReportMakeAnalysis>(form, "&Reports", "Make A&nalysis Report...", dlg =>
            {
                Ui.Get<ComboBox>(dlg.InfoAreaControl, "m_style").Text = "Failed Words (Top 100)";
                Ui.Call(dlg.InfoAreaControl, "linkLabel_make_LinkClicked");
                // This analysis report is sent before it is saved, so its file carries one send
                // record.
                Ui.CatchMail(() => Ui.Call(dlg.InfoAreaControl, "linkLabel_send_LinkClicked"));
                Ui.Call(dlg.InfoAreaControl, "linkLabel_save_LinkClicked");
                // A report made next in the same dialog starts with no send records.
                Ui.Get<ComboBox>(dlg.InfoAreaControl, "m_style").Text = "Skipped Words (Top 100)";
                Ui.Call(dlg.InfoAreaControl, "linkLabel_make_LinkClicked");
                Ui.Call(dlg.InfoAreaControl, "linkLabel_save_LinkClicked");
            });
            Ui.Open<DlgHost>(form, "&Reports", "&View Reports...", dlg =>
            {
                ReportViewPanel view = (ReportViewPanel)dlg.InfoAreaControl;
                ComboBox category = Ui.Get<ComboBox>(view, "comboBox_category");
                Assert.Equal(new[] { "Activity Manual", "Analysis Manual" }, category.Items.Cast<object>().Select(i => i.ToString()).OrderBy(s => s));
                // The analysis report, sent and then saved, keeps its send record; the next has none.
                category.SelectedItem = category.Items.Cast<object>().First(i => i.ToString() == "Analysis Manual");
                // Each of the two files is selected in turn. Sorting the counts makes the 0 and 1
                // check hold in either file order.
                Assert.Equal(new[] { 0, 1 }, Enumerable.Range(0, 2).Select(i => { view.m_report_files.ClearSelected(); view.m_report_files.SelectedIndex = i; return view.m_sendList.Items.Count; }).OrderBy(n => n));
                category.SelectedItem = category.Items.Cast<object>().First(i => i.ToString() == "Activity Manual");
                // Three days with activity, the three past days, since today is excluded.
                Assert.Contains("Days with activity: 3", Ui.Get<string>(view, "reportContent"));

                string mail = Ui.CatchMail(() => Ui.Call(view, "linkLabel_send_LinkClicked"));
                Assert.Contains("Content-Type: text/html", mail);
                // Resending from the viewer adds exactly one record to the list.
                Assert.Single(view.m_sendList.Items);

                Ui.Call(view, "linkLabel_delete_LinkClicked");
                // Delete removes the shown report's file and its list entry.
                Assert.Empty(Directory.GetFiles(ReportFolder(), "*_activity_manual.ann"));
                Assert.Empty(view.m_report_files.Items);
                // With no report shown, Send mails nothing and writes no report back.
                Ui.Call(view, "linkLabel_send_LinkClicked");
                Assert.Contains("View Reports: There is no report selected to send.", DlgMsg.Shown);
                Assert.Empty(Directory.GetFiles(ReportFolder(), "*_activity_manual.ann"));
            });
            // Deleting the activity report leaves both analysis reports in place.
            Assert.Equal(2, Directory.GetFiles(ReportFolder(), "*_analysis_manual.ann").Length);
        }
    }
}
