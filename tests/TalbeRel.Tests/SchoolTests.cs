using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    /// <summary>
    /// Opens a dialog through MainForm's menu and works it while its modal loop runs: the
    /// action gets the dialog when it shows; the dialog is hidden afterwards if still shown.
    /// </summary>
    internal static class Ui
    {
        public static void Open<T>(MainForm form, string menu, string item, Action<T> act) where T : Form
        {
            Exception failure = null;
            bool seen = false;
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is T) || !f.Visible || seen)
                        continue;
                    seen = true;
                    try { act((T)f); }
                    catch (Exception e) { failure = e; }
                    if (f.Visible)
                        f.Hide();
                    return;
                }
            };
            Application.Idle += idle;
            foreach (ToolStripMenuItem m in form.MainMenuStrip.Items)
                foreach (ToolStripItem i in m.DropDownItems)
                    if (m.Text == menu && i.Text == item)
                        i.PerformClick();
            Application.Idle -= idle;
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(seen, item + " showed no " + typeof(T).Name);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs a private event handler of a panel, as its link or button would.
        /// </summary>
        public static void Call(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, null });
        }

        public static void Click(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text && c.Visible)
                    ((Button)c).PerformClick();
                else
                    Click(c, text);
            }
        }
    }

    public class SchoolTests
    {
        [Fact]
        public void TutorAndStudentAreSavedAndTheStatusPageIsDownloaded()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            string site = Path.Combine(Path.GetTempPath(), "talberel-site-" + Guid.NewGuid().ToString("N"));
            string name = InternetOps.GetStudyStatusFileName("ann@school.example", "bob@home.example");
            Directory.CreateDirectory(Path.Combine(site, "userdata/exbi/" + name.Substring(0, 1)));
            File.WriteAllText(Path.Combine(site, "userdata/exbi/" + name.Substring(0, 1) + "/" + name + ".htm"), "<p>Bob studied</p>");
            Utilities.defaultUrl = new Uri(site).AbsoluteUri;

            Ui.Open<DlgStudentStatus>(form, "&Tools", "My Students...", dlg =>
            {
                StudentStatusPanel panel = (StudentStatusPanel)dlg.InfoAreaControl;
                // No tutor yet: the panel opens in add mode.
                Ui.Get<TextBox>(panel, "textBox_tutorName").Text = "Ann";
                Ui.Get<TextBox>(panel, "textBox_tutorEmail").Text = "ann@school.example";
                Ui.Call(panel, "linkLabel_tutorSave_LinkClicked");
                Ui.Call(panel, "linkLabel_studentAdd_LinkClicked");
                Ui.Get<TextBox>(panel, "textBox_studentName").Text = "Bob";
                Ui.Get<TextBox>(panel, "textBox_studentEmail").Text = "bob@home.example";
                Ui.Get<ComboBox>(panel, "comboBox_course").SelectedItem = "IELTS 3600 Words";
                Ui.Call(panel, "linkLabel_studentSave_LinkClicked");
                Ui.Call(panel, "m_studentList_DoubleClick");
                Ui.Click(dlg, "Close");
            });

            Assert.Empty(DlgMsg.Shown);
            Assert.Equal("<p>Bob studied</p>", File.ReadAllText(Utilities.defaultWorkPath + "\\downloadFile.htm"));
            XmlDocument school = Utilities.ReadFromXML(new XmlDocument(), Utilities.defaultWorkPath, "myschool", "<tutors />");
            XmlElement student = (XmlElement)school.SelectSingleNode("/tutors/tutor[@name='Ann' and @email='ann@school.example']/student");
            Assert.Equal("Bob", student.GetAttribute("name"));
            Assert.Equal("exbi", student.GetAttribute("course"));

            // Opened again, the tutor and the student are read back from the file.
            Ui.Open<DlgStudentStatus>(form, "&Tools", "My Students...", dlg =>
            {
                StudentStatusPanel panel = (StudentStatusPanel)dlg.InfoAreaControl;
                Assert.Equal("Ann", Ui.Get<TextBox>(panel, "textBox_tutorName").Text);
                Assert.Equal("Bob", panel.m_studentList.Items[0].ToString());
                Assert.Equal("IELTS 3600 Words", Ui.Get<ComboBox>(panel, "comboBox_course").Text);
            });
        }

        [Fact]
        public void QuickSendRefusesAnInvalidSenderAndStaysOpen()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            Ui.Open<DlgQuickSend>(form, "&Tools", "Quick Send...", dlg =>
            {
                QuickSendPanel panel = (QuickSendPanel)dlg.InfoAreaControl;
                Ui.Get<ComboBox>(panel, "comboBox_purpose").SelectedIndex = 7;
                Ui.Get<TextBox>(panel, "textBox_context").Text = "Hello";
                Ui.Get<TextBox>(panel, "textBox_sender").Text = "not an address";
                Ui.Click(dlg, "Send");
                Assert.True(dlg.Visible);
                Assert.Equal(System.Drawing.Color.Orange, Ui.Get<TextBox>(panel, "textBox_sender").BackColor);
            });
            Assert.Empty(DlgMsg.Shown);
        }
    }
}
