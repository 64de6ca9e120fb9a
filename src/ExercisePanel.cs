/*
 * A user control for drilling vocabulary. One of the Exercise Object options fills `words` with
 * guid-to-word pairs from new words, a selection dialog or the reminder list. GetLearnWords copies
 * each matching main-dictionary row into the grid and builds a random order of row indexes in
 * select_sort. While the grid is showing, the user browses rows and has them read aloud. When
 * Exercise status is checked, the grid is hidden and DoExercise shows one prompt at a time. Enter
 * in the input box records the answer and advances select_loc. Load passes the current caller to
 * the explanation helpers, so SetCaller has to run first for them to receive it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using SpeechLib;

namespace TalbeRel
{
    public partial class ExercisePanel : UserControl
    {
        /// <summary>
        /// Created in SetCaller and null until then, which is why the Resize handler checks it
        /// before use.
        /// </summary>
        private PanelResizeHelper panelResize;
        /// <summary>
        /// Supplies dictionary lookups, stored settings (gVars) and the speech voice (gVars.vox)
        /// used throughout.
        /// </summary>
        private MainForm caller;
        private GridHelper gridExerciseHelper;
        /// <summary>
        /// A reminder set handed in by SetReminderWords. The reminder click handler consumes it
        /// once and sets it back to null.
        /// </summary>
        public Dictionary<string, string> rcWords;
        /// <summary>
        /// Row indexes in drill order. The current prompt is row select_sort[select_loc].
        /// </summary>
        public int[] select_sort;
        /// <summary>
        /// Position within select_sort. It is -1 until the first load, then stays between 0 and
        /// Rows.Count - 1 because NewInputString wraps it.
        /// </summary>
        public int select_loc = -1;
        /// <summary>
        /// The current source set, keyed by guid. Its keys decide which rows GetLearnWords loads. A
        /// null value means no source is loaded.
        /// </summary>
        private Dictionary<string, string> words;
        private LocalizedExplanationHelper LEHelper;

        public ExercisePanel()
        {
            InitializeComponent();
            // Starts with no source, so GetLearnWords returns at once until a source option fills
            // this.
            words = null;
        }

        public void SetCaller(MainForm _caller)
        {
            caller = _caller;

            // The helper is anchored on the outer panel and the grid. The controls registered
            // below are the ones it adjusts: text boxes with "width" and their labels with "none".
            panelResize = new PanelResizeHelper(panel, m_select_dataGridView);
            panelResize.AddControlResized(m_select_example, "width");
            panelResize.AddControlResized(m_select_le, "width");
            panelResize.AddControlResized(m_select_word, "width");
            panelResize.AddControlResized(m_select_try, "width");
            panelResize.AddControlResized(label_example, "none");
            panelResize.AddControlResized(label_explanation, "none");
            panelResize.AddControlResized(label_word, "none");
            panelResize.AddControlResized(label_try, "none");
            // Called once every control is registered. The Resize right after it lays them out for
            // the control's current size.
            panelResize.InitParas();
            panelResize.Resize();
        }

        private void ExercisePanel_Load(object sender, System.EventArgs e)
        {
            // Grid columns are built at runtime, in this order: Word, Type, guid, WordYouInput,
            // Explanation2, Explanation, ExplanationYouInput, Example. Every other method finds
            // cells by these Name values, so renaming one means changing showCurrenRow,
            // GetLearnWords, DoExercise, SetTryBackGround, NewInputString and the Show Input
            // handler as well.
            DataGridViewTextBoxColumn w = new DataGridViewTextBoxColumn();
            w.ValueType = typeof(string);
            w.HeaderText = "Word";
            w.Visible = true;
            w.ReadOnly = true;
            w.Name = "Word";
            w.Width = 120;
            w.SortMode = DataGridViewColumnSortMode.Automatic;
            m_select_dataGridView.Columns.Add(w);

            DataGridViewTextBoxColumn pos = new DataGridViewTextBoxColumn();
            pos.ValueType = typeof(string);
            pos.HeaderText = "Type";
            pos.Visible = true;
            pos.ReadOnly = true;
            pos.Name = "Type";
            pos.Width = 40;
            pos.SortMode = DataGridViewColumnSortMode.Automatic;
            m_select_dataGridView.Columns.Add(pos);

            // Hidden key column. Its value goes to m_select_le.SetValues to identify the entry. It
            // sets no SortMode.
            DataGridViewTextBoxColumn guid = new DataGridViewTextBoxColumn();
            guid.ValueType = typeof(string);
            guid.HeaderText = "guid";
            guid.Visible = false;
            guid.ReadOnly = true;
            guid.Name = "guid";
            guid.Width = 40;
            m_select_dataGridView.Columns.Add(guid);

            // Holds the user's typed word from NewInputString. It is shown only while Show Input
            // is checked.
            DataGridViewTextBoxColumn y = new DataGridViewTextBoxColumn();
            y.ValueType = typeof(string);
            y.HeaderText = "Word (You Input)";
            y.Visible = false;
            y.ReadOnly = true;
            y.Name = "WordYouInput";
            y.Width = 120;
            y.SortMode = DataGridViewColumnSortMode.Automatic;
            m_select_dataGridView.Columns.Add(y);

            // Second explanation text, passed to the explanation panel next to the main one. It
            // starts hidden.
            DataGridViewTextBoxColumn t2 = new DataGridViewTextBoxColumn();
            t2.ValueType = typeof(string);
            t2.HeaderText = "Localized Explanation";
            t2.Visible = false;
            t2.ReadOnly = true;
            t2.Width = 180;
            t2.Name = "Explanation2";
            t2.SortMode = DataGridViewColumnSortMode.Automatic;
            m_select_dataGridView.Columns.Add(t2);

            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.ValueType = typeof(string);
            c.HeaderText = "Explanation";
            c.Visible = true;
            c.ReadOnly = true;
            c.Width = 180;
            c.Name = "Explanation";
            c.SortMode = DataGridViewColumnSortMode.Automatic;
            m_select_dataGridView.Columns.Add(c);

            // Holds the user's typed explanation. Like WordYouInput, it is shown only while Show
            // Input is checked.
            DataGridViewTextBoxColumn x = new DataGridViewTextBoxColumn();
            x.ValueType = typeof(string);
            x.HeaderText = "Explanation (You Input)";
            x.Visible = false;
            x.ReadOnly = true;
            x.Width = 180;
            x.Name = "ExplanationYouInput";
            x.SortMode = DataGridViewColumnSortMode.Automatic;
            m_select_dataGridView.Columns.Add(x);

            DataGridViewTextBoxColumn ex = new DataGridViewTextBoxColumn();
            ex.ValueType = typeof(string);
            ex.HeaderText = "Example";
            ex.Visible = true;
            ex.ReadOnly = true;
            ex.Width = 380;
            ex.Name = "Example";
            // The long example text is the only visible column that cannot be sorted.
            ex.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_select_dataGridView.Columns.Add(ex);

            toolTip.SetToolTip(radioButton_blank,"Clean all words in exercise tab.");
            // The count in this tip is read from Utilities.contentNumberPerTest, the same limit
            // given to the selection dialog.
            toolTip.SetToolTip(radioButton_new,"Load new words. \r\nIf your selected new words are less than " + Convert.ToString(Utilities.contentNumberPerTest) + ", system will select proper number automatically.\r\nIf you want to change new words, Blank this tab, and prepare in Activity Tab's New Word grid.");
            toolTip.SetToolTip(radioButton_general,"Load new or learned to exercise through Select Words Dialog Box.");
            toolTip.SetToolTip(radioButton_reminder,"Load words in reminder list to exercise.");
            toolTip.SetToolTip(m_select_follow_explanation, "Explanation is displayed,input it.");
            toolTip.SetToolTip(m_select_follow_word, "Word is displayed,input it.");
            toolTip.SetToolTip(m_select_from_explanation_to_word, "Explanation is displayed,input its word.");
            toolTip.SetToolTip(m_select_from_word_to_explanation, "Word is displayed,input its explanation.");

            // Each assignment raises its CheckedChanged handler. Blank clears `words`, the grid
            // and the detail boxes. The Blank status option disables and empties the input box.
            radioButton_blank.Checked = true;
            radioButton_none.Checked = true;

            // The guard keeps the first helper if Load runs again.
            if (gridExerciseHelper == null)
            {
                gridExerciseHelper = new GridHelper(m_select_dataGridView, 1, 1, 1);
            }
            LEHelper = new LocalizedExplanationHelper(caller);

            // The selector is given the panel array it controls, and the panel is given the
            // selector back, so the two stay linked.
            bLESelector.InitializeLESelector(caller, new LocalizedExplanationPanel[] { m_select_le }, false);
            m_select_le.InitializeLEPanel(caller, Color.Navy, Color.Empty, true, true, 11.0f, bLESelector);

            CommonTools.SetControlFontBySize(m_select_try);
        }

        /// <summary>
        /// Restores the reading checkboxes and the exercise mode from the caller's stored boolean
        /// attributes. The second argument is "1" for word reading and By Word, and empty for the
        /// rest. Setting a mode radio to true unchecks its siblings, so if several stored mode
        /// flags are true, the last one in this order stays checked. A mode change runs DoExercise
        /// only while Exercise status is checked.
        /// </summary>
        public void SetInterfaceOptions()
        {
            m_select_autoRead_example.Checked = caller.gVars.GetCurBoolAttribute("learn_auto_Reading_example", "");
            m_select_autoReading_explanation.Checked = caller.gVars.GetCurBoolAttribute("learn_auto_Reading_explanation", "");
            m_select_autoReading_word.Checked = caller.gVars.GetCurBoolAttribute("learn_auto_Reading_word", "1");

            m_select_follow_explanation.Checked = caller.gVars.GetCurBoolAttribute("learn_follow_explanation", "");
            m_select_follow_word.Checked = caller.gVars.GetCurBoolAttribute("learn_follow_word", "1");
            m_select_from_explanation_to_word.Checked = caller.gVars.GetCurBoolAttribute("learn_from_explanation", "");
            m_select_from_word_to_explanation.Checked = caller.gVars.GetCurBoolAttribute("learn_from_word", "");
        }

        private void ExercisePanel_Resize(object sender, EventArgs e)
        {
            if (panelResize != null) panelResize.Resize();
        }

        private void radioButton_blank_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_blank.Checked)
            {
                // CheckedChanged also fires when Blank is unchecked, so the Checked test limits
                // clearing to the moment Blank is chosen.
                CleanExercisePanel(false);
            }
        }

        /// <summary>
        /// With checkNew true, this acts only when New is the current source. It switches to Blank,
        /// and Blank's handler calls back with false to do the clearing. With false, it drops the
        /// source, empties the detail boxes and removes every row. select_loc and select_sort are
        /// left as they are.
        /// </summary>
        public void CleanExercisePanel(bool checkNew)
        {
            if (checkNew)
            {
                if (radioButton_new.Checked)
                {
                    radioButton_blank.Checked = true;
                }
            }
            else
            {
                words = null;
                showCurrenRow(null);
                m_select_dataGridView.Rows.Clear();
            }
        }

        private void radioButton_new_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only on becoming checked. Unchecking raises the same event and does nothing.
            if (radioButton_new.Checked)
            {
                showCurrenRow(null);
                m_select_dataGridView.Rows.Clear();

                // The caller supplies the new-word set. An empty set leaves the grid empty, and no
                // row is selected.
                words = caller.GetNewWords(true);
                GetLearnWords();
                // After a load, the first row is selected and its details are shown so browsing
                // starts at the top.
                if (m_select_dataGridView.Rows.Count > 0)
                {
                    m_select_dataGridView.Rows[0].Selected = true;
                    showCurrenRow(m_select_dataGridView.Rows[0]);
                }
            }
        }

        /// <summary>
        /// This is wired to Click, not CheckedChanged. Clicking General again while it is already
        /// checked reopens the dialog and replaces the list.
        /// </summary>
        private void radioButton_general_Click(object sender, EventArgs e)
        {
            if (radioButton_general.Checked)
            {
                showCurrenRow(null);
                m_select_dataGridView.Rows.Clear();
                // The dialog is limited to Utilities.contentNumberPerTest entries. It is modal, so
                // GetSelectedWords is read only after it closes.
                DlgSelectWords DSW = new DlgSelectWords(caller, Convert.ToInt16(Utilities.contentNumberPerTest), -1);
                DSW.ShowDialog();
                words = DSW.GetSelectedWords();
                // A null result leaves the grid cleared and the old `words` replaced with null.
                if (words != null)
                {
                    GetLearnWords();
                    if (m_select_dataGridView.Rows.Count > 0)
                    {
                        m_select_dataGridView.Rows[0].Selected = true;
                        showCurrenRow(m_select_dataGridView.Rows[0]);
                    }
                }
            }
        }

        private void radioButton_reminder_Click(object sender, EventArgs e)
        {
            if (radioButton_reminder.Checked)
            {
                showCurrenRow(null);
                m_select_dataGridView.Rows.Clear();
                // Without a handed-in set, the main dictionary is scanned for rows whose rc field
                // starts with "1". Dictionary.Add throws if two such rows share a guid.
                if (rcWords == null)
                {
                    words = new Dictionary<string, string>();
                    DataTable MD = caller.GetMainDic();
                    int dicL = MD.Rows.Count;
                    for (int i = 0; i < dicL; i++)
                    {
                        DataRow MDdatarow = MD.Rows[i];
                        if (MDdatarow["rc"].ToString().StartsWith("1"))
                            words.Add(MDdatarow["guid"].ToString(), MDdatarow["Word"].ToString());
                    }
                }
                else
                {
                    // The handed-in set is used once. Clearing rcWords makes the next reminder
                    // click rescan the main dictionary.
                    words = rcWords;
                    rcWords = null;
                }
                if (words != null)
                {
                    GetLearnWords();
                    if (m_select_dataGridView.Rows.Count > 0)
                    {
                        m_select_dataGridView.Rows[0].Selected = true;
                        showCurrenRow(m_select_dataGridView.Rows[0]);
                    }
                }
            }
        }

        /// <summary>
        /// A null row clears the word, explanation and example boxes. Otherwise they are filled
        /// from the row's named cells, which GetLearnWords always sets as strings.
        /// </summary>
        private void showCurrenRow(DataGridViewRow row)
        {
            if (row != null)
            {
                m_select_word.Text = (string)row.Cells["Word"].Value;
                m_select_le.SetValues((string)row.Cells["guid"].Value, (string)row.Cells["Explanation"].Value, (string)row.Cells["Explanation2"].Value);
                // Resetting Rtf first drops the coloring from the previous row. Then the helper
                // receives the word and an RTF color tag to mark that word inside the example.
                m_select_example.Rtf = "";
                m_select_example.Text = (string)row.Cells["Example"].Value;
                Utilities.SetRtfStringColor(m_select_example, m_select_word.Text, @"\cf1 ");
            }
            else
            {
                m_select_word.Text = "";
                m_select_le.SetValues("", "", "");
                m_select_example.Rtf = "";
                m_select_example.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds the grid from `words`, skipping any guid that the caller's main dictionary does
        /// not return. Rows follow the dictionary's key order, not an alphabetical one.
        /// </summary>
        private void GetLearnWords()
        {
            if (words == null)
            {
                return;
            }
            m_select_dataGridView.Rows.Clear();

            // The explanation columns and the selector image are set up before rows are added.
            LEHelper.AdjustExplanationColumns(m_select_dataGridView);
            bLESelector.InitializeSelectorImage();

            foreach (string i in words.Keys)
            {
                DataRow row = caller.GetMainDicRowByGuid(i);
                if (row != null)
                {
                    m_select_dataGridView.Rows.Add();
                    // Rows.Add() appends an empty row. The new row is the last one, and it is
                    // filled cell by cell.
                    DataGridViewRow row2 = m_select_dataGridView.Rows[m_select_dataGridView.RowCount - 1];
                    row2.Cells["Word"].Value = row["Word"].ToString();

                    row2.Cells["Type"].Value = row["Type"].ToString();
                    row2.Cells["guid"].Value = row["guid"].ToString();
                    row2.Cells["Explanation2"].Value = row["Explanation2"].ToString();
                    row2.Cells["Explanation"].Value = row["Explanation"].ToString();
                    row2.Cells["Example"].Value = row["Example"].ToString();
                }
            }
            // Sized from the key count, but rows exist only for guids found in the main
            // dictionary, so the grid may hold fewer rows. The order is drawn for the new rows
            // before the mode changes below.
            select_sort = Utilities.ProduceRandom(new int[words.Count], m_select_dataGridView.Rows.Count);
            select_loc = 0;
            // Each load resets the mode to From Explanation and disables the input box. If
            // Exercise is still checked, the mode's CheckedChanged handler runs DoExercise at
            // once, over the new rows.
            m_select_from_explanation_to_word.Checked = true;
            m_select_try.Enabled = false;
        }

        private void ExercisePanel_KeyDown(object sender, KeyEventArgs e)
        {
            // F12, F1, F2 and F3 work even when the focused child does not forward its keys.
            CheckKeys(sender, e);
        }

        private void m_select_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Nothing to browse while the grid is empty, or while Exercise hides it.
            if (m_select_dataGridView.Rows.Count == 0)
            {
                return;
            }
            if(this.radioButton_exercise.Checked)
            {
                return;
            }
            // Function keys are handled by CheckKeys and stop here.
            if (CheckKeys(sender, e))
            {
                return;
            }
            try
            {
                DataGridViewRow selRow = m_select_dataGridView.CurrentRow;
                // With no current row, the move is measured from row 0.
                if (selRow == null)
                {
                    selRow = m_select_dataGridView.Rows[0];
                }
                int idx = m_select_dataGridView.Rows.IndexOf(selRow);

                // Up and Down move one row and stop at the ends. Row 0 does not go up, and the
                // last row does not go down.
                if (e.KeyCode == Keys.Up)
                {
                    if (idx - 1 >= 0)
                    {
                        selRow = m_select_dataGridView.Rows[idx - 1];
                        selRow.Selected = true;
                        showCurrenRow(selRow);
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (idx + 1 < m_select_dataGridView.Rows.Count)
                    {
                        selRow = m_select_dataGridView.Rows[idx + 1];
                        selRow.Selected = true;
                        showCurrenRow(selRow);
                    }
                }
                // The row is read aloud after every key that reaches this point, including keys
                // that moved nothing. The three checkboxes decide which parts are spoken.
                Utilities.ReadingRow(caller.gVars.vox, selRow, 
                    m_select_autoReading_word, 
                    m_select_autoReading_explanation, 
                    m_select_autoRead_example);
            }
            catch (Exception x)
            {
                string s = x.Message;
            }
        }

        private void m_select_dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (m_select_dataGridView.Rows.Count == 0)
            {
                return;
            }
            if(this.radioButton_exercise.Checked)
            {
                return;
            }
            // Header clicks report RowIndex -1, so the range test skips them.
            if (e.RowIndex >= 0 && e.RowIndex < m_select_dataGridView.Rows.Count)
            {
                m_select_dataGridView.Rows[e.RowIndex].Selected = true;
                showCurrenRow(m_select_dataGridView.Rows[e.RowIndex]);
                Utilities.ReadingRow(caller.gVars.vox, m_select_dataGridView.Rows[e.RowIndex],
                    m_select_autoReading_word, 
                    m_select_autoReading_explanation, 
                    m_select_autoRead_example);
            }
        }

        /// <summary>
        /// Returns true when a key was handled, and also when the grid is empty, so a caller can
        /// stop. F12 moves focus to the grid and selects its current row. F1, F2 and F3 pass 1, 2
        /// or 3 to ReadingSomething, matching the "[F1] Word", "[F2] Explanation" and "[F3]
        /// Example" labels, along with the word, explanation and example currently shown.
        /// </summary>
        private bool CheckKeys(object sender, KeyEventArgs e)
        {
            if (m_select_dataGridView.Rows.Count == 0)
            {
                return true;
            }
            if (e.KeyCode == Keys.F12)
            {
                m_select_dataGridView.Select();
                m_select_dataGridView.CurrentRow.Selected = true;
                return true;
            }
            if (e.KeyCode == Keys.F1)
            {
                Utilities.ReadingSomething(caller.gVars.vox, m_select_word.Text, m_select_le.GetExplanation(true), m_select_example.Text, 1, null);
                return true;
            }
            if (e.KeyCode == Keys.F2)
            {
                Utilities.ReadingSomething(caller.gVars.vox, m_select_word.Text, m_select_le.GetExplanation(true), m_select_example.Text, 2, null);
                return true;
            }
            if (e.KeyCode == Keys.F3)
            {
                Utilities.ReadingSomething(caller.gVars.vox, m_select_word.Text, m_select_le.GetExplanation(true), m_select_example.Text, 3, null);
                return true;
            }
            return false;
        }

        private void m_select_word_speech_Click(object sender, EventArgs e)
        {
            if (m_select_word.Text.Length > 0)
            {
                // The async flag lets Speak return at once, so focus moves back while the voice is
                // still speaking.
                caller.gVars.vox.Speak(m_select_word.Text, SpeechVoiceSpeakFlags.SVSFlagsAsync);
                m_select_word.Focus();
            }
        }

        private void m_select_explanation_speech_Click(object sender, EventArgs e)
        {
            // Speaks only when the panel reports an English explanation. The text spoken is
            // GetExplanation(true).
            if (m_select_le.HasEnglishExplanation())
            {
                caller.gVars.vox.Speak(m_select_le.GetExplanation(true), SpeechVoiceSpeakFlags.SVSFlagsAsync);
                m_select_le.SetTextFocus(1);
            }
        }

        private void m_select_example_speech_Click(object sender, EventArgs e)
        {
            if (m_select_example.Text.Length > 0)
            {
                caller.gVars.vox.Speak(m_select_example.Text, SpeechVoiceSpeakFlags.SVSFlagsAsync);
                m_select_example.Focus();
            }
        }

        /// <summary>
        /// These handlers only forward to CheckKeys, so the function keys work from whichever
        /// control has focus.
        /// </summary>
        private void radioButton_blank_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void radioButton_new_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void radioButton_general_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_autoReading_word_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_autoReading_explanation_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_autoRead_example_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }
        
        private void m_select_follow_word_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_follow_explanation_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_from_explanation_to_word_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_from_word_to_explanation_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_word_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_explanation_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void m_select_le_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_example_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_exercise_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_check_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeys(sender, e);
        }

        private void m_select_try_KeyDown(object sender, KeyEventArgs e)
        {
            // The CheckKeys result is not checked here, so a function key also goes on to recolor
            // the box.
            CheckKeys(sender, e);
            try
            {
                // KeyDown runs before the pressed key's character reaches Text. The color
                // therefore reflects the input as it was before this keystroke.
                SetTryBackGround();

                if (e.KeyCode == Keys.Enter)
                {
                    NewInputString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the prompt for row select_sort[select_loc]. In the explanation-prompt modes (By
        /// Explanation, From Explanation), the word and example are blanked and the explanation is
        /// shown. In the word-prompt modes, the word is shown and the explanation is emptied so the
        /// answer stays hidden. The example is never shown during a drill.
        /// </summary>
        private void DoExercise()
        {
            if (m_select_dataGridView.Rows.Count == 0)
            {
                return;
            }
            if (m_select_follow_explanation.Checked || m_select_from_explanation_to_word.Checked)
            {
                m_select_example.Text = "";
                m_select_word.Text = "";
                m_select_le.SetValues((string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["guid"].Value,
                    (string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["Explanation"].Value,
                    (string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["Explanation2"].Value);
            }
            else if (m_select_follow_word.Checked || m_select_from_word_to_explanation.Checked)
            {
                m_select_example.Text = "";
                m_select_word.Text = (string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["Word"].Value;
                m_select_le.SetValues((string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["guid"].Value,
                    "", "");
        }

            // Exercise mode reading
            if (m_select_autoReading_word.Checked && m_select_word.Text.Length > 0)
            {
                caller.gVars.vox.Speak(m_select_word.Text, SpeechVoiceSpeakFlags.SVSFlagsAsync);
            }
            if (m_select_autoReading_explanation.Checked && m_select_le.HasEnglishExplanation())
            {
                caller.gVars.vox.Speak(m_select_le.GetExplanation(true), SpeechVoiceSpeakFlags.SVSFlagsAsync);
            }
        }

        /// <summary>
        /// This event fires for both the button being checked and the one being cleared. While
        /// Exercise is on, DoExercise can run for each, and every run reads whichever mode is
        /// checked at that moment.
        /// </summary>
        private void m_select_follow_word_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_exercise.Checked)
            {
                DoExercise();
            }
        }

        private void m_select_follow_explanation_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_exercise.Checked)
            {
                DoExercise();
            }
        }

        private void m_select_from_explanation_to_word_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_exercise.Checked)
            {
                DoExercise();
            }
        }

        private void m_select_from_word_to_explanation_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_exercise.Checked)
            {
                DoExercise();
            }
        }

        /// <summary>
        /// Live hint while typing. The expected text is trimmed, and the input must be a
        /// case-insensitive prefix of it. By Explanation and From Word check against Explanation;
        /// By Word and From Explanation check against Word. Example: expected "Apple". "ap" is
        /// green, "ax" is coral, and empty input counts as a prefix, so it is green.
        /// </summary>
        private void SetTryBackGround()
        {
            string sInput = m_select_try.Text;
            if (m_select_follow_explanation.Checked || m_select_from_word_to_explanation.Checked)
            {
                string sExplanation = (string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["Explanation"].Value;
                if (sExplanation.Trim().StartsWith(sInput, StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    m_select_try.ForeColor = Color.DarkGreen;
                }
                else
                {
                    m_select_try.ForeColor = Color.Coral;
                }
            }
            else if (m_select_follow_word.Checked || m_select_from_explanation_to_word.Checked)
            {
                string sWord = (string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["Word"].Value;

                if (sWord.Trim().StartsWith(sInput, StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    m_select_try.ForeColor = Color.DarkGreen;
                }
                else
                {
                    m_select_try.ForeColor = Color.Coral;
                }
            }
        }

        /// <summary>
        /// New input value.
        /// </summary>
        public void NewInputString()
        {
            // Records the answer in the row's YouInput cell and colors it. The expected text must
            // equal the trimmed input exactly, case included, so "apple" against "Apple" turns
            // coral even though the live hint showed green. Empty input is colored green.
            string sInput = m_select_try.Text;
            if (m_select_follow_explanation.Checked || m_select_from_word_to_explanation.Checked)
            {
                m_select_dataGridView.Rows[select_sort[select_loc]].Cells["ExplanationYouInput"].Value = sInput;
                string sExplanation = (string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["Explanation"].Value;
                if (sInput != null && sInput.Length > 0 && !sExplanation.Equals(sInput.Trim()))
                {
                    m_select_dataGridView.Rows[select_sort[select_loc]].Cells["ExplanationYouInput"].Style.ForeColor = Color.Coral;
                }
                else
                {
                    m_select_dataGridView.Rows[select_sort[select_loc]].Cells["ExplanationYouInput"].Style.ForeColor = Color.Green;
                }
            }
            else if (m_select_follow_word.Checked || m_select_from_explanation_to_word.Checked)
            {
                m_select_dataGridView.Rows[select_sort[select_loc]].Cells["WordYouInput"].Value = sInput;
                string sWord = (string)m_select_dataGridView.Rows[select_sort[select_loc]].Cells["Word"].Value;
                if (sInput != null && sInput.Length > 0 && !sWord.Equals(sInput.Trim()))
                {
                    m_select_dataGridView.Rows[select_sort[select_loc]].Cells["WordYouInput"].Style.ForeColor = Color.Coral;
                }
                else
                {
                    m_select_dataGridView.Rows[select_sort[select_loc]].Cells["WordYouInput"].Style.ForeColor = Color.Green;
                }
            }

            // Advances circularly. With 3 rows, select_loc 2 becomes 3, equals Rows.Count, and
            // wraps to 0. DoExercise then shows the next prompt, and the box is emptied for the
            // next answer.
            ++select_loc;
            if (select_loc == m_select_dataGridView.Rows.Count)
            {
                select_loc = 0;
            }
            DoExercise();

            m_select_try.Text = "";
            m_select_try.Focus();
        }
        
        private void radioButton_none_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_none.Checked)
            {
                // With Blank status, the input box is disabled and emptied. The grid state is left
                // as it is.
                m_select_try.Enabled = false;
                m_select_try.Text = "";
            }
        }

        private void radioButton_exercise_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_exercise.Checked)
            {
                // The grid is hidden so the answers cannot be read while the drill runs.
                m_select_dataGridView.Enabled = false;
                m_select_dataGridView.Visible = false;
                m_select_try.Enabled = true;
                m_select_try.Focus();
                // A new order is drawn from the current array for the current row count on every
                // entry to Exercise. select_loc is not reset, so the drill continues from the same
                // position in the new order.
                select_sort = Utilities.ProduceRandom(select_sort, m_select_dataGridView.Rows.Count);
                DoExercise();
            }
            else
            {
                m_select_dataGridView.Enabled = true;
                m_select_dataGridView.Visible = true;

                // A cleared list (Blank, a new login, General cancelled) keeps select_loc but no row.
                if (select_loc > -1 && m_select_dataGridView.Rows.Count > 0)
                {
                    m_select_try.Enabled = false;
                    m_select_dataGridView.Select();
                    // On leaving Exercise, the row of the last prompt is selected and shown in
                    // full, answer included.
                    m_select_dataGridView.Rows[select_sort[select_loc]].Selected = true;
                    showCurrenRow(m_select_dataGridView.Rows[select_sort[select_loc]]);
                }
            }
        }

        private void radioButton_showInput_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Toggles the two answer columns together. Choosing Blank or Exercise unchecks
                // this option and hides them again.
                if (radioButton_showInput.Checked)
                {
                    m_select_dataGridView.Columns["WordYouInput"].Visible = true;
                    m_select_dataGridView.Columns["ExplanationYouInput"].Visible = true;
                }
                else
                {
                    m_select_dataGridView.Columns["WordYouInput"].Visible = false;
                    m_select_dataGridView.Columns["ExplanationYouInput"].Visible = false;
                }
            }
            catch
            {
            }
        }

        public void SetReminderWords(Dictionary<string, string> _words)
        {
            rcWords = _words;
            // Setting Checked in code does not raise Click, and the reminder handler is wired to
            // Click. It is called directly so rcWords is loaded.
            radioButton_reminder.Checked = true;
            radioButton_reminder_Click(null, null);
        }

        public void SetNewWords()
        {
            // If New is already checked, setting it again raises no CheckedChanged. In that case
            // the handler is called directly so the new words are reloaded.
            if (!radioButton_new.Checked)
                radioButton_new.Checked = true;
            else
                radioButton_new_CheckedChanged(null, null);
        }
    }
}
