using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    /// <summary>
    /// Private members the program's menus and links reach, the repository's data, and a web
    /// server on 127.0.0.1 over a folder.
    /// </summary>
    public static class Reach
    {
        public static object Call(object target, string method, params object[] args)
        {
            Type type = target.GetType();
            while (type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args.Length == 0 ? null : args);
        }

        /// <summary>
        /// A LinkLabel's handler, called as a click calls it.
        /// </summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, null);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static string RepoPath(string relative)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, relative);
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static string Serve(string folder)
        {
            string url = "http://127.0.0.1:" + FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            Thread server = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c = listener.GetContext();
                    string file = Path.Combine(folder, c.Request.Url.AbsolutePath.TrimStart('/'));
                    if (File.Exists(file))
                    {
                        byte[] data = File.ReadAllBytes(file);
                        c.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                        c.Response.StatusCode = 404;
                    c.Response.Close();
                }
            });
            server.IsBackground = true;
            server.Start();
            return url;
        }

        public static void WaitFor(Func<bool> done, int ms)
        {
            for (int i = 0; i < ms / 50 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }

    public class CourseTests
    {
        /// <summary>
        /// The update dialog as the File menu builds it, after the course was downloaded from
        /// url and (apply) applied.
        /// </summary>
        private static CompanyDefault UpdateCourse(MainForm form, string url, bool apply)
        {
            Utilities.defaultUrl = url;
            Utilities.channelDoc = null;
            CompanyDefault dlg = (CompanyDefault)Reach.Call(form, "CourseUpdateDialog");
            Reach.Click(dlg.InfoAreaControl, "linkLabel_downloadcore_LinkClicked");
            if (apply)
                Reach.Click(dlg.InfoAreaControl, "linkLabel_updatecore_LinkClicked");
            return dlg;
        }

        private static MainForm LogInAgain()
        {
            MainForm form = new MainForm();
            DlgLogin dlg = new DlgLogin(form);
            dlg.appendOKJob = new AppendOKJob(form.LoadUserData);
            dlg.Show();
            dlg.Login();
            dlg.Close();
            return form;
        }

        private static LocalizedExplanation LocalizedExplanationTab(MainForm form)
        {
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
            CompanyDefault dlg = UpdateCourse(form, Reach.Serve(Reach.RepoPath("stubs/webserver/www")), true);
            Reach.Find<TextBox>(dlg, "m_registerName").Text = "Tess Tester";
            Reach.Call(dlg, "OKButton_Click", null, EventArgs.Empty);
            form.SaveUserData();    // as the menu item does when the dialog closes

            Assert.Empty(DlgMsg.Shown);
            Assert.False(dlg.Visible);
            MainForm again = LogInAgain();
            DataTable dic = again.GetMainDic();
            Assert.Equal(TestEnv.WordCount + 6, dic.Rows.Count);   // the six basic-level words of 2024.30
            Assert.Single(dic.Select("Word = 'eloquent'"));
            Assert.Empty(dic.Select("Word = 'gregarious'"));        // level 2 needs its key
            Assert.Equal("Tess Tester", again.gVars.curUsrNode.GetAttribute("register_name"));
            Assert.Equal("2024.30", again.gVars.curUsrNode.GetAttribute("content_version"));
        }

        [Fact]
        public void LocalizedExplanationsTabDownloadsTheDefaultFileAndAppliesItToTheWords()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            UpdateCourse(form, Reach.Serve(Reach.RepoPath("stubs/webserver/www")), true);
            Reach.Call(form, "RebuildLocalizedExplanationTab");   // as after the update dialog
            LocalizedExplanation le = LocalizedExplanationTab(form);
            Reach.Find<ComboBox>(le, "comboBox_language").Text = "Spanish";
            Reach.Click(le, "linkLabel_loadDefault_LinkClicked");
            Reach.WaitFor(() => le.m_grid.Rows.Count > 0, 10000);

            Assert.Equal(8, le.m_grid.Rows.Count);   // the course file's words
            DataGridViewRow row = le.m_grid.Rows[4];
            Assert.Equal("eloquent", row.Cells["Word"].Value);
            Assert.Equal("fluent and persuasive in speaking", row.Cells["Explanation"].Value);
            Assert.Equal("elocuente", row.Cells["Explanation2"].Value);

            Reach.Call(Reach.Find<LinkLabel>(le, "linkLabel_apply"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            DataRow word = LogInAgain().GetMainDic().Select("Word = 'eloquent'")[0];
            Assert.Equal("elocuente", word["Explanation2"]);
        }

        [Fact]
        public void WordsInCourseListsTheCourseFileByLevel()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            UpdateCourse(form, Reach.Serve(Reach.RepoPath("stubs/webserver/www")), false);
            DlgWordsInCourse dlg = new DlgWordsInCourse(form);
            dlg.InitialzeGld();
            dlg.Show();
            Control panel = dlg.InfoAreaControl;
            Reach.Click(panel, "linkLabel_refresh_LinkClicked");
            Assert.Equal(8, Reach.Find<DataGridView>(panel, "dataGridView").Rows.Count);

            Reach.Find<CheckBox>(panel, "checkBox_level2").Checked = false;
            Reach.Click(panel, "linkLabel_refresh_LinkClicked");
            Assert.Equal(6, Reach.Find<DataGridView>(panel, "dataGridView").Rows.Count);
            Assert.Contains("In total 6 words", Reach.Find<TextBox>(panel, "textBox_abstract").Text);
            dlg.Close();
        }

        [Fact]
        public void AServerThatAnswersNothingGivesTheMessageAndNoStaleFile()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            UpdateCourse(form, Reach.Serve(Reach.RepoPath("stubs/webserver/www")), false);
            string deadUrl = "http://127.0.0.1:" + Reach.FreePort();
            UpdateCourse(form, deadUrl, false);
            Assert.Contains("Update Course Account: Failed to get available version number. \r\nPlease ensure your Internet works and "
                + deadUrl + " is accessible.", DlgMsg.Shown);

            // An explanation file downloaded before must not stand in for the failed download.
            string earlier = Utilities.GetDataPath().Replace('\\', '/') + "/tempDownload.dat";
            File.Copy(Reach.RepoPath("stubs/webserver/www/bizdata/exbs/es.xml"), earlier);
            Reach.Call(form, "RebuildLocalizedExplanationTab");
            LocalizedExplanation le = LocalizedExplanationTab(form);
            Reach.Find<ComboBox>(le, "comboBox_language").Text = "Spanish";
            Reach.Click(le, "linkLabel_loadDefault_LinkClicked");
            Reach.WaitFor(() => le.m_grid.Rows.Count > 0, 2000);
            Assert.Equal(0, le.m_grid.Rows.Count);
            Assert.False(File.Exists(earlier));
        }
    }
}
