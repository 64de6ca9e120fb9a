/*
 * Drives the Test tab's three parts (word meaning, sentence and listening) for today's twelve new
 * words. ReadyTest plans the words and reloads the panel. Answer then walks one part, filling its
 * text box for each question and pressing Down, with the shown question's index given by a slot
 * function. After Submit Test, each word's flags, done value and TryMark are read back through
 * LoadUserData. The blank-answer and unregistered cases check that nothing is scored.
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
    public class TestPanelTests
    {
        /// <summary>
        /// The Test tab's panel, with today's new words planned (as the study part does) and
        /// reloaded.
        /// </summary>
        private static TestPanel ReadyTest(MainForm form)
        {
            TabControl tabs = form.Controls.OfType<TabControl>().First();
            TestPanel test = (TestPanel)tabs.TabPages.Cast<TabPage>().First(p => p.Text == "Test").Controls[0];
            Assert.Equal("blank", test.status);   // nothing planned for today yet
            // Plans today's new words before the reload, so ReloadNewWords finds twelve.
            form.GetNewWords(true);
            test.ReloadNewWords();
            Assert.Equal("ready", test.status);
            return test;
        }

        /// <summary>
        /// Answers every question of one part, in the order shown, and goes on with [Down].
        /// </summary>
        private static void Answer(MainForm form, TestPanel test, string panel, string box, Func<int> slot, Func<int, bool> right)
        {
            Control p = test.Controls.Find(panel, true)[0];
            // One question per planned word; slot is read anew after each Down, so each turn
            // answers the question shown then.
            for (int n = 0; n < test.guids.Count; n++)
            {
                int g = slot();
                string word = form.GetMainDicRowByGuid(test.guids[g])["Word"].ToString();
                // A right answer is the word in upper case after a space, which the checks still
                // expect to count as right.
                p.Controls.Find(box, true)[0].Text = right(g) ? " " + word.ToUpper() : "wrong";
                KeyEventArgs down = new KeyEventArgs(Keys.Down);
                // Each part type has its own key handler.
                if (p is TestListenPanel)
                    ((TestListenPanel)p).KeyDownActions(down);
                else
                    ((TestWordPanel)p).KeyDownActions(down);
            }
        }

        [Fact]
        public void TestTabScoresEachWordByTwoOfThreePartsAndSavesIt()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            TestPanel test = ReadyTest(form);
            // Twelve, the new_word_per_day value TestEnv writes.
            Assert.Equal(12, test.guids.Count);
            Ui.Click(test, "Start Test");
            Assert.True(Utilities.inTR);

            DataRow first = form.GetMainDicRowByGuid(test.guids[test.aac0[0]]);
            Assert.Equal(first["Explanation"].ToString(), test.Controls.Find("m_word_indication", true)[0].Text);
            // The sentence part blanks the word out of its example: "An example with word05 in
            // it." shows "______" in its place.
            Assert.Equal("An example with ______ in it.", test.Controls.Find("testSentencePanel", true)[0].Controls.Find("m_word_indication", true)[0].Text);

            // Word g of the test: meaning right for g < 8, sentence for g >= 4, listening for even g.
            Answer(form, test, "testWordPanel", "m_word_word", () => test.aac0[test.ac0], g => g < 8);
            Answer(form, test, "testSentencePanel", "m_word_word", () => test.aac1[test.ac1], g => g >= 4);
            Answer(form, test, "testListenPanel", "m_listening_word", () => test.aac2[test.ac2], g => g % 2 == 0);
            // The guids are copied before submitting and used after the reload.
            string[] guids = test.guids.ToArray();
            Ui.Click(test, "Submit Test");
            Assert.Equal("blank", test.status);
            Assert.False(Utilities.inTR);

            form.LoadUserData();   // what a restart reads back
            XmlElement day = (XmlElement)form.GetMainSeletedDay();
            for (int g = 0; g < 12; g++)
            {
                XmlElement w = (XmlElement)day.SelectSingleNode("word[@guid='" + guids[g] + "']");
                string flags = w.GetAttribute("W") + w.GetAttribute("M") + w.GetAttribute("L");
                // Expected flags per word: g = 1 gives 100, g = 4 gives 111, and g = 9 gives 010.
                Assert.Equal((g < 8 ? "1" : "0") + (g >= 4 ? "1" : "0") + (g % 2 == 0 ? "1" : "0"), flags);
                Assert.Equal("1", w.GetAttribute("done"));
                // Two of three parts right make TryMark 1: words 0, 2, 4 to 8 and 10 pass; words
                // 1, 3, 9 and 11 fail.
                Assert.Equal(flags.Count(c => c == '1') > 1 ? 1d : 0d, (double)form.GetMainDicRowByGuid(guids[g])["TryMark"]);
            }
            // Eight passed and four failed, by the flags above.
            Assert.Equal("8", day.GetAttribute("learn_done"));
            Assert.Equal("4", day.GetAttribute("learn_fail"));
            Assert.Equal("67", day.GetAttribute("mark"));
            // 18 is the ten learned at the start plus the eight passed.
            Assert.Equal(18, Utilities.contentLearnedWord);
        }

        [Fact]
        public void SubmitWithBlanksIsAskedAndCanBeDeclined()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            TestPanel test = ReadyTest(form);
            Ui.Click(test, "Start Test");
            DlgAsk.Answer = new[] { "cancel", "" };
            Ui.Click(test, "Submit Test");

            // The last message counts the unanswered meaning questions, all 12.
            Assert.Contains("Word Meaning: 12", DlgMsg.Shown.Last());
            // Declining keeps the test running and saves no result.
            Assert.Equal("test", test.status);
            Assert.Equal("0", ((XmlElement)form.GetMainSeletedDay()).GetAttribute("learn_done"));
        }

        [Fact]
        public void WithoutVerifiedRegistrationTheTestStopsAfter100LearnedWords()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            TestPanel test = ReadyTest(form);
            Utilities.contentLearnedWord = 101;
            DlgAsk.Answer = new[] { "cancel", "" };   // "ok" would open the payment page
            Ui.Click(test, "Start Test");

            Assert.Contains("subscribe basic Registry Key", DlgMsg.Shown.Last());
            Assert.Equal("ready", test.status);
            Assert.False(Utilities.inTR);
        }
    }
}
