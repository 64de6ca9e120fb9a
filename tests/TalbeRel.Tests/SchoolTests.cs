/*
 * Works three dialogs of a logged-in main window through Ui.Open, running each check while the
 * dialog's modal loop is on. My Students saves a tutor and a student to the myschool file and
 * fetches the student's status page. Reminder prints the chosen words and passes them to the Study
 * tab. Quick Send mails a message or refuses a bad sender. Private handlers are called by name
 * through reflection, and results are read from DlgMsg.Shown, the work folder's files and the main
 * window.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class SchoolTests
    {
        [Fact]
        public void TutorAndStudentAreSavedAndTheStatusPageIsDownloaded()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            // A folder laid out like the web site: the status page goes under userdata/exbi, in a
            // subfolder named by the first character of the name InternetOps derives from the two
            // addresses; defaultUrl becomes the folder's file URI, so the download reads from
            // disk.
            string site = Path.Combine(Utilities.defaultPath, "site");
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
                // The tutor is saved before the student is added; the student then sits under the
                // tutor's node, as the XPath below reads it.
                Ui.Call(panel, "linkLabel_tutorSave_LinkClicked");
                Ui.Call(panel, "linkLabel_studentAdd_LinkClicked");
                Ui.Get<TextBox>(panel, "textBox_studentName").Text = "Bob";
                Ui.Get<TextBox>(panel, "textBox_studentEmail").Text = "bob@home.example";
                // The course is picked by its name; the file stores the code exbi, the folder the
                // status page was placed under.
                Ui.Get<ComboBox>(panel, "comboBox_course").SelectedItem = "IELTS 3600 Words";
                Ui.Call(panel, "linkLabel_studentSave_LinkClicked");
                // Double-clicking the student fetches the status page into downloadFile.htm in the
                // work folder.
                Ui.Call(panel, "m_studentList_DoubleClick");
                Ui.Click(dlg, "Close");
            });

            // Nothing reached DlgMsg during the whole dialog.
            Assert.Empty(DlgMsg.Shown);
            Assert.Equal("<p>Bob studied</p>", File.ReadAllText(Utilities.defaultWorkPath + "\\downloadFile.htm"));
            // Reads the saved myschool document back from the work folder.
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
        public void ChosenReminderWordsArePrintedAndGoToTheStudyTab()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            // Two words get an rc value, which puts them on the reminder list of two rows.
            form.GetMainDic().Rows[3]["rc"] = "1:2";
            form.GetMainDic().Rows[5]["rc"] = "1:1";
            // Shown, the window asks for a login first; the account is logged in already.
            Ui.Run<DlgLogin>(form.Show, dlg => { });
            Ui.Open<DlgReminder>(form, "&Words", "Reminder...", dlg =>
            {
                DataGridView grid = ((ReminderPanel)dlg.InfoAreaControl).m_grid;
                Assert.Equal(2, grid.Rows.Count);
                // Clicks on the boxes: the second row's ticked, the first's ticked and unticked.
                foreach (int row in new[] { 1, 0, 0 })
                {
                    // Each click lands in the middle of the check-box cell of column 0 and goes
                    // through mouse down, up and click, the order a real mouse raises them;
                    // afterwards row 1 alone is ticked.
                    Rectangle box = grid.GetCellDisplayRectangle(0, row, false);
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                    foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        Ui.Call(grid, step, click);
                }
                Ui.Run<DlgPrint>(() => Ui.Call(dlg.InfoAreaControl, "linkLabel_print_LinkClicked"), print =>
                {
                    // The document name counts the chosen words, one here.
                    Assert.Equal("Chosen Reminder Words (1)", print.Document.DocumentName);
                    // PreviewPrintController renders pages into memory instead of sending them to
                    // a printer, so Print yields the page list checked next; the single word fits
                    // on one page.
                    PreviewPrintController preview = new PreviewPrintController();
                    print.Document.PrintController = preview;
                    print.Document.Print();
                    Assert.Single(preview.GetPreviewPageInfo());
                    // The preview's Print button sends the words to the printer.
                    bool printed = false;
                    // The handler is added after the preview run, so only the toolbar's print, run
                    // with a controller that is not a preview, sets printed.
                    print.Document.EndPrint += delegate { printed = !print.Document.PrintController.IsPreview; };
                    ToolBar bar = Ui.Find<ToolBar>(print);
                    Ui.Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[0]));
                    Assert.True(printed);
                });
                // The exercise link hands the chosen word to the Study tab, checked below once the
                // dialog is closed.
                Ui.Call(dlg.InfoAreaControl, "linkLabel_exercise_LinkClicked");
            });

            TabControl tabs = Ui.Get<TabControl>(form, "tabControl");
            Assert.Equal("Study", tabs.SelectedTab.Text);
            // The Study grid holds only word05: dictionary row 5 was the second reminder row, the
            // one left ticked.
            DataGridView study = Ui.Get<DataGridView>(tabs.SelectedTab.Controls[0], "m_select_dataGridView");
            Assert.Equal(1, study.Rows.Count);
            Assert.Equal("word05", study.Rows[0].Cells["Word"].Value);
        }

        [Fact]
        public void QuickMailReachesTheMailServer()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            // CatchMail points InternetOps.smtpPort at its own listener and returns the DATA lines
            // the client sent.
            string mail = Ui.CatchMail(() => Ui.Open<DlgQuickSend>(form, "&Tools", "Quick Send...", dlg =>
            {
                QuickSendPanel panel = (QuickSendPanel)dlg.InfoAreaControl;
                ComboBox purpose = Ui.Get<ComboBox>(panel, "comboBox_purpose");
                // The last purpose; the subject checked below names it Send email to myself, and
                // the mail goes to the register_email_user address TestEnv writes.
                purpose.SelectedIndex = purpose.Items.Count - 1;
                Ui.Get<TextBox>(panel, "textBox_context").Text = "Please check word07.";
                Ui.Click(dlg, "Send");
                // A successful send hides the dialog.
                Assert.False(dlg.Visible);
            }));

            Assert.Equal(new[] { "Quick Send: Your message has been sent by email successfully." }, DlgMsg.Shown);
            Assert.Contains("To: tester1@example.org", mail);
            Assert.Contains("Subject: tester1: Send email to myself", mail);
            Assert.Contains("Please check word07.", mail);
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
                // Not a valid e-mail address.
                Ui.Get<TextBox>(panel, "textBox_sender").Text = "not an address";
                Ui.Click(dlg, "Send");
                // The refused send keeps the dialog shown, colours the sender box orange and
                // records no message.
                Assert.True(dlg.Visible);
                Assert.Equal(System.Drawing.Color.Orange, Ui.Get<TextBox>(panel, "textBox_sender").BackColor);
            });
            Assert.Empty(DlgMsg.Shown);
        }
    }
}
