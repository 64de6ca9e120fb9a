/*
 * Drives the real forms through their named controls to check account creation, login and
 * activation. Each test starts from an empty data folder or from TestEnv's logged-in form. It then
 * reads results back from the saved users document, the static Utilities session fields and
 * control texts. Start and Create together replay a first program start: the account form is
 * answered inside the main window's showing, then the login dialog. Utilities holds session state
 * in statics, so each test builds its own folder or account before asserting.
 */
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
        /// <summary>
        /// Starts the main window as Program does and answers its dialogs until logged in: with
        /// newUser, the account form first.
        /// </summary>
        private static MainForm Start(string newUser)
        {
            MainForm form = new MainForm();
            // Without newUser, showing the form is the only step before the login dialog is
            // answered. With newUser, the show is wrapped so the account dialog is filled by
            // Create first, giving the order: account form, then login.
            Action show = form.Show;
            if (newUser != null)
                show = () => Ui.Run<DlgHost>(form.Show, f => Create(f, newUser));
            Ui.Run<DlgLogin>(show, f =>
            {
                // The same password that Create gives a new account, so the login that follows
                // account creation succeeds.
                Ui.Find<Control>(f, "textBox_password").Text = "secret1";
                f.Login();
            });
            return form;
        }

        /// <summary>
        /// Fills the account form and presses Create.
        /// </summary>
        private static void Create(DlgHost f, string user)
        {
            // Both password boxes get the same text, and the e-mail is derived from the user name
            // so that later checks can predict it.
            Ui.Find<Control>(f, "textBox_userName").Text = user;
            Ui.Find<Control>(f, "textBox_password").Text = "secret1";
            Ui.Find<Control>(f, "textBox_password2").Text = "secret1";
            Ui.Find<Control>(f, "m_registerEmailUser").Text = user + "@example.org";
            Ui.Find<UserPanel>(f, "UserPanel").SubmitUser();
        }

        [Fact]
        public void FirstStartCreatesTheCourseAccountAndLogsIntoIt()
        {
            TestEnv.NewDataFolder();
            MainForm form = Start("student1");

            // The default is an empty users element, so a missing file or entry gives null here
            // and the next assertion throws.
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
            // The program joins the path with backslashes; turning them into '/' makes it resolve
            // where '/' is the separator.
            Assert.True(File.Exists((Utilities.defaultDataPath + "\\student1_exbs\\dictionary2.ann").Replace('\\', '/')));
            Assert.Equal("Hi, student1 !", Ui.Find<Control>(form, "m_hi").Text);
            form.Close();
        }

        [Fact]
        public void AccountCreatedWhileLoggedInKeepsTheCurrentEntryInTheUsersDocument()
        {
            MainForm form = TestEnv.LoggedInMainForm(0);
            // The course files, including the Spanish explanations file, come from this served
            // folder.
            Utilities.defaultUrl = Ui.Serve(Ui.RepoPath("stubs/webserver/www"));
            // An account created while tester1 is logged in must add a second users entry without
            // changing the current session.
            Ui.Run<DlgHost>(form.ShowCreateAccount, f =>
            {
                ComboBox language = Ui.Find<ComboBox>(f, "comboBox_localLanguage");
                // The language is picked by exact item text, so a renamed item would give index -1
                // and the checkbox check would fail.
                language.SelectedIndex = language.FindStringExact("Spanish");
                CheckBox load = Ui.Find<CheckBox>(f, "checkBox_loadDefaultLocal");
                Assert.True(load.Enabled);   // the server has bizdata/exbs/es.xml
                load.Checked = true;
                // Chosen as a suffix of the current id, so the current entry must still resolve to
                // tester1 and not to the new account.
                Create(f, "ester1");   // the end of tester1
            });
            Assert.Equal(2, form.gVars.userList.Count);
            Assert.Same(form.gVars.paraDoc, form.gVars.curUsrNode.OwnerDocument);   // the document that is saved
            Assert.Equal("tester1", form.gVars.curUsrNode.GetAttribute("user_id"));
            // Rereads the new account's dictionary on every call, so the wait below sees what the
            // worker thread has written so far.
            Func<XmlElement> abate = () => (XmlElement)Utilities.ReadFromXML(new XmlDocument(), Utilities.defaultDataPath + "\\ester1_exbs", "dictionary", "<items />")
                .SelectSingleNode("/items/item[@Word='abate']");
            // The explanations are merged by the download's worker thread.
            Ui.WaitFor(() => abate()?.GetAttribute("explanation2") == "disminuir", 10000);
            // Once explanation2 has arrived, the item's own English explanation from the course
            // must be unchanged.
            Assert.Equal("to become less strong", abate().GetAttribute("Explanation"));
            Assert.Equal("disminuir", abate().GetAttribute("explanation2"));
        }

        [Fact]
        public void WelcomePageChartsTheWordsByMark()
        {
            TestEnv.NewDataFolder();
            TestEnv.WriteAccount(10, null);
            // With no new user, only the login dialog is answered, using the account TestEnv
            // wrote.
            MainForm form = Start(null);
            Control welcome = Ui.Find<Control>(form, "WelcomePanel");
            // Ten words were written as learned, each with one mark, so the Mark 1 slice is 10 and
            // the other 30 words stay New.
            Assert.Equal("With 1 Mark : 10", Ui.Find<Control>(welcome, "m_activity_mark1_label").Text);
            ZedGraph.CurveList pie = welcome.Controls.OfType<ZedGraph.ZedGraphControl>().Single().GraphPane.CurveList;
            Assert.Equal(30, ((ZedGraph.PieItem)pie["New"]).Value);
            Assert.Equal(10, ((ZedGraph.PieItem)pie["Mark 1"]).Value);
            form.Close();
        }

        [Fact]
        public void LoginChecksThePasswordOfTheChosenAccount()
        {
            TestEnv.NewDataFolder();
            TestEnv.WriteAccount(0, null);
            MainForm form = new MainForm();
            // The account from WriteAccount gets a known password before the two clones below copy
            // its other attributes.
            form.gVars.userList[0].SetAttribute("password", "right1");
            XmlElement other = (XmlElement)form.gVars.userList[0].CloneNode(true);
            other.SetAttribute("user_id", "tester2");
            other.SetAttribute("password", "other2");
            other.SetAttribute("selected", "0");
            // Each clone is appended both to the document and to userList, so the dialog sees it
            // either way.
            form.gVars.userList.Add((XmlElement)form.gVars.paraDoc.DocumentElement.AppendChild(other));
            // Cloned from tester1 itself, so only content_name and selected differ from the
            // stored, selected entry.
            XmlElement otherCourse = (XmlElement)form.gVars.userList[0].CloneNode(true);
            otherCourse.SetAttribute("content_name", "Other Words");
            otherCourse.SetAttribute("selected", "0");
            form.gVars.userList.Add((XmlElement)form.gVars.paraDoc.DocumentElement.AppendChild(otherCourse));
            DlgLogin dlg = new DlgLogin(form);
            dlg.Show();
            // tester1's stored course, not the last one of tester1's entries
            Assert.Equal("SAT 3600 Words", Ui.Find<Control>(dlg, "label_courseName").Text);
            Ui.Find<ComboBox>(dlg, "m_userId").SelectedIndex = 1;   // tester2
            Ui.Find<Control>(dlg, "textBox_password").Text = "right1";   // tester1's
            // A password belonging to another account is refused, the tip text is set and the
            // session stays logged out.
            Assert.False(((LoginPanel)dlg.InfoAreaControl).Login());
            Assert.Equal("Password is not right, please try again.", Ui.Find<Control>(dlg, "label_passwordTip").Text);
            Assert.False(Utilities.inLogin);
            Ui.Find<Control>(dlg, "textBox_password").Text = "other2";
            // The second try on the same dialog succeeds and makes tester2's entry current.
            Assert.True(((LoginPanel)dlg.InfoAreaControl).Login());
            Assert.Equal("tester2", form.gVars.curUsrNode.GetAttribute("user_id"));
            dlg.Close();
        }

        [Fact]
        public void ActivationRefusesCodesAndUnverifiedMembership()
        {
            TestEnv.NewDataFolder();
            DlgActivationCode dlg = new DlgActivationCode();
            dlg.Show();
            // With e-mail and access code still empty, verify checks only this code and reports it
            // as wrong.
            Ui.Find<Control>(dlg, "textBox_code").Text = "H1234567890";
            Ui.Find<Button>(dlg, "button_verify").PerformClick();
            Assert.Equal("Activation code is wrong, please try again.", Ui.Find<Control>(dlg, "label_info").Text);

            // The membership download goes to a closed local port as its proxy, so it fails
            // without reaching the membership host.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Port 9 on the loopback address is expected to be closed, so any request through this
            // proxy fails at once.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                Ui.Find<Control>(dlg, "textBox_email").Text = "a@example.org";
                Ui.Find<Control>(dlg, "textBox_accesscode").Text = "12345";
                Ui.Find<Button>(dlg, "button_verify").PerformClick();
            }
            finally
            {
                // Restored in finally so that a click that throws does not leave later tests on
                // the closed proxy.
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.Equal("Your membership cannot be verified, please check input and ensure Internet is ready.", Ui.Find<Control>(dlg, "label_info").Text);
            // A failed membership check must not leave the program marked as verified.
            Assert.False(Utilities.registerVerify);
            dlg.Close();
        }
    }
}
