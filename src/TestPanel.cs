/*
 * Runs a vocabulary test over a batch of new words, with a string status moving between "blank",
 * "ready" and "test" and the command buttons enabled to match. Reload asks the host form for
 * words, builds three question orders with Utilities.ProduceRandom, and seeds three answer arrays
 * with numbered "#n" slots, one array per test tab. Submit first stores each tab's pending input,
 * warns about blanks, then grades every word against the dictionary and writes per-word flags and
 * day totals into the host's selected day node. Until SetCaller supplies the host, reload returns
 * at once, so the reload made during Load may do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    public partial class TestPanel : UserControl
    {
        /// <summary>
        /// Host form that supplies words, dictionary rows and the selected day node; null until
        /// SetCaller runs.
        /// </summary>
        private MainForm caller = null;
        
        /// <summary>
        /// AdjustByStatus treats "ready" and "test" specially; any other value, "blank" included,
        /// is handled as no loaded batch, and the arrays below are cleared.
        /// </summary>
        public string status = "blank";
        /// <summary>
        /// Start time from the work date clock, passed to WordStatusAdjust for each graded word.
        /// </summary>
        private DateTime startTime;

        /// <summary>
        /// Environment.TickCount at Start; SaveTest subtracts it from the current tick count to get
        /// the time added to learn_time.
        /// </summary>
        public int tickCounts;

        /// <summary>
        /// Word text keyed by guid; the order of Keys fixes the word index used by guids and by the
        /// a0, a1 and a2 arrays.
        /// </summary>
        private Dictionary<string, string> words = null;
        /// <summary>
        /// One answer slot per word for each test, indexed by word index, holding "#n" and six
        /// spaces followed by the user's answer.
        /// </summary>
        public string[] a0 = null, a1 = null, a2 = null;
        /// <summary>
        /// Current question position in each test, used as an index into the matching aac array.
        /// </summary>
        public int ac0 = 0, ac1 = 0, ac2 = 0;
        /// <summary>
        /// Question order for each test: aac0[q] is the word index shown at question q.
        /// </summary>
        public int[] aac0 = null, aac1 = null, aac2 = null;

        /// <summary>
        /// Guids in the dictionary's key order, so guids[i] belongs to slot i of each answer array;
        /// null when no batch is loaded.
        /// </summary>
        public List<string> guids = null;

        public TestPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the button tooltips, quoting Utilities.contentNumberPerTest in the reload hint, and
        /// then tries a reload.
        /// </summary>
        private void TestPanel_Load(object sender, EventArgs e)
        {
            toolTip.SetToolTip(button_cancel, "Terminate test and clean all words in test tab.");

            toolTip.SetToolTip(button_reload, "Load new words. \r\n" +
                "If your available new words are less than " + Convert.ToString(Utilities.contentNumberPerTest) +
                ", you cannot test.\r\n" +
                "Please prepare in Activity Tab's New Word grid.");

            toolTip.SetToolTip(button_start, "Start test, timer is on");
            toolTip.SetToolTip(button_submit, "Timer is off, the test result will be saved.");

            this.button_reload_Click(null, null);
        }

        /// <summary>
        /// Needs the caller; reads the "test_hint" option with default "0", and setting Checked
        /// runs m_word_hint_CheckedChanged, which shows or hides the word list.
        /// </summary>
        public void SetInterfaceOptions()
        {
            this.m_word_hint.Checked = this.caller.gVars.GetCurBoolAttribute("test_hint", "0");

            this.AdjustByStatus();
        }

        /// <summary>
        /// Keeps a 3-pixel margin: the checkbox hugs the right edge, the word label stretches to
        /// it, and the tab control fills the rest; at width 407 the tab control becomes 401 wide.
        /// </summary>
        private void TestPanel_Resize(object sender, EventArgs e)
        {
            this.m_word_hint.Location = new System.Drawing.Point(this.Size.Width - this.m_word_hint.Size.Width - 3, this.m_word_hint.Location.Y);
            this.label_words_show.Size = new System.Drawing.Size(this.Size.Width - this.label_words_show.Location.X - 3, this.label_words_show.Size.Height);

            this.tabControl.Size = new System.Drawing.Size(this.Size.Width - 3 - 3, this.Size.Height - this.tabControl.Location.Y - 3);
        }

        /// <summary>
        /// Stores the host and hands it, with this panel, to each of the three test panels.
        /// </summary>
        public void SetCaller(MainForm _caller)
        {
	        this.caller = _caller;

            this.testWordPanel.SetCaller(this.caller, this);
            this.testSentencePanel.SetCaller(this.caller, this);
            this.testListenPanel.SetCaller(this.caller, this);
        }

        /// <summary>
        /// "ready" allows Start and Reload; "test" allows only Submit and Cancel, so words cannot
        /// be reloaded mid-test; any other status allows only Reload and discards the batch.
        /// </summary>
        private void AdjustByStatus()
        {
            if (this.status.Equals("ready"))
            {
                this.label_words.Text = "New Words for Test";

                this.button_start.Enabled = true;
                this.button_submit.Enabled = false;
                this.button_cancel.Enabled = false;
                this.button_reload.Enabled = true;
            }
            else if (this.status.Equals("test"))
            {
                this.button_start.Enabled = false;
                this.button_submit.Enabled = true;
                this.button_cancel.Enabled = true;
                this.button_reload.Enabled = false;
            }
            else
            {
                this.label_words.Text = "New Words for Test";

                this.button_start.Enabled = false;
                this.button_submit.Enabled = false;
                this.button_cancel.Enabled = false;
                this.button_reload.Enabled = true;

                this.a0 = null;
                this.a1 = null;
                this.a2 = null;

                this.ac0 = 0;
                this.ac1 = 0;
                this.ac2 = 0;

                this.aac0 = null;
                this.aac1 = null;
                this.aac2 = null;

                this.guids = null;
            }

            // Child panels are refreshed after the arrays are set or cleared; any exception from
            // them is discarded so the button state above still stands.
            try
            {
                this.testWordPanel.AdjustByStatus();
                this.testSentencePanel.AdjustByStatus();
                this.testListenPanel.AdjustByStatus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds guids in key order and joins the word texts with "; ", so {g1: "apple", g2:
        /// "pear"} gives "apple; pear".
        /// </summary>
        private string GetNewWordsFromDic()
        {
            this.guids = new List<string>();

            string newwords = "";

            foreach (string g in this.words.Keys)
            {
                this.guids.Add(g);
                newwords += this.words[g] + "; ";
            }

            // Drops the trailing "; " left by the last loop pass.
            return newwords.Substring(0, newwords.Length - 2);
        }

        /// <summary>
        /// Saves only when PrepareSaveTest approves, then returns to blank, clears Utilities.inTR
        /// and has the host clean its panels and refresh actions.
        /// </summary>
        private void button_submit_Click(object sender, EventArgs e)
        {
            if (this.PrepareSaveTest())
            {
                this.SaveTest();

                // Status changes only after SaveTest, because the blank branch of AdjustByStatus
                // nulls the guids and answer arrays SaveTest reads.
                this.status = "blank";
                this.AdjustByStatus();

                Utilities.inTR = false;

                this.caller.CleanStudyExercisePanels(false, true);
                this.caller.AdjustActionStatus();
            }
        }

        /// <summary>
        /// Refuses to start when registration is unverified and more than 100 words are learned,
        /// e.g. 101; otherwise moves the activity grid to today, records both start times, and
        /// enters "test" with Utilities.inTR set.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            if (!Utilities.registerVerify && Utilities.contentLearnedWord > 100)
            {
                string warninfo = "Please verify your register email and key at Course Register for following possible reasons.";
                warninfo += "\r\n\r\n1 You did not verify before, but your progress is over 100 words.";
                warninfo += "\r\n   If you have not Registry Key yet, please subscribe one.";
                warninfo += "\r\n\r\n2 You re-installed this software or restored backup data.";
                warninfo += "\r\n\r\nDo you want to subscribe basic Registry Key now?";

                string[] result = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Test", warninfo, "ask", 0, 0);

                if (result[0].Equals("ok"))
                {
                    CommonTools.OpenURLByBrowser(CommonTools.GetPaymentUrl(0, null));
                }

                // The test does not start on either answer; "ok" only opens the payment page in
                // the browser.
                return;
            }

            this.caller.GetActivityPanel().SetActivityMainGridToday();

            this.startTime = Utilities.workDate.NowF(this.caller);
            this.tickCounts = Environment.TickCount;

            this.status = "test";
            this.AdjustByStatus();

            Utilities.inTR = true;
            this.caller.AdjustActionStatus();
        }

        /// <summary>
        /// Asks for confirmation; on "ok" clears the panel and Utilities.inTR without saving any
        /// result.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            string warn = "Are you sure to cancel current test?";

            string[] result = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Test", warn, "ask", 0, 0);

            if (result[0].Equals("ok"))
            {
                this.CleanTestPanel();

                Utilities.inTR = false;
                this.caller.AdjustActionStatus();
            }
        }

        /// <summary>
        /// Going blank through AdjustByStatus also drops the answer arrays and guids; the words
        /// dictionary itself is kept.
        /// </summary>
        public void CleanTestPanel()
        {
            this.status = "blank";
 
            this.label_words_show.Text = "";
            this.AdjustByStatus();
        }

        /// <summary>
        /// Loads a new batch from the host with GetNewWords(false); a null result means not enough
        /// words, so the panel goes blank with an explanation.
        /// </summary>
        private void button_reload_Click(object sender, EventArgs e)
        {
            if (this.caller == null)
                return;

            this.words = this.caller.GetNewWords(false);

            if (this.words == null)
            {
                this.status = "blank";

                this.label_words_show.Text = "You have no " + Convert.ToString(Utilities.contentNumberPerTest) +
                    " new words available to test. Please select at Activity tab's New Words grid, study and exercise, " +
                    "then reload them to test.";

                this.a0 = null;
                this.a1 = null;
                this.a2 = null;

                this.ac0 = 0;
                this.ac1 = 0;
                this.ac2 = 0;

                this.aac0 = null;
                this.aac1 = null;
                this.aac2 = null;

                this.guids = null;

                this.AdjustByStatus();

                return;
            }
            
            this.status = "ready";

            // These arrays are passed to ProduceRandom and then replaced by what it returns.
            this.aac0 = new int[words.Count];
            this.aac1 = new int[words.Count];
            this.aac2 = new int[words.Count];

            this.aac0 = Utilities.ProduceRandom(aac0, words.Count);
            this.aac1 = Utilities.ProduceRandom(aac1, words.Count);
            this.aac2 = Utilities.ProduceRandom(aac2, words.Count);

            this.a0 = new string[words.Count];
            this.a1 = new string[words.Count];
            this.a2 = new string[words.Count];

            this.ac0 = 0;
            this.ac1 = 0;
            this.ac2 = 0;

            label_words_show.Text = this.GetNewWordsFromDic();

            // Question i is written into the slot of word aac[i]; with aac0 = {2,0,1}, a0[2]="#1
            // ", a0[0]="#2      ", a0[1]="#3      ". The six spaces are the marker MergeValue and
            // FetchValue search for.
            for (int i = 0; i < this.guids.Count; i++)
            {
                this.a0[aac0[i]] = "#" + Convert.ToString(i + 1) + "      ";
                this.a1[aac1[i]] = "#" + Convert.ToString(i + 1) + "      ";
                this.a2[aac2[i]] = "#" + Convert.ToString(i + 1) + "      ";
            }

            this.AdjustByStatus();
        }

        /// <summary>
        /// Checked shows the word list and unchecked hides it.
        /// </summary>
        private void m_word_hint_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_word_hint.Checked)
            {
                this.label_words_show.Visible = true;
            }
            else
            {
                this.label_words_show.Visible = false;
            }
        }

        /// <summary>
        /// F7, F8 and F9 pick a tab by page name, focus its work area and mark the key handled;
        /// every other key goes to the KeyDownActions of the selected tab's panel.
        /// </summary>
        private void tabControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7 ||
                e.KeyCode == Keys.F8 ||
                e.KeyCode == Keys.F9)
            {
                if (e.KeyCode == Keys.F7)
                {
                    this.tabControl.SelectedTab = this.tabControl.TabPages["WordMeaning"];

                    this.testWordPanel.SetWorkAreaFocus();

                }
                else if (e.KeyCode == Keys.F8)
                {
                    this.tabControl.SelectedTab = this.tabControl.TabPages["MatchSentence"];

                    this.testSentencePanel.SetWorkAreaFocus();
                }
                else if (e.KeyCode == Keys.F9)
                {
                    this.tabControl.SelectedTab = this.tabControl.TabPages["Listening"];

                    this.testListenPanel.SetWorkAreaFocus();
                }

                tabControl.Refresh();
                e.Handled = true;

                return;
            }

            if (this.tabControl.SelectedTab == this.tabControl.TabPages["WordMeaning"])
            {
                this.testWordPanel.KeyDownActions(e);
            }
            else if (this.tabControl.SelectedTab == this.tabControl.TabPages["MatchSentence"])
            {
                this.testSentencePanel.KeyDownActions(e);
            }
            else if (this.tabControl.SelectedTab == this.tabControl.TabPages["Listening"])
            {
                this.testListenPanel.KeyDownActions(e);
            }
        }

        /// <summary>
        /// Focuses the work area of whichever tab is now selected, so mouse tab changes behave like
        /// the function keys.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.tabControl.TabPages["WordMeaning"])
            {
                this.testWordPanel.SetWorkAreaFocus();
            }
            else if (this.tabControl.SelectedTab == this.tabControl.TabPages["MatchSentence"])
            {
                this.testSentencePanel.SetWorkAreaFocus();
            }
            else if (this.tabControl.SelectedTab == this.tabControl.TabPages["Listening"])
            {
                this.testListenPanel.SetWorkAreaFocus();
            }
        }

        /// <summary>
        /// Moves focus back to the selected test panel's work area after a click on the checkbox.
        /// </summary>
        private void m_word_hint_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.tabControl.TabPages["WordMeaning"])
            {
                this.testWordPanel.SetWorkAreaFocus();
            }

            if (this.tabControl.SelectedTab == this.tabControl.TabPages["MatchSentence"])
            {
                this.testSentencePanel.SetWorkAreaFocus();
            }

            if (this.tabControl.SelectedTab == this.tabControl.TabPages["Listening"])
            {
                this.testListenPanel.SetWorkAreaFocus();
            }
        }

        /// <summary>
        /// Linear scan returning the first node whose "type" is "L" and whose "guid" matches
        /// ignoring case; null if none matches. Each node is cast to XmlElement.
        /// </summary>
        private XmlNode GetWordNode(XmlNodeList list, string guid)
        {
            foreach (XmlNode node in list)
            {
                string c_guid = Utilities.GetElementAttribute((XmlElement)node, "guid", "");
                string c_type = Utilities.GetElementAttribute((XmlElement)node, "type", "");

                if (c_type.Equals("L") &&
                    c_guid.Equals(guid, StringComparison.InvariantCultureIgnoreCase))
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps everything up to and including the first six-space run and appends the new text:
        /// "#3      old" with "pear" gives "#3      pear".
        /// </summary>
        public string MergeValue(string oldValue, string newValue)
        {
            int org_index = oldValue.IndexOf("      ");

            return oldValue.Substring(0, org_index + 6) + newValue;
        }

        /// <summary>
        /// Returns the trimmed text after the first six-space run, or "" when nothing follows it:
        /// "#3      pear " gives "pear".
        /// </summary>
        private string FetchValue(string oldValue)
        {
            int org_index = oldValue.IndexOf("      ");

            if (oldValue.Length == org_index + 6)
                return "";

            return oldValue.Substring(org_index + 6).Trim();
        }

        /// <summary>
        /// The current question's answer in each tab is merged into its slot first, so a blank
        /// count over all words includes it; any blank triggers a prompt listing counts per test,
        /// e.g. "Listening: 2". Returns true when none are blank or the user confirms.
        /// </summary>
        public bool PrepareSaveTest()
        {
            this.a0[this.aac0[this.ac0]] = this.MergeValue(this.a0[this.aac0[this.ac0]], this.testWordPanel.UserInput());
            this.a1[this.aac1[this.ac1]] = this.MergeValue(this.a1[this.aac1[this.ac1]], this.testSentencePanel.UserInput());
            this.a2[this.aac2[this.ac2]] = this.MergeValue(this.a2[this.aac2[this.ac2]], this.testListenPanel.UserInput());

            int blank_s1 = 0;
            int blank_s2 = 0;
            int blank_s3 = 0;

            for (int j = 0; j < this.guids.Count; j++)
            {
                if (string.IsNullOrEmpty(this.FetchValue(this.a0[j]).Trim()))
                    blank_s1++;

                if (string.IsNullOrEmpty(this.FetchValue(this.a1[j]).Trim()))
                    blank_s2++;

                if (string.IsNullOrEmpty(this.FetchValue(this.a2[j]).Trim()))
                    blank_s3++;
            }

            if (blank_s1 > 0 || blank_s2 > 0 || blank_s3 > 0)
            {
                string warn = "You leave blanks for questions in\r\n\r\n" +
                    (blank_s1 > 0 ? "Word Meaning: " + Convert.ToString(blank_s1) + "     " : "") +
                    (blank_s2 > 0 ? "Match Sentence: " + Convert.ToString(blank_s2) + "     " : "") +
                    (blank_s3 > 0 ? "Listening: " + Convert.ToString(blank_s3) + "     " : "") +
                    "\r\n\r\nAre you sure to submit current test?";

                string[] result = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Test", warn, "ask", 0, 0);

                if (result[0].Equals("ok"))
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the selected day's counters, adds elapsed time, grades each word, then writes the
        /// totals and score back to the day node.
        /// </summary>
        private void SaveTest()
        {
            XmlNode day = this.caller.GetMainSeletedDay();
            int Val_Educate = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)day, "learn", "0"));

            int Val_LearnDone = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)day, "learn_done", "0"));
            int Val_LearnFail = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)day, "learn_fail", "0"));
            int Val_LearnTime = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)day, "learn_time", "0"));

            // Milliseconds elapsed since Start, divided by 59940, are added to the stored
            // learn_time.
            int EJ_seconds = (Environment.TickCount - this.tickCounts) / 59940;
            Val_LearnTime += EJ_seconds;

            // Each word's three answers are compared with the dictionary Word, trimmed and
            // ignoring case, setting W, M and L to 1 or 0 and done to 1. A word with no matching
            // type "L" node is skipped and changes no counter.
            for (int i = 0; i < this.guids.Count; i++)
            {
                DataRow dic_row = this.caller.GetMainDicRowByGuid(this.guids[i]);
                string org_word = dic_row["Word"].ToString();
                string guid = this.guids[i];

                XmlElement word_row = (XmlElement)this.GetWordNode(day.ChildNodes, guid);

                if (word_row != null)
                {
                    int correct = 0;

                    if (org_word.Trim().Equals(this.FetchValue(this.a0[i]).Trim(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        word_row.SetAttribute("W", "1");
                        correct++;
                    }
                    else
                    {
                        word_row.SetAttribute("W", "0");
                    }

                    if (org_word.Trim().Equals(this.FetchValue(this.a1[i]).Trim(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        word_row.SetAttribute("M", "1");
                        correct++;
                    }
                    else
                    {
                        word_row.SetAttribute("M", "0");
                    }

                    if (org_word.Trim().Equals(this.FetchValue(this.a2[i]).Trim(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        word_row.SetAttribute("L", "1");
                        correct++;
                    }
                    else
                    {
                        word_row.SetAttribute("L", "0");
                    }

                    word_row.SetAttribute("done", "1");

                    DataRow dic_row_new = this.caller.GetMainDicRowByGuid(this.guids[i]);

                    // At least two of three tests must be right: W=1, M=0, L=1 gives 2 and the
                    // word is learned; a single right answer records it as failed.
                    if (correct > 1)
                    {
                        ContentUtilities.WordStatusAdjust(dic_row_new, ContentUtilities.LEARNOK, this.startTime, 0);
                        Utilities.AdjustReminderCount(dic_row_new, 0);

                        Val_LearnDone++;
                        Utilities.contentLearnedWord++;
                    }
                    else
                    {
                        ContentUtilities.WordStatusAdjust(dic_row_new, ContentUtilities.LEARNFAILED, this.startTime, 0);
                        Val_LearnFail++;
                    }
                }
            }

            // The mark is 100 times all done over all done plus failed, rounded: done 7 and 3,
            // failed 2 and 0, gives 10/12 and 83. A zero total leaves the mark at 0.
            int Val_ReviewDone = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)day, "review_done", "0"));
            int Val_ReviewFail = Utilities.getSafeInt(Utilities.GetElementAttribute((XmlElement)day, "review_fail", "0"));

            double percent = 0;
            if (Val_LearnDone + Val_ReviewDone + Val_LearnFail + Val_ReviewFail > 0)
                percent = (double)(Val_LearnDone + Val_ReviewDone) / (double)(Val_LearnDone + Val_ReviewDone + Val_LearnFail + Val_ReviewFail);

            ((XmlElement)day).SetAttribute("learn_done", Convert.ToString(Val_LearnDone));
            ((XmlElement)day).SetAttribute("learn_fail", Convert.ToString(Val_LearnFail));
            ((XmlElement)day).SetAttribute("learn_time", Convert.ToString(Val_LearnTime));
            ((XmlElement)day).SetAttribute("mark", Convert.ToString(Math.Round(percent * 100)));

            // Has the host clear its quick test panel once grading is written.
            this.caller.CleanQuickTestPanel();
        }

        /// <summary>
        /// Public entry point that performs the same reload as the Reload button.
        /// </summary>
        public void ReloadNewWords()
        {
            this.button_reload_Click(null, null);
        }
    }
}
