/*
 * Checks the course update dialog, the localized-explanations tab and the words-in-course dialog
 * against a locally served course folder. UpdateCourse presses the update dialog's download link
 * and, when asked, its apply link. LocalizedExplanationTab finds the tab page the form builds
 * last. Each test starts from TestEnv's logged-in form and downloads the course before using it.
 * Results are read from the form's dictionary table, or from disk by logging in again through
 * TestEnv.LogIn.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class CourseTests
    {
        /// <summary>
        /// The update dialog as the File menu builds it (or dlg), after the course was downloaded
        /// from url and (apply) applied.
        /// </summary>
        private static CompanyDefault UpdateCourse(MainForm form, string url, bool apply, CompanyDefault dlg = null)
        {
            Utilities.defaultUrl = url;
            // Reset before every update, so a second call with another url, as in the dead-server
            // test, starts from the same state as the first.
            Utilities.channelDoc = null;
            // A caller that already has the dialog open from the File menu passes it in; otherwise
            // the form builds one.
            dlg = dlg ?? (CompanyDefault)Ui.Call(form, "CourseUpdateDialog");
            // Downloading alone loads the course into the dialog. The words-in-course test relies
            // on skipping apply, so it can read the course file without changing the dictionary.
            Ui.Call(dlg.InfoAreaControl, "linkLabel_downloadcore_LinkClicked");
            if (apply)
                Ui.Call(dlg.InfoAreaControl, "linkLabel_updatecore_LinkClicked");
            return dlg;
        }

        private static LocalizedExplanation LocalizedExplanationTab(MainForm form)
        {
            // Uses the first TabControl among the form's direct children and the first control on
            // its last page; returns null when the form has no TabControl.
            foreach (Control c in form.Controls)
            {
                if (c is TabControl)
                    return (LocalizedExplanation)((TabControl)c).TabPages[((TabControl)c).TabPages.Count - 1].Controls[0];
            }
            return null;
        }

        [Fact]
        public void CourseUpdateAppliesTheNewerCourseWithinTheLevelKeysAndKeepsTheProfile()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            // Removal needs a delegate equal to the attached one, with the same target form and
            // method; CreateDelegate builds it from the method name.
            form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Shown");   // logged in already
            form.Show();
            string url = Ui.Serve(Ui.RepoPath("stubs/webserver/www"));
            Ui.Open<CompanyDefault>(form, "&File", "&Update Course Account...", dlg =>
            {
                UpdateCourse(form, url, true, dlg);
                // The course file's level codes, on the words added and then on those Replace All updates.
                Assert.Equal(46, form.GetMainDic().Select("Antonym = 'S1'").Length);
                // Remove Legacy keeps a word the user edited (code S1|M) that the course still has, with the user's text.
                form.GetMainDic().Select("Word = 'pragmatic'")[0]["Antonym"] = "S1|M";
                Ui.Find<RadioButton>(dlg, "m_merge").Checked = true;
                Ui.Call(dlg.InfoAreaControl, "linkLabel_updatecore_LinkClicked");
                Assert.Single(form.GetMainDic().Select("Word = 'pragmatic' AND Antonym = 'S1|M'"));
                Ui.Find<RadioButton>(dlg, "m_replace").Checked = true;
                Ui.Call(dlg.InfoAreaControl, "linkLabel_updatecore_LinkClicked");
                Assert.Equal(46, form.GetMainDic().Select("Antonym = 'S1'").Length);
                // This name must reach the user entry when OK closes the dialog, which the new
                // login below checks.
                Ui.Find<TextBox>(dlg, "m_registerName").Text = "Tess Tester";
                Ui.Call(dlg, "OKButton_Click", null, EventArgs.Empty);
                Assert.False(dlg.Visible);
            });
            Control welcome = Ui.Tab<WelcomePanel>(form, "Welcome");
            Assert.Contains("2024.30", Ui.Find<TextBox>(welcome, "m_dict_value").Text);
            // 86 is the account's earlier words plus the 46 added, the same total that the
            // reopened dictionary is checked against below.
            Assert.Equal("Total Word Number : 86", Ui.Find<Label>(welcome, "m_activity_totalWordNumber_label").Text);
            form.Close();

            // No message box was raised during the whole update.
            Assert.Empty(DlgMsg.Shown);
            // A fresh login reads everything from disk, so the checks below show the update was
            // saved and not only held in memory.
            MainForm again = TestEnv.LogIn();
            DataTable dic = again.GetMainDic();
            Assert.Equal(TestEnv.WordCount + 46, dic.Rows.Count);   // the basic-level words of 2024.30
            Assert.Single(dic.Select("Word = 'eloquent'"));
            Assert.Empty(dic.Select("Word = 'gregarious'"));        // level 2 needs its key
            Assert.Equal("Tess Tester", again.gVars.curUsrNode.GetAttribute("register_name"));
            Assert.Equal("2024.30", again.gVars.curUsrNode.GetAttribute("content_version"));
            // Counts per level: 46 + 21 + 12 = 79, the number of course-file words listed by the
            // other tests.
            Assert.Equal("46|21|12", again.gVars.curUsrNode.GetAttribute("content_total_number"));
        }

        [Fact]
        public void LocalizedExplanationsTabDownloadsTheDefaultFileAndAppliesItToTheWords()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            UpdateCourse(form, Ui.Serve(Ui.RepoPath("stubs/webserver/www")), true);
            // The tab is rebuilt as the form does after the update dialog, so it knows the newly
            // applied course.
            Ui.Call(form, "RebuildLocalizedExplanationTab");   // as after the update dialog
            LocalizedExplanation le = LocalizedExplanationTab(form);
            Ui.Find<ComboBox>(le, "comboBox_language").Text = "Spanish";
            Ui.Call(le, "linkLabel_loadDefault_LinkClicked");
            // The rows come in from the download's worker thread.
            Ui.WaitFor(() => le.m_grid.Rows.Count >= 79, 10000);

            Assert.Equal(79, le.m_grid.Rows.Count);   // the course file's words
            DataGridViewRow row = le.m_grid.Rows.Cast<DataGridViewRow>().First(r => "eloquent".Equals(r.Cells["Word"].Value));
            Assert.Equal("fluent and persuasive in speech", row.Cells["Explanation"].Value);
            Assert.Equal("elocuente", row.Cells["Explanation2"].Value);

            // Apply writes Explanation2 into the account's dictionary on disk, which the new login
            // below reads back.
            Ui.Call(Ui.Find<LinkLabel>(le, "linkLabel_apply"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            DataRow word = TestEnv.LogIn().GetMainDic().Select("Word = 'eloquent'")[0];
            Assert.Equal("elocuente", word["Explanation2"]);
        }

        [Fact]
        public void WordsInCourseListsTheCourseFileByLevel()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            // Downloaded but not applied, so the dialog lists the course file rather than the
            // account's dictionary.
            UpdateCourse(form, Ui.Serve(Ui.RepoPath("stubs/webserver/www")), false);
            DlgWordsInCourse dlg = new DlgWordsInCourse(form);
            dlg.InitialzeGld();
            dlg.Show();
            Control panel = dlg.InfoAreaControl;
            Ui.Call(panel, "linkLabel_refresh_LinkClicked");
            Assert.Equal(79, Ui.Find<DataGridView>(panel, "dataGridView").Rows.Count);

            Ui.Find<CheckBox>(panel, "checkBox_level2").Checked = false;
            Ui.Call(panel, "linkLabel_refresh_LinkClicked");
            // Without level 2, that level's 21 words drop out: 79 - 21 = 58.
            Assert.Equal(58, Ui.Find<DataGridView>(panel, "dataGridView").Rows.Count);
            Assert.Contains("In total 58 words", Ui.Find<TextBox>(panel, "textBox_abstract").Text);
            dlg.Close();
        }

        [Fact]
        public void AServerThatAnswersNothingGivesTheMessageAndNoStaleFile()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            UpdateCourse(form, Ui.Serve(Ui.RepoPath("stubs/webserver/www")), false);
            // A loopback port the test expects nothing to answer on, so the version download
            // fails.
            string deadUrl = "http://127.0.0.1:" + Ui.FreePort();
            UpdateCourse(form, deadUrl, false);
            Assert.Contains("Update Course Account: Failed to get available version number. \r\nPlease ensure your Internet works and "
                + deadUrl + " is accessible.", DlgMsg.Shown);

            // An explanation file downloaded before must not stand in for the failed download.
            string earlier = Utilities.GetDataPath().Replace('\\', '/') + "/tempDownload.dat";
            // Puts the Spanish file where a download would land, as if left over from an earlier
            // run.
            File.Copy(Ui.RepoPath("stubs/webserver/www/bizdata/exbs/es.xml"), earlier);
            Ui.Call(form, "RebuildLocalizedExplanationTab");
            LocalizedExplanation le = LocalizedExplanationTab(form);
            Ui.Find<ComboBox>(le, "comboBox_language").Text = "Spanish";
            Ui.Call(le, "linkLabel_loadDefault_LinkClicked");
            // Waits up to two seconds for rows that should never come; the assertions after it
            // decide the outcome.
            Ui.WaitFor(() => le.m_grid.Rows.Count > 0, 2000);
            Assert.Equal(0, le.m_grid.Rows.Count);
            // The leftover file is removed rather than read as the result of the failed download.
            Assert.False(File.Exists(earlier));
        }
    }
}
