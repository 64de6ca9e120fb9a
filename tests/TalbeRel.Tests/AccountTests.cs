using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class AccountTests
    {
        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Answers the modal dialogs MainForm opens: fills the account form and presses Create,
        /// then logs in with the new password.
        /// </summary>
        private static Timer AnswerDialogs(string user)
        {
            Timer timer = new Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (ticks++ > 50)
                        f.Hide();
                    else if (f is DlgHost)
                    {
                        Find(f, "textBox_userName").Text = user;
                        Find(f, "textBox_password").Text = "secret1";
                        Find(f, "textBox_password2").Text = "secret1";
                        Find(f, "m_registerEmailUser").Text = user + "@example.org";
                        ((UserPanel)Find(f, "UserPanel")).SubmitUser();
                    }
                    else if (f is DlgLogin)
                    {
                        Find(f, "textBox_password").Text = "secret1";
                        ((DlgLogin)f).Login();
                        timer.Stop();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Starts the main window as Program does and answers its dialogs until logged in.
        /// </summary>
        private static MainForm Start(string newUser)
        {
            MainForm form = new MainForm();
            Timer timer = AnswerDialogs(newUser);
            form.Show();
            for (int i = 0; i < 100 && !Utilities.inLogin; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            timer.Stop();
            return form;
        }

        [Fact]
        public void FirstStartCreatesTheCourseAccountAndLogsIntoIt()
        {
            TestEnv.NewDataFolder();
            MainForm form = Start("student1");

            XmlElement user = (XmlElement)Utilities.ReadFromXML(new XmlDocument(), Utilities.defaultDataPath, "anneconfig", "<users />")
                .SelectSingleNode("/users/user[@user_id='student1']");
            Assert.Equal("exbs", user.GetAttribute("course_id"));
            Assert.Equal("-|-|-", user.GetAttribute("register_levels"));
            Assert.NotNull(user.SelectSingleNode("backup_folder[@auto]/option[@selected='1']"));
            Assert.StartsWith("[4]", user.SelectSingleNode("review_interval_pattern/option[@selected='1']").InnerText);
            Assert.True(Utilities.inLogin);
            Assert.Equal("student1", Utilities.userName);
            Assert.Equal("exbs", Utilities.courseId);
            Assert.Equal("SAT 3600 Words", Utilities.contentName);
            Assert.Equal("12", Utilities.contentNumberPerTest);
            Assert.Equal("student1@example.org", Utilities.registerEmailUser);
            Assert.Equal(40, Utilities.contentWord);   // the level-1 words of dictionary2
            Assert.Equal(0, Utilities.contentLearnedWord);
            Assert.True(File.Exists((Utilities.defaultDataPath + "\\student1_exbs\\dictionary2.ann").Replace('\\', '/')));
            Assert.Equal("Hi, student1 !", Find(form, "m_hi").Text);
            form.Close();
        }

        [Fact]
        public void AccountCreatedWhileLoggedInKeepsTheCurrentEntryInTheUsersDocument()
        {
            MainForm form = TestEnv.LoggedInMainForm(0);
            Timer timer = AnswerDialogs("student2");
            form.ShowCreateAccount();
            timer.Stop();
            Assert.Equal(2, form.gVars.userList.Count);
            Assert.Same(form.gVars.paraDoc, form.gVars.curUsrNode.OwnerDocument);   // the document that is saved
            Assert.Equal("tester1", form.gVars.curUsrNode.GetAttribute("user_id"));
        }

        [Fact]
        public void WelcomePageChartsTheWordsByMark()
        {
            TestEnv.NewDataFolder();
            TestEnv.WriteAccount(10, null);
            MainForm form = Start(null);
            Control welcome = Find(form, "WelcomePanel");
            Assert.Equal("With 1 Mark : 10", Find(welcome, "m_activity_mark1_label").Text);
            ZedGraph.CurveList pie = welcome.Controls.OfType<ZedGraph.ZedGraphControl>().Single().GraphPane.CurveList;
            Assert.Equal(30, ((ZedGraph.PieItem)pie["New"]).Value);
            Assert.Equal(10, ((ZedGraph.PieItem)pie["Mark 1"]).Value);
            form.Close();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            TestEnv.NewDataFolder();
            TestEnv.WriteAccount(0, null);
            MainForm form = new MainForm();
            form.gVars.userList[0].SetAttribute("password", "right1");
            DlgLogin dlg = new DlgLogin(form);
            dlg.Show();
            Find(dlg, "textBox_password").Text = "wrong1";
            Assert.False(((LoginPanel)dlg.InfoAreaControl).Login());
            Assert.Equal("Password is not right, please try again.", Find(dlg, "label_passwordTip").Text);
            Assert.False(Utilities.inLogin);
            dlg.Close();
        }

        [Fact]
        public void ActivationRefusesCodesAndUnverifiedMembership()
        {
            TestEnv.NewDataFolder();
            DlgActivationCode dlg = new DlgActivationCode();
            dlg.Show();
            Find(dlg, "textBox_code").Text = "H1234567890";
            ((Button)Find(dlg, "button_verify")).PerformClick();
            Assert.Equal("Activation code is wrong, please try again.", Find(dlg, "label_info").Text);

            // The membership download goes to a closed local port as its proxy, so it fails
            // without reaching the membership host.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                Find(dlg, "textBox_email").Text = "a@example.org";
                Find(dlg, "textBox_accesscode").Text = "12345";
                ((Button)Find(dlg, "button_verify")).PerformClick();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.Equal("Your membership cannot be verified, please check input and ensure Internet is ready.", Find(dlg, "label_info").Text);
            Assert.False(Utilities.registerVerify);
            dlg.Close();
        }
    }
}
