using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalbeRel.Tests
{
    /// <summary>
    /// A fresh data folder per test, the shared dialogs in silent mode, and a course account
    /// ("tester1", course "exbs", no password) with WordCount words, some of them learned.
    /// </summary>
    public static class TestEnv
    {
        public const int WordCount = 40;

        public static string NewDataFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "talberel-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Utilities.defaultPath = root;
            Utilities.defaultWorkPath = root + "\\work";
            Utilities.defaultDataPath = Utilities.defaultWorkPath + "\\" + Utilities.dataSub;
            Utilities.defaultReportPath = root + "\\report";
            Utilities.defaultBackupPath = root + "\\backup";
            Directory.CreateDirectory(Utilities.defaultDataPath.Replace('\\', '/'));
            Utilities.userName = "";
            Utilities.courseId = "";
            Utilities.inLogin = false;
            Utilities.inTR = false;
            Utilities.registerVerify = false;
            Utilities.workDate = new WorkDate();
            // The servers of App.config (the stand-ins), never the hosts Utilities names.
            Utilities.defaultUrl = "http://127.0.0.1:8765";
            Utilities.defaultReportSMTP = "127.0.0.1";
            InternetOps.smtpPort = 2525;
            DlgMsg.Silent = true;
            DlgMsg.Shown.Clear();
            DlgAsk.Answer = new[] { "ok", "" };
            Program.CreateSharedDialogs();
            return root;
        }

        /// <summary>
        /// Writes the users document, the dictionary and, when given, the activity document of
        /// the test account, as the program stores them.
        /// </summary>
        public static void WriteAccount(int learned, XmlDocument activity)
        {
            XmlDocument users = new XmlDocument();
            users.LoadXml("<users />");
            XmlElement user = users.CreateElement("user");
            user.SetAttribute("user_id", "tester1");
            user.SetAttribute("password", "");
            user.SetAttribute("course_id", "exbs");
            user.SetAttribute("content_name", "SAT 3600 Words");
            user.SetAttribute("content_number_per_test", "12");
            user.SetAttribute("new_word_per_day", "12");
            user.SetAttribute("register_email_user", "tester1@example.org");
            user.SetAttribute("selected", "1");
            users.DocumentElement.AppendChild(user);
            new GlobalVars().MakeDefaultUser(user);
            Utilities.SaveXML(users, Utilities.defaultDataPath, "anneconfig");

            XmlDocument dic = new XmlDocument();
            dic.LoadXml("<items content_name=\"SAT 3600 Words\" content_code=\"exbs\" content_number_per_test=\"12\" />");
            for (int i = 0; i < WordCount; i++)
            {
                XmlElement item = dic.CreateElement("item");
                item.SetAttribute("Word", "word" + i.ToString("00"));
                item.SetAttribute("Explanation", "meaning of word " + i);
                item.SetAttribute("Example", "An example with word" + i.ToString("00") + " in it.");
                item.SetAttribute("guid", Guid.NewGuid().ToString("b"));
                item.SetAttribute("TryTimes", i < learned ? "1" : "0");
                item.SetAttribute("TryMark", i < learned ? "1" : "0");
                item.SetAttribute("LastTryDate", DateTime.Now.AddDays(-3).ToString("yyyyMMdd_HHmmss"));
                item.SetAttribute("Type", "n.");
                dic.DocumentElement.AppendChild(item);
            }
            string userPath = Utilities.defaultDataPath + "\\tester1_exbs";
            Utilities.SaveXML(dic, userPath, "dictionary");
            if (activity != null)
                Utilities.SaveXML(activity, userPath, "activity");
        }

        /// <summary>
        /// A main window as Program starts it, logged into the test account through the login
        /// dialog.
        /// </summary>
        public static MainForm LoggedInMainForm(int learned = 10, XmlDocument activity = null)
        {
            NewDataFolder();
            WriteAccount(learned, activity);
            return LogIn();
        }

        /// <summary>
        /// A new main window logged in through the login dialog, as after a restart.
        /// </summary>
        public static MainForm LogIn()
        {
            MainForm form = new MainForm();
            DlgLogin dlg = new DlgLogin(form);
            dlg.appendOKJob = new AppendOKJob(form.LoadUserData);
            dlg.Show();
            dlg.Login();
            dlg.Close();
            return form;
        }
    }
}
