/*
 * Drives the Review and Quick Test tabs of a logged-in main window, the way a user would. A tab is
 * opened with distinct explanations, each word's card is clicked, and a meaning is picked on its
 * answer card. Submitting then scores the round. The checks read the dictionary rows, the static
 * counters on Utilities, today's activity node and its per-word nodes. After LoadUserData they
 * read again what a restart would find.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    public class ReviewTests
    {
        /// <summary>
        /// Shows the form, selects the tab and returns its ReviewPanel, loaded. The explanations
        /// are made distinct first, so each word gets its wrong choices.
        /// </summary>
        static ReviewPanel OpenTab(MainForm form, string text)
        {
            // Two letters from the row index make every explanation unique: row 0 gets senseaa,
            // row 1 senseab, and row 27 sensebb.
            int i = 0;
            foreach (DataRow row in form.GetMainDic().Rows)
                row["Explanation"] = "sense" + (char)('a' + i / 26) + (char)('a' + i++ % 26);
            // shown without the login that the first showing asks for
            form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Shown");
            form.Show();
            ReviewPanel panel = Ui.Tab<ReviewPanel>(form, text);
            // Lets queued window messages run so the selected tab's panel is loaded before the
            // checks.
            Application.DoEvents();
            return panel;
        }

        static DataGridViewRow Row(ReviewPanel panel, string word)
        {
            // First throws when no row shows the word, so a missing word fails the test here.
            return panel.m_review_grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Word"].Value.ToString() == word);
        }

        /// <summary>
        /// Clicks the word's card and, seconds later, picks the right (or a wrong) meaning on its
        /// answer card.
        /// </summary>
        static void Answer(ReviewPanel panel, string word, bool right, int seconds = 0)
        {
            DataGridViewRow row = Row(panel, word);
            // The card is matched by the text of its first child control, which holds the word.
            ReviewWordPanel card = Ui.Find<ReviewWordPanel>(panel, c => c.Controls[0].Text == word);
            Ui.Call(card, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            ReviewWordAnswer answer = Ui.Find<ReviewWordAnswer>(panel);
            Assert.True(answer.Visible && answer.Width > 5);
            // Moving the card's first-visit time back by seconds makes the pick look that much
            // later; word02 passes 15 to be counted slow.
            card.FirstVisit -= seconds * TimeSpan.TicksPerSecond;
            string meaning = row.Cells["Exp"].Value.ToString();
            // The right pick is any non-empty radio button other than radioButton_a6 whose text
            // equals the grid's Exp value; a wrong pick is any other such button.
            Ui.Find<RadioButton>(answer, b => b.Text != "" && (b.Text == meaning) == right && b.Name != "radioButton_a6").Checked = true;
            Assert.Equal(meaning == row.Cells["Explanation"].Value.ToString(), right);
            Assert.Equal(1, answer.Width);   // the pick closed the answer card
        }

        static DataRow Word(MainForm form, string word)
        {
            // Select filters the dictionary table by word, and [0] takes the first match, throwing
            // if there is none.
            return form.GetMainDic().Select("Word = '" + word + "'")[0];
        }

        static XmlElement WordNode(MainForm form, string type, string word)
        {
            // In the checks below, type is R for review words and L for quick-test words.
            return (XmlElement)form.GetTodayNode().SelectSingleNode("word[@type=\"" + type + "\" and @word=\"" + word + "\"]");
        }

        [Fact]
        public void ReviewScoresTheDueWordsShowsFailedAndSlowOnesAndSavesTheMarks()
        {
            // 10 of the 40 words start learned, with TryMark 1.
            MainForm form = TestEnv.LoggedInMainForm(10);
            form.GetMainDic().Select("Word = 'word00'")[0]["TryMark"] = 2d;   // may be skipped
            Word(form, "word03")["Type"] = "v.";   // no other verb: a card of one choice
            ReviewPanel panel = OpenTab(form, "Review");
            Assert.Equal(10, panel.m_review_grid.Rows.Count);
            Assert.Equal("ready", panel.status);

            Ui.Click(panel, "Start Review");
            Assert.True(Utilities.inTR);
            // Ticking check drops the word from scoring; the checks expect review_drop 1 and its
            // TryMark going from 2 to 3.
            Row(panel, "word00").Cells["check"].Value = true;
            Answer(panel, "word01", false);
            Answer(panel, "word02", true, 15);
            // word03 to word09 are answered right at once.
            for (int i = 3; i < 10; i++)
                Answer(panel, "word0" + i, true);
            Ui.Click(panel, "Submit Review");

            Assert.False(Utilities.inTR);
            // Expected marks: the dropped word00 goes from 2 to 3, the wrong word01 falls to 0,
            // and the slow but right word02 goes from 1 to 2.
            Assert.Equal(3d, Word(form, "word00")["TryMark"]);
            Assert.Equal(0d, Word(form, "word01")["TryMark"]);
            Assert.Equal(2d, Word(form, "word02")["TryMark"]);
            // Nine, matching the ten learned at the start less word01, whose mark fell to 0.
            Assert.Equal(9, Utilities.contentLearnedWord);
            XmlElement day = form.GetTodayNode();
            // Eight right (word02 to word09), one failed (word01), one dropped (word00).
            Assert.Equal("8", day.GetAttribute("review_done"));
            Assert.Equal("1", day.GetAttribute("review_fail"));
            Assert.Equal("1", day.GetAttribute("review_drop"));
            Assert.Equal("89", day.GetAttribute("mark"));
            Assert.Equal("2", WordNode(form, "R", "word00").GetAttribute("done"));
            Assert.Equal("0", WordNode(form, "R", "word01").GetAttribute("R"));
            // the failed word and the slow one are shown in detail
            Assert.Equal(2, Ui.All(panel).OfType<WordDetail>().Count());
            Assert.Equal(new[] { "word01", "word02" }, panel.m_review_grid.Rows.Cast<DataGridViewRow>()
                .Where(r => (bool)r.Cells[0].Value).Select(r => r.Cells["Word"].Value.ToString()));

            form.LoadUserData();   // as after a restart
            Assert.Equal(2d, Word(form, "word02")["TryMark"]);
            Assert.Equal("8", form.GetTodayNode().GetAttribute("review_done"));
            // After submit and reload, no review round is pending.
            Assert.Null(form.GetReviewWords());
            form.Close();
        }

        [Fact]
        public void QuickTestPlansTodaysNewWordsScoresThemAndSavesTheMarks()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            ReviewPanel panel = OpenTab(form, "Quick Test");
            Assert.Equal(0, panel.m_review_grid.Rows.Count);   // nothing planned for today yet
            // Plans today's new words: 12 rows, the new_word_per_day value TestEnv writes, word10
            // to word21.
            Ui.Click(panel, "Reload Words");
            Assert.Equal(12, panel.m_review_grid.Rows.Count);
            Assert.Equal("12", form.GetTodayNode().GetAttribute("learn"));

            Ui.Click(panel, "Start Test");
            // word10 is dropped and word11 answered wrong; the other ten are answered right.
            Row(panel, "word10").Cells["check"].Value = true;
            Answer(panel, "word11", false);
            for (int i = 12; i < 22; i++)
                Answer(panel, "word" + i, true);
            Ui.Click(panel, "Submit Test");

            // The dropped word10 and the right word12 reach 1; the wrong word11 stays at 0.
            Assert.Equal(1d, Word(form, "word10")["TryMark"]);
            Assert.Equal(0d, Word(form, "word11")["TryMark"]);
            Assert.Equal(1d, Word(form, "word12")["TryMark"]);
            // 21 is the ten learned at the start, plus word10, plus the ten right words word12 to
            // word21.
            Assert.Equal(21, Utilities.contentLearnedWord);
            XmlElement day = form.GetTodayNode();
            Assert.Equal("10", day.GetAttribute("learn_done"));
            Assert.Equal("1", day.GetAttribute("learn_fail"));
            Assert.Equal("1", day.GetAttribute("learn_drop"));
            Assert.Equal("-2", WordNode(form, "L", "word11").GetAttribute("L"));
            Assert.Equal("2", WordNode(form, "L", "word10").GetAttribute("done"));

            form.LoadUserData();
            Assert.Equal(1d, Word(form, "word12")["TryMark"]);
            Assert.Equal("10", form.GetTodayNode().GetAttribute("learn_done"));
            form.Close();
        }

        [Fact]
        public void QuickTestDoesNotStartUnregisteredPastOneHundredWords()
        {
            MainForm form = TestEnv.LoggedInMainForm(10);
            ReviewPanel panel = OpenTab(form, "Quick Test");
            Ui.Click(panel, "Reload Words");
            // registerVerify is false from NewDataFolder; with a count past 100, starting is
            // refused and the question is answered cancel.
            Utilities.contentLearnedWord = 101;
            DlgAsk.Answer = new[] { "cancel", "" };
            Ui.Click(panel, "Start Test");
            Assert.Contains(DlgMsg.Shown, m => m.Contains("subscribe basic Registry Key"));
            Assert.Equal("ready", panel.status);
            Assert.False(Utilities.inTR);
            form.Close();
        }
    }
}
