/*
 * Shows one dictionary word in a form-like panel: the word, its pronunciation, type, explanations,
 * example, synonym, note and learning status. Callers call InitializeParams first to pick a mode,
 * which sets caller and decides which fields are editable and what the save button does. After
 * that, ShowDetail fills the fields either from a grid row or from the main dictionary row with a
 * given guid, and remembers that row as the target for later saves. In add-word mode, SubmitWord
 * and ExitAddNewWord check the typed fields and append a new row to the given table.
 * DrawPronouceBox splits the top line between the word box and the pronunciation box, and it runs
 * again after every fill and resize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;


namespace TalbeRel
{
    /// <summary>
    /// User control that shows and edits one word's details. Its controls are built in
    /// InitializeComponent, and its mode is chosen later by InitializeParams.
    /// </summary>
    public class WordDetail : UserControl
    {
        /// <summary>
        /// Grid row on display in list mode. button_update_Click writes edits here when it is
        /// non-null, and otherwise falls back to rowDic.
        /// </summary>
        private DataGridViewRow row;
        /// <summary>
        /// Main dictionary row found by ShowDetail(string). It is the save target in mode 3, and in
        /// modes 1 and 4 whenever row is null.
        /// </summary>
        private DataRow rowDic = null;
        /// <summary>
        /// Owning form, which supplies the user settings node, the main dictionary and the speech
        /// voice. It stays null until InitializeParams runs, so the speech buttons and
        /// ShowDetail(string) need it to be set first.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Mode chosen by InitializeParams. It decides which branch of button_update_Click saves,
        /// and whether DrawPronouceBox may hide the pronunciation box.
        /// </summary>
        int appType;//0--1--2--3--4

        /// <summary>
        /// Container that owns the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_learn;
        private System.Windows.Forms.TextBox m_type;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_note;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel m_comeFrom;
        private System.Windows.Forms.Button m_word_speech;
        private System.Windows.Forms.Label Word;
        private System.Windows.Forms.TextBox m_word;
        private System.Windows.Forms.Button m_example_speech;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_explanation_speech;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_example;
        private System.Windows.Forms.Label label_comeFrom;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TextBox m_synonym;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.CheckBox checkBox_note;
        private System.Windows.Forms.CheckBox checkBox_example;
        private System.Windows.Forms.CheckBox checkBox_explanation;
        private System.Windows.Forms.CheckBox checkBox_synonym;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label_reason;
        private System.Windows.Forms.TextBox m_sound;
        /// <summary>
        /// Button that picks which localized explanation the connected panels show. Its ShowCode
        /// starts at "-1" in the designer, and the ShowDetail overloads treat that value as "image
        /// not built yet".
        /// </summary>
        private ButtonLocalizedExplanationSelector leSelector;
        private LocalizedExplanationPanel m_lePanel;


        /// <summary>
        /// Builds the controls and attaches the tooltips. The mode stays 0 and no row is shown
        /// until InitializeParams and ShowDetail are called.
        /// </summary>
        public WordDetail()
        {
            InitializeComponent();
            this.appType = 0;
            this.row = null;

            //Initialize Botton's Tips
            toolTip.SetToolTip(m_word_speech, "Read Word");
            toolTip.SetToolTip(m_explanation_speech, "Read Explanation");
            toolTip.SetToolTip(m_example_speech, "Read Example");
            toolTip.SetToolTip(this.button_update, "Save Changes for Word");
        }

        /// <summary>
        /// Reads the "pronounce_type" attribute of the current user node, which defaults to "1". It
        /// also answers "1" while caller is still null, so layout code can call it before
        /// InitializeParams.
        /// </summary>
        string GetPronounceType()
        {
            if (!(this.caller == null))
            {
                return Utilities.GetElementAttribute(this.caller.gVars.curUsrNode, "pronounce_type", "1");
            }
            else
            {
                return "1";
            }
        }

        //0 in detail  1 in list  2 add new word  3 test  4 merge third party use
        public void InitializeParams(MainForm _caller, int _appType)
        {
            this.caller = _caller;
            this.appType = _appType;

            this.label_reason.Text = "";
            // List mode: only the note can be edited at first, and the explanation panel is
            // read-only until its checkbox is ticked.
            if (this.appType == 1)
            {
                this.checkBox_note.Checked = true;
                this.checkBox_synonym.Checked = false;
                this.checkBox_example.Checked = false;
                this.checkBox_explanation.Checked = false;

                // Raises the save button in its parent's z-order so that it draws above any
                // sibling that overlaps it.
                this.button_update.BringToFront();

                m_lePanel.InitializeLEPanel(this.caller, Color.Navy, Color.Empty, true, false, 11.0f, leSelector);//readonly
                leSelector.InitializeLESelector(this.caller, new LocalizedExplanationPanel[]{m_lePanel}, false);
            }
            else if (this.appType == 2)
            {
                this.checkBox_note.Visible = false;
                this.checkBox_synonym.Visible = false;
                this.checkBox_example.Visible = false;
                this.checkBox_explanation.Visible = false;                        
 
                this.m_word.ReadOnly = false;
                this.m_sound.ReadOnly = false;
                this.m_type.ReadOnly = false;
                this.m_synonym.ReadOnly = false;
                this.m_example.ReadOnly = false;
                this.m_note.ReadOnly = false;
                this.button_update.Visible = false;
                this.label_comeFrom.Visible = false;
                this.m_comeFrom.Visible = false;
                // label_learn has no learning status to show in this mode, so it holds an input
                // hint instead.
                this.label_learn.Text = "Pronounce should be in IPA";

                leSelector.InitializeLESelector(this.caller, new LocalizedExplanationPanel[]{m_lePanel}, true);

                m_lePanel.InitializeLEPanel(this.caller, Color.Black, Color.Empty, false, false, 11.0f, leSelector);//editable
                m_lePanel.IsNewWord = true;
            }
            else if(this.appType==3)
            {
                this.checkBox_note.Checked = true;
                this.checkBox_synonym.Checked = false;
                this.checkBox_example.Checked = false;
                this.checkBox_explanation.Checked = false;

                this.button_update.BringToFront();
                this.BorderStyle = BorderStyle.FixedSingle;

                leSelector.InitializeLESelector(this.caller, new LocalizedExplanationPanel[] { m_lePanel }, true);
                m_lePanel.InitializeLEPanel(this.caller, Color.Navy, Color.Empty, true, false, 11.0f, leSelector);//readonly
            }
            else if (this.appType == 4)
            {
                this.checkBox_note.Visible = false;
                this.checkBox_synonym.Visible = false;
                this.checkBox_example.Visible = false;
                this.checkBox_explanation.Visible = false;

                this.checkBox_note.Checked = true;
                this.checkBox_synonym.Checked = false;
                this.checkBox_example.Checked = false;
                this.checkBox_explanation.Checked = false;

                this.button_update.BringToFront();

                m_lePanel.InitializeLEPanel(this.caller, Color.Navy, Color.Empty, true, false, 11.0f, leSelector);//readonly
                leSelector.InitializeLESelector(this.caller, new LocalizedExplanationPanel[] { m_lePanel }, false);
            }
        }

        //0 in detail  1 in list  2 add new word  3 test  4 merge third party use
        public void InitializeParams(MainForm _caller, ButtonLocalizedExplanationSelector _leSelector)
        {
            this.caller = _caller;
            this.appType = 3;

            this.label_reason.Text = "";
            this.checkBox_note.Checked = true;
            this.checkBox_synonym.Checked = false;
            this.checkBox_example.Checked = false;
            this.checkBox_explanation.Checked = false;

            this.button_update.BringToFront();
            this.BorderStyle = BorderStyle.FixedSingle;

            _leSelector.AddConnectedPanel(this.m_lePanel);
            m_lePanel.InitializeLEPanel(this.caller, Color.Navy, Color.Empty, true, false, 11.0f, _leSelector);//readonly
            leSelector.InitializeLESelector(this.caller, new LocalizedExplanationPanel[]{}, false);
        }

        /// <summary>
        /// Shows a status message in the given color. Nothing else in the control reads it back.
        /// </summary>
        public void SetReason(string msg, Color color)
        {
            label_reason.ForeColor = color;
            label_reason.Text = msg;
        }

        /// <summary>
        /// Clears the fields, then deselects and forgets the grid row so that a later save cannot
        /// write to it. rowDic is not touched.
        /// </summary>
        public void CleanDetailRow()
        {
            CleanDetails();
            if (this.row != null)
            {
                if (this.row.Selected)
                {
                    this.row.Selected = false;
                }
                this.row = null;
            }
        }

        //in list form
        public void ShowDetail(DataGridViewRow _row)
        {
            if (this.row != null)
            {
                this.row.Selected = false;
            }
            this.row = _row;
            if (this.row == null)
            {
                CleanDetails();
            }
            else
            {
                this.row.Selected = true;
                if (!this.row.Displayed)
                {
                    // Any exception from setting the scroll index is swallowed, so the fields are
                    // still filled even when the grid cannot scroll to this row.
                    try
                    {
                        this.row.DataGridView.FirstDisplayedScrollingRowIndex = this.row.Index;
                    }
                    catch
                    {
                    }
                }

                //Check that selector need to initialize or not
                if (leSelector.ShowCode.Equals("-1"))
                {
                    leSelector.InitializeSelectorImage();
                }

                // The direct string casts expect these cells to hold strings; a DBNull value would
                // throw InvalidCastException. The explanation cells go through ToString instead,
                // and DBNull gives an empty string there.
                m_word.Text = (string)this.row.Cells["Word"].Value;
                // The stored pronunciation is converted by Respelling according to the user's
                // pronounce type before it is shown.
                m_sound.Text = Respelling.GetPronounce((string)this.row.Cells["sound"].Value, GetPronounceType());
                m_lePanel.SetValues(this.row.Cells["guid"].Value.ToString(), this.row.Cells["Explanation"].Value.ToString(), this.row.Cells["Explanation2"].Value.ToString());
                m_example.Text = (string)this.row.Cells["Example"].Value;
                m_comeFrom.Text = (string)this.row.Cells["ComeFrom"].Value;
                if (string.IsNullOrEmpty(this.m_comeFrom.Text.Trim()))
                {
                    this.label_comeFrom.Visible = false;
                }
                else
                {
                    this.label_comeFrom.Visible = true;
                }
                m_comeFrom.LinkVisited = false;
                m_synonym.Text = (string)this.row.Cells["Synonym"].Value;
                m_type.Text = (string)this.row.Cells["Type"].Value;
                m_note.Text = (string)this.row.Cells["note"].Value;

                // LastTryDate must hold a DateTime and is shown as year-month-day. TryTimes and
                // TryMark are compared as text, so numeric and string cells behave the same.
                string text = ((DateTime)this.row.Cells["LastTryDate"].Value).ToString("yyyy-MM-dd");
                string text2 = Convert.ToString(this.row.Cells["TryTimes"].Value);
                string text3 = Convert.ToString(this.row.Cells["TryMark"].Value);

                // Status rules: a mark of "0" always shows "New Word" and "-1" always shows
                // "Locked Word". With no tries, only marks "1" or "2" show the last date, and any
                // other mark gives an empty label; for example, TryTimes 0 with mark "3" shows
                // nothing. With tries recorded, any other mark is shown, so TryTimes 4 with mark
                // "5" reads "Last learning: <date>  Mark: 5".
                if (string.IsNullOrEmpty(text2) || text2.Equals("0"))
                {
                    if (text3.Equals("0"))
                    {
                        label_learn.Text = "New Word";
                    }
                    else if (text3.Equals("-1"))
                    {
                        label_learn.Text = "Locked Word";
                    }
                    else if (text3.Equals("1") || text3.Equals("2"))
                    {
                        label_learn.Text = "Last learning: " + text + "  Mark: " + text3;
                    }
                    else
                    {
                        label_learn.Text = "";
                    };
                }
                else if (text3.Equals("0") || text3.Equals("-1"))
                {
                    if (text3.Equals("0"))
                    {
                        label_learn.Text = "New Word";
                    }
                    else if (text3.Equals("-1"))
                    {
                        label_learn.Text = "Locked Word";
                    }
                }
                else
                {
                    label_learn.Text = "Last learning: " + text + "  Mark: " + text3;
                }

                // The word and pronunciation lengths have changed, so the top-line split is worked
                // out again.
                DrawPronouceBox();
            }
        }


        //in test form
        public DataRow ShowDetail(string guid)
        {
            //Check that selector need to initialize or not
            if (leSelector.ShowCode.Equals("-1"))
            {
                leSelector.InitializeSelectorImage();
            }

            DataTable dtTable = this.caller.GetMainDic();
            rowDic = null;
            //Find the row in main dictionary
            for (int i = 0; i < dtTable.Rows.Count; i++)
            {
                if (guid.Equals(dtTable.Rows[i]["guid"]))
                {
                    rowDic = dtTable.Rows[i];
                    break;
                }
            }
            //Transfer the row to detail
            if (rowDic != null)
            {
                m_word.Text = (string)rowDic["Word"];
                m_sound.Text = Respelling.GetPronounce((string)rowDic["sound"], GetPronounceType());
                // Unlike the grid overload, all columns here are cast directly, so a DBNull in any
                // of them throws.
                m_lePanel.SetValues((string)rowDic["guid"], (string)rowDic["Explanation"], (string)rowDic["Explanation2"]);
                m_example.Text = (string)rowDic["Example"];
                m_comeFrom.Text = (string)rowDic["ComeFrom"];
                if (string.IsNullOrEmpty(this.m_comeFrom.Text.Trim()))
                {
                    this.label_comeFrom.Visible = false;
                }
                else
                {
                    this.label_comeFrom.Visible = true;
                }
                m_comeFrom.LinkVisited = false;
                m_synonym.Text = (string)rowDic["Synonym"];
                m_type.Text = (string)rowDic["Type"];
                m_note.Text = (string)rowDic["note"];

                string curDate = ((DateTime)rowDic["LastTryDate"]).ToString("yyyy-MM-dd");
                string TryTimes = Convert.ToString(rowDic["TryTimes"]);
                string TryMark = Convert.ToString(rowDic["TryMark"]);

                if (string.IsNullOrEmpty(TryTimes) || TryTimes.Equals("0"))
                {
                    if (TryMark.Equals("0"))
                    {
                        label_learn.Text = "New Word";
                    }
                    else if (TryMark.Equals("-1"))
                    {
                        label_learn.Text = "Locked Word";
                    }
                    else if (TryMark.Equals("1"))
                    {
                        label_learn.Text = "Last learning: " + curDate + "  Mark: " + TryMark;
                    }
                    else
                    {
                        label_learn.Text = "";
                    };
                }
                else if (TryMark.Equals("0") || TryMark.Equals("-1"))
                {
                    if (TryMark.Equals("0"))
                    {
                        label_learn.Text = "New Word";
                    }
                    else if (TryMark.Equals("-1"))
                    {
                        label_learn.Text = "Locked Word";
                    }
                }
                else
                {
                    label_learn.Text = "Last learning: " + curDate + "  Mark: " + TryMark;
                }
                DrawPronouceBox();
            }
            // The same row stays in rowDic, so a later button_update_Click in mode 3 edits exactly
            // the row shown here.
            return rowDic;
        }

        /// <summary>
        /// Empties every field and the status label; row, rowDic and the reason label are left
        /// alone. Clearing m_word fires its TextChanged handler, which recolors the example box.
        /// </summary>
        void CleanDetails()
        {
            m_word.Text = "";
            m_sound.Text = "";
            m_lePanel.SetValues("", "", "");
            m_example.Text = "";
            m_comeFrom.Text = "";
            this.label_comeFrom.Visible = false;
            m_comeFrom.LinkVisited = false;
            m_synonym.Text = "";
            m_type.Text = "";
            m_note.Text = "";
            label_learn.Text = "";
        }

        void m_comeFrom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Lays out the word and pronunciation boxes on the top line. With pronounce type "0"
        /// outside add mode, the word takes the whole width and the pronunciation box gets zero
        /// width. Otherwise the width is split 3:2, and a box whose text needs more room gets it
        /// when both preferred widths fit together. Example at the default width of 353: wide=351,
        /// allWide=351-65-2=284, giving 170 and 113 (one pixel is lost to integer division). If the
        /// word needs 200 and the sound 60, the total of 260 fits, so the word gets 200 and the
        /// sound 84.
        /// </summary>
        void DrawPronouceBox()
        {
            int wide = this.Size.Width-2;   
            if (this.GetPronounceType().Equals("0") && this.appType!=2)
            {
                int wordWide = wide - m_word.Location.X - 2;
                m_word.Size = new Size(wordWide, m_word.Size.Height);
                m_sound.Location = new Point(m_word.Location.X + wordWide, m_word.Location.Y);
                m_sound.Size = new Size(0, m_word.Size.Height); ;
            }
            else
            {
                int allWide = wide - m_word.Location.X - 2;
                int wordWide = allWide * 3 / 5;
                int soundWide = allWide * 2 / 5;
                if (m_word.Text.Trim().Length > 0 && m_sound.Text.Trim().Length > 0)
                {
                    if (m_word.PreferredSize.Width + m_sound.PreferredSize.Width <= allWide)
                    {
                        if (m_word.PreferredSize.Width > wordWide)
                        {
                            wordWide = m_word.PreferredSize.Width;
                            soundWide = allWide - wordWide;
                        }
                        else if (m_sound.PreferredSize.Width > soundWide)
                        {
                            wordWide = allWide - m_sound.PreferredSize.Width;
                            soundWide = m_sound.PreferredSize.Width;
                        }
                    }
                }
                m_word.Size = new Size(wordWide, m_word.Size.Height);
                m_sound.Location = new Point(m_word.Location.X + wordWide, m_word.Location.Y);
                m_sound.Size = new Size(soundWide, m_word.Size.Height);
            }
        }

        //Load wordDetail
        void WordDetail_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stretches the right-hand fields to end 2 pixels inside the control and keeps the save
        /// button on the right edge. DrawPronouceBox runs first, because it also depends on the new
        /// width.
        /// </summary>
        void WordDetail_Resize(object sender, EventArgs args)
        {
            DrawPronouceBox();

            int wide = this.Size.Width-2;
            this.m_synonym.Size = new Size(wide - m_synonym.Location.X - 2, m_synonym.Size.Height);
            this.m_note.Size = new Size(wide - m_note.Location.X - 2, m_note.Size.Height);
            this.m_example.Size = new Size(wide - m_example.Location.X - 2, m_example.Size.Height);
            this.m_lePanel.Size = new Size(wide - m_lePanel.Location.X - 2, m_lePanel.Size.Height);
            button_update.Location = new Point(wide - button_update.Size.Width-2, button_update.Location.Y);
        }

        /// <summary>
        /// Saves the edited explanation, example, synonym and note after validation; type, word and
        /// pronunciation are never written back. In modes 1 and 4 the grid row is the target, or
        /// rowDic when no row is shown. Mode 3 always writes rowDic, which must have been set by
        /// ShowDetail(string), otherwise a NullReferenceException follows. In other modes the click
        /// does nothing.
        /// </summary>
        void button_update_Click(object sender, EventArgs e)
        {
            if (appType == 1 || appType == 4)//in List
            {
                string message = "";
                if (!this.m_lePanel.HasExplanations())
                {
                    message += "\n\rExplanation cannot be empty.";
                }
                if (m_example.Text.Trim().Length == 0)
                {
                    message += "\n\rExample cannot be empty.";
                }
                // An empty example reports only the emptiness message. A whitespace-only example
                // passes the null-or-empty test, so it is also checked for the word.
                if (!string.IsNullOrEmpty(m_example.Text) && !Utilities.WordsInExampleOnce(m_word.Text.Trim(), m_example.Text))
                {
                    message += "\n\rWord is not in Example or appears more than once.";
                }
                if (!string.IsNullOrEmpty(message))
                {
                    // Every reason is gathered first, so the user sees all failures in one message
                    // box, and nothing is saved.
                    message = "Update failed because of following reasons.\n\r" + message;
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Dictionary", message, "warning");
                }
                else
                {
                    if (row != null)
                    {
                        // The panel's two explanation strings go to separate columns, selected by
                        // the boolean argument.
                        row.Cells["Explanation"].Value = m_lePanel.GetExplanation(true);
                        row.Cells["Explanation2"].Value = m_lePanel.GetExplanation(false);
                        row.Cells["Example"].Value = m_example.Text.Trim();
                        row.Cells["Synonym"].Value = m_synonym.Text.Trim();
                        row.Cells["note"].Value = m_note.Text.Trim();
                        // The suffix is appended on every save, so an empty Antonym becomes "|M"
                        // after one save and "|M|M" after two.
                        row.Cells["Antonym"].Value = row.Cells["Antonym"].Value.ToString() + "|M";//M for Modified word
                    }
                    else
                    {
                        //We must set value to rowDic, because user can select other row after update
                        //then rowDic will not save the changes.
                        this.rowDic["Explanation"] = m_lePanel.GetExplanation(true);
                        this.rowDic["Explanation2"] = m_lePanel.GetExplanation(false);
                        this.rowDic["Example"] = m_example.Text.Trim();
                        this.rowDic["Synonym"] = m_synonym.Text.Trim();
                        this.rowDic["note"] = m_note.Text.Trim();
                        this.rowDic["Antonym"] = rowDic["Antonym"].ToString() + "|M";//M for Modified word
                    }
                }
            }
            else if(appType==3)//in Learn
            {
                // Mode 3 runs the same checks as list mode, but always saves into rowDic.
                string message = "";
                if (!this.m_lePanel.HasExplanations())
                {
                    message += "\n\rExplanation cannot be empty.";
                }
                if (m_example.Text.Trim().Length == 0)
                {
                    message += "\n\rExample cannot be empty.";
                }
                if (!string.IsNullOrEmpty(m_example.Text) && !Utilities.WordsInExampleOnce(m_word.Text.Trim(), m_example.Text))
                {
                    message += "\n\rWord is not in Example or appears more than once.";
                }
                if (!string.IsNullOrEmpty(message))
                {
                    message = "Update failed because of following reasons.\n\r" + message;
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Dictionary", message, "warning");
                }
                else
                {
                    //We must set value to rowDic, because user can select other row after update
                    //then rowDic will not save the changes.
                    this.rowDic["Explanation"] = m_lePanel.GetExplanation(true);
                    this.rowDic["Explanation2"] = m_lePanel.GetExplanation(false);
                    this.rowDic["Example"] = m_example.Text.Trim();
                    this.rowDic["Synonym"] = m_synonym.Text.Trim();
                    this.rowDic["note"] = m_note.Text.Trim();
                    this.rowDic["Antonym"] = rowDic["Antonym"].ToString() + "|M";//M for Modified word   
                }
            }
        }

        /// <summary>
        /// Ticking the box makes the note writable and puts the caret at its start; unticking makes
        /// it read-only again. The three handlers that follow work the same way for their own
        /// fields.
        /// </summary>
        void checkBox_note_CheckedChanged(object sender, EventArgs e)
        {
            m_note.ReadOnly = !checkBox_note.Checked;
            if (!m_note.ReadOnly)
            {
                this.SetTextFocus(m_note, 2);
            }
        }

        void checkBox_synonym_CheckedChanged(object sender, EventArgs e)
        {
            m_synonym.ReadOnly = !checkBox_synonym.Checked;
            if (!m_synonym.ReadOnly)
            {
                this.SetTextFocus(m_synonym, 2);
            }
        }

        void checkBox_explanation_CheckedChanged(object sender, EventArgs e)
        {
            m_lePanel.ReadOnly = !checkBox_explanation.Checked;
            if (!m_lePanel.ReadOnly)
            {
                m_lePanel.SetTextFocus(2);
            }
        }

        /// <summary>
        /// Enabling the example also recolors it right away, so a word missing from the example
        /// shows in red before any typing.
        /// </summary>
        void checkBox_example_CheckedChanged(object sender, EventArgs e)
        {
            m_example.ReadOnly = !checkBox_example.Checked;
            if (!m_example.ReadOnly)
            {
                //reset color
                m_example_TextChanged(null, null);
                this.SetTextFocus(m_example, 2);
            }
        }

        /// <summary>
        /// Speaks the word with the caller's voice. The box is selected first so the user sees
        /// which text is being read. caller must be set, since the voice comes from it.
        /// </summary>
        void m_word_speech_Click(object sender, EventArgs e)
        {
            if (m_word.Text.Length > 0)
            {
                SetTextFocus(m_word, 1);
                (caller.gVars.vox).Speak (this.m_word.Text, SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
            }
        }

        /// <summary>
        /// The first explanation string (GetExplanation(true)) is both the emptiness test and the
        /// text that is read aloud.
        /// </summary>
        void m_explanation_speech_Click(object sender, EventArgs e)
        {
            if (this.m_lePanel.GetExplanation(true).Length > 0)
            {
                this.m_lePanel.SetTextFocus(1);
                (caller.gVars.vox).Speak (this.m_lePanel.GetExplanation(true), SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
            }
        }

        void m_example_speech_Click(object sender, EventArgs e)
        {
            if (m_example.Text.Length > 0)
            {
                SetTextFocus(m_example, 1);
                (caller.gVars.vox).Speak (this.m_example.Text, SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
            }
        }

        /// <summary>
        /// Type 1 only activates the box; type 2 focuses it and places the caret at position 0 with
        /// nothing selected. Any other value does nothing.
        /// </summary>
        void SetTextFocus(TextBox textBox, int type)
        {
            if (type == 1)
            {
                textBox.Select();//run first
            }
            else if (type == 2)
            {
                textBox.Focus();
                textBox.Select(0, 0);
            }
        }

        /// <summary>
        /// The example check depends on both the word and the example, so a change to either
        /// recolors the example.
        /// </summary>
        void m_word_TextChanged(object sender, EventArgs e)
        {
            //also need check combination in example
            m_example_TextChanged(null, null);
        }

        void m_example_Click(object sender, EventArgs e)
        {
            m_example_TextChanged(null, null);
        }

        /// <summary>
        /// Shows the example in black when Utilities.WordsInExampleOnce accepts the trimmed word
        /// against the example, and in red otherwise. This is the same test the save and submit
        /// paths use to reject input.
        /// </summary>
        void m_example_TextChanged(object sender, EventArgs e)
        {
            if (Utilities.WordsInExampleOnce(m_word.Text.Trim(), m_example.Text))
            {
                m_example.ForeColor = Color.Black;
            }
            else
            {
                m_example.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Add-mode submit. Word, type, explanation and example must be non-empty, and the example
        /// must pass the word check. On failure every reason is shown together and the typed fields
        /// are kept; on success the word is appended and the form is cleared.
        /// </summary>
        public void SubmitWord(DataTable mainDic)
        {
            string message = "";
            if (m_word.Text.Trim().Length == 0)
            {
                message += "\n\rWord cannot be empty.";
            }
            if (m_type.Text.Trim().Length == 0)
            {
                message += "\n\rType cannot be empty.";
            }
            if (!this.m_lePanel.HasExplanations())
            {
                message += "\n\rExplanation cannot be empty.";
            }
            if (m_example.Text.Trim().Length == 0)
            {
                message += "\n\rExample cannot be empty.";
            }
            if (!string.IsNullOrEmpty(m_example.Text) && !Utilities.WordsInExampleOnce(m_word.Text.Trim(), m_example.Text))
            {
                message += "\n\rWord is not in Example or appears more than once.";
            }
            if (!string.IsNullOrEmpty(message))
            {
                message = "Add user word failed because of following reasons.\n\r" + message;
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Add User Word", message, "warning");
            }
            else
            {
                AddNewWordToTable(mainDic);
            }
        }

        /// <summary>
        /// Appends a new row holding the typed values and fixed defaults: TryTimes 0 and TryMark 0,
        /// so ShowDetail later shows it as "New Word", and DateTime.MinValue for the skip and fail
        /// days. Every column named here must exist in mainDic, because the DataRow indexer throws
        /// ArgumentException for an unknown name. Afterwards the input fields are emptied for the
        /// next entry.
        /// </summary>
        void AddNewWordToTable(DataTable mainDic)
        {
            DataRow newRow = mainDic.NewRow();
            newRow["Word"] = m_word.Text.Trim();
            newRow["Explanation"] = m_lePanel.GetExplanation(true);
            newRow["LastTryDate"] = DateTime.Now;
            newRow["TryTimes"] = 0;
            newRow["TryMark"] = 0;
            newRow["Example"] = m_example.Text.Trim();
            newRow["ComeFrom"] = "";
            newRow["Synonym"] = m_synonym.Text.Trim();
            newRow["Antonym"] = "";
            newRow["select"] = false;
            newRow["visible"] = true;
            // Format "b" gives the 32 hex digits with hyphens inside braces, and the "U" suffix
            // follows the closing brace.
            newRow["guid"] = Guid.NewGuid().ToString("b") + "U";
            // The type is normalized to end in exactly one dot: "n" becomes "n.", "adj. " becomes
            // "adj.", and " . " passes validation but is stored as ".".
            newRow["Type"] = m_type.Text.Trim(new char[] { '.', ' ' }) + ".";
            newRow["note"] = m_note.Text.Trim();
            newRow["rc"] = "";
            newRow["sc"] = "";
            newRow["SkipDay"] = DateTime.MinValue;
            newRow["FailDay"] = DateTime.MinValue;
            newRow["explanation2"] = m_lePanel.GetExplanation(false);
            newRow["sound1"] = "";
            newRow["sound2"] = "";
            newRow["sound"] = m_sound.Text.Trim();

            mainDic.Rows.Add(newRow);
            this.m_word.Text = "";
            this.m_type.Text = "";
            m_lePanel.SetValues("", "", "");
            this.m_example.Text = "";
            this.m_synonym.Text = "";
            this.m_note.Text = "";
            m_sound.Text = "";
        }

        /// <summary>
        /// Called when add mode closes. If the typed word would pass every SubmitWord check, it
        /// asks whether to save it and appends the word on "ok". An incomplete or blank form is
        /// dropped without a prompt. It always returns true, so closing is never blocked.
        /// </summary>
        public bool ExitAddNewWord(DataTable mainDic)
        {
            string message = "";
            if (m_word.Text.Trim().Length == 0)
            {
                message += "\n\rWord cannot be empty.";
            }
            if (m_type.Text.Trim().Length == 0)
            {
                message += "\n\rType cannot be empty.";
            }
            if (!this.m_lePanel.HasExplanations())
            {
                message += "\n\rExplanation cannot be empty.";
            }
            if (m_example.Text.Trim().Length == 0)
            {
                message += "\n\rExample cannot be empty.";
            }
            if (!string.IsNullOrEmpty(m_example.Text) && !Utilities.WordsInExampleOnce(m_word.Text.Trim(), m_example.Text))
            {
                message += "\n\rWord is not in Example or appears more than once.";
            }
            if (string.IsNullOrEmpty(message))
            {
                message = "You input one word but don't submit. Do you want to save it?\n\r"
                    + "\n\r(If yes, it will be submitted automatically before closing.)";
                string[] respond = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Add User Word", message, "ask", 0, 0);
                if (respond[0].Equals("ok"))
                {
                    AddNewWordToTable(mainDic);
                }
            }
            return true;
        }

        /// <summary>
        /// Releases the designer container, including the tooltip, only when disposing is true, and
        /// then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every control sits in one panel docked to fill the control, with a
        /// default size of 353 by 174, which is the width used in the DrawPronouceBox example.
        /// Texts such as "Reason" and "-1: locked" are design-time values: InitializeParams clears
        /// the reason label, and label_learn is overwritten by ShowDetail or by add mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WordDetail));
            this.label_learn = new System.Windows.Forms.Label();
            this.m_type = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_note = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_comeFrom = new System.Windows.Forms.LinkLabel();
            this.Word = new System.Windows.Forms.Label();
            this.m_word = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_example = new System.Windows.Forms.TextBox();
            this.label_comeFrom = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.m_lePanel = new LocalizedExplanationPanel();
            this.leSelector = new ButtonLocalizedExplanationSelector();
            this.m_sound = new System.Windows.Forms.TextBox();
            this.label_reason = new System.Windows.Forms.Label();
            this.checkBox_example = new System.Windows.Forms.CheckBox();
            this.checkBox_explanation = new System.Windows.Forms.CheckBox();
            this.checkBox_synonym = new System.Windows.Forms.CheckBox();
            this.checkBox_note = new System.Windows.Forms.CheckBox();
            this.button_update = new System.Windows.Forms.Button();
            this.m_synonym = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_word_speech = new System.Windows.Forms.Button();
            this.m_explanation_speech = new System.Windows.Forms.Button();
            this.m_example_speech = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_learn
            // 
            this.label_learn.AutoSize = true;
            this.label_learn.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label_learn.Location = new System.Drawing.Point(9, 158);
            this.label_learn.Name = "label_learn";
            this.label_learn.Size = new System.Drawing.Size(54, 13);
            this.label_learn.TabIndex = 15;
            this.label_learn.Text = "-1: locked";
            // 
            // m_type
            // 
            this.m_type.Location = new System.Drawing.Point(65, 32);
            this.m_type.Name = "m_type";
            this.m_type.ReadOnly = true;
            this.m_type.Size = new System.Drawing.Size(66, 20);
            this.m_type.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Type";
            // 
            // m_note
            // 
            this.m_note.Location = new System.Drawing.Point(65, 115);
            this.m_note.Name = "m_note";
            this.m_note.ReadOnly = true;
            this.m_note.Size = new System.Drawing.Size(282, 20);
            this.m_note.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Note";
            // 
            // m_comeFrom
            // 
            this.m_comeFrom.AutoSize = true;
            this.m_comeFrom.Location = new System.Drawing.Point(268, 158);
            this.m_comeFrom.Name = "m_comeFrom";
            this.m_comeFrom.Size = new System.Drawing.Size(23, 13);
            this.m_comeFrom.TabIndex = 19;
            this.m_comeFrom.TabStop = true;
            this.m_comeFrom.Text = "link";
            this.m_comeFrom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_comeFrom_LinkClicked);
            // 
            // Word
            // 
            this.Word.AutoSize = true;
            this.Word.Location = new System.Drawing.Point(28, 4);
            this.Word.Name = "Word";
            this.Word.Size = new System.Drawing.Size(33, 13);
            this.Word.TabIndex = 1;
            this.Word.Text = "Word";
            // 
            // m_word
            // 
            this.m_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_word.ForeColor = System.Drawing.Color.Navy;
            this.m_word.Location = new System.Drawing.Point(65, 5);
            this.m_word.Name = "m_word";
            this.m_word.ReadOnly = true;
            this.m_word.Size = new System.Drawing.Size(168, 26);
            this.m_word.TabIndex = 2;
            this.m_word.TextChanged += new System.EventHandler(this.m_word_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Explanation";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Example";
            // 
            // m_example
            // 
            this.m_example.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_example.Location = new System.Drawing.Point(65, 79);
            this.m_example.Multiline = true;
            this.m_example.Name = "m_example";
            this.m_example.ReadOnly = true;
            this.m_example.Size = new System.Drawing.Size(282, 35);
            this.m_example.TabIndex = 7;
            this.m_example.TextChanged += new System.EventHandler(this.m_example_TextChanged);
            this.m_example.Click += new System.EventHandler(this.m_example_Click);
            // 
            // label_comeFrom
            // 
            this.label_comeFrom.AutoSize = true;
            this.label_comeFrom.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label_comeFrom.Location = new System.Drawing.Point(194, 158);
            this.label_comeFrom.Name = "label_comeFrom";
            this.label_comeFrom.Size = new System.Drawing.Size(73, 13);
            this.label_comeFrom.TabIndex = 7;
            this.label_comeFrom.Text = "Example From";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.m_lePanel);
            this.panel.Controls.Add(this.leSelector);
            this.panel.Controls.Add(this.m_sound);
            this.panel.Controls.Add(this.label_reason);
            this.panel.Controls.Add(this.checkBox_example);
            this.panel.Controls.Add(this.checkBox_explanation);
            this.panel.Controls.Add(this.checkBox_synonym);
            this.panel.Controls.Add(this.checkBox_note);
            this.panel.Controls.Add(this.button_update);
            this.panel.Controls.Add(this.m_synonym);
            this.panel.Controls.Add(this.label6);
            this.panel.Controls.Add(this.m_comeFrom);
            this.panel.Controls.Add(this.Word);
            this.panel.Controls.Add(this.label_learn);
            this.panel.Controls.Add(this.label_comeFrom);
            this.panel.Controls.Add(this.m_word_speech);
            this.panel.Controls.Add(this.m_example);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.m_note);
            this.panel.Controls.Add(this.m_type);
            this.panel.Controls.Add(this.m_explanation_speech);
            this.panel.Controls.Add(this.label5);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.m_example_speech);
            this.panel.Controls.Add(this.label4);
            this.panel.Controls.Add(this.m_word);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(353, 174);
            this.panel.TabIndex = 34;
            // 
            // m_lePanel
            // 
            this.m_lePanel.Location = new System.Drawing.Point(65, 53);
            this.m_lePanel.Name = "m_lePanel";
            this.m_lePanel.ReadOnly = false;
            this.m_lePanel.Size = new System.Drawing.Size(282, 24);
            this.m_lePanel.TabIndex = 6;
            // 
            // leSelector
            // 
            this.leSelector.Location = new System.Drawing.Point(17, 66);
            this.leSelector.Name = "leSelector";
            this.leSelector.ShowCode = "-1";
            this.leSelector.Size = new System.Drawing.Size(18, 12);
            this.leSelector.TabIndex = 28;
            // 
            // m_sound
            // 
            this.m_sound.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_sound.ForeColor = System.Drawing.Color.Navy;
            this.m_sound.Location = new System.Drawing.Point(232, 5);
            this.m_sound.Name = "m_sound";
            this.m_sound.ReadOnly = true;
            this.m_sound.Size = new System.Drawing.Size(115, 26);
            this.m_sound.TabIndex = 3;
            // 
            // label_reason
            // 
            this.label_reason.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label_reason.Location = new System.Drawing.Point(3, 137);
            this.label_reason.Name = "label_reason";
            this.label_reason.Size = new System.Drawing.Size(59, 13);
            this.label_reason.TabIndex = 27;
            this.label_reason.Text = "Reason";
            this.label_reason.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_example
            // 
            this.checkBox_example.AutoSize = true;
            this.checkBox_example.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_example.Location = new System.Drawing.Point(252, 137);
            this.checkBox_example.Name = "checkBox_example";
            this.checkBox_example.Size = new System.Drawing.Size(63, 17);
            this.checkBox_example.TabIndex = 26;
            this.checkBox_example.Text = "Example";
            this.checkBox_example.UseVisualStyleBackColor = true;
            this.checkBox_example.CheckedChanged += new System.EventHandler(this.checkBox_example_CheckedChanged);
            // 
            // checkBox_explanation
            // 
            this.checkBox_explanation.AutoSize = true;
            this.checkBox_explanation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_explanation.Location = new System.Drawing.Point(174, 137);
            this.checkBox_explanation.Name = "checkBox_explanation";
            this.checkBox_explanation.Size = new System.Drawing.Size(78, 17);
            this.checkBox_explanation.TabIndex = 25;
            this.checkBox_explanation.Text = "Explanation";
            this.checkBox_explanation.UseVisualStyleBackColor = true;
            this.checkBox_explanation.CheckedChanged += new System.EventHandler(this.checkBox_explanation_CheckedChanged);
            // 
            // checkBox_synonym
            // 
            this.checkBox_synonym.AutoSize = true;
            this.checkBox_synonym.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_synonym.Location = new System.Drawing.Point(110, 137);
            this.checkBox_synonym.Name = "checkBox_synonym";
            this.checkBox_synonym.Size = new System.Drawing.Size(66, 17);
            this.checkBox_synonym.TabIndex = 24;
            this.checkBox_synonym.Text = "Synonym";
            this.checkBox_synonym.UseVisualStyleBackColor = true;
            this.checkBox_synonym.CheckedChanged += new System.EventHandler(this.checkBox_synonym_CheckedChanged);
            // 
            // checkBox_note
            // 
            this.checkBox_note.AutoSize = true;
            this.checkBox_note.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_note.Location = new System.Drawing.Point(65, 137);
            this.checkBox_note.Name = "checkBox_note";
            this.checkBox_note.Size = new System.Drawing.Size(46, 17);
            this.checkBox_note.TabIndex = 23;
            this.checkBox_note.Text = "Note";
            this.checkBox_note.UseVisualStyleBackColor = true;
            this.checkBox_note.CheckedChanged += new System.EventHandler(this.checkBox_note_CheckedChanged);
            // 
            // button_update
            // 
            this.button_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_update.Image = global::TalbeRel.Properties.Resources.save;
            this.button_update.Location = new System.Drawing.Point(323, 136);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(25, 25);
            this.button_update.TabIndex = 22;
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // m_synonym
            // 
            this.m_synonym.Location = new System.Drawing.Point(190, 32);
            this.m_synonym.Name = "m_synonym";
            this.m_synonym.ReadOnly = true;
            this.m_synonym.Size = new System.Drawing.Size(157, 20);
            this.m_synonym.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(136, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Synonym";
            // 
            // m_word_speech
            // 
            this.m_word_speech.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_word_speech.BackgroundImage")));
            this.m_word_speech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_word_speech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_word_speech.Location = new System.Drawing.Point(39, 20);
            this.m_word_speech.Name = "m_word_speech";
            this.m_word_speech.Size = new System.Drawing.Size(19, 12);
            this.m_word_speech.TabIndex = 16;
            this.m_word_speech.UseVisualStyleBackColor = true;
            this.m_word_speech.Click += new System.EventHandler(this.m_word_speech_Click);
            // 
            // m_explanation_speech
            // 
            this.m_explanation_speech.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_explanation_speech.BackgroundImage")));
            this.m_explanation_speech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_explanation_speech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_explanation_speech.Location = new System.Drawing.Point(39, 66);
            this.m_explanation_speech.Name = "m_explanation_speech";
            this.m_explanation_speech.Size = new System.Drawing.Size(19, 12);
            this.m_explanation_speech.TabIndex = 17;
            this.m_explanation_speech.UseVisualStyleBackColor = true;
            this.m_explanation_speech.Click += new System.EventHandler(this.m_explanation_speech_Click);
            // 
            // m_example_speech
            // 
            this.m_example_speech.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_example_speech.BackgroundImage")));
            this.m_example_speech.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_example_speech.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_example_speech.Location = new System.Drawing.Point(39, 93);
            this.m_example_speech.Name = "m_example_speech";
            this.m_example_speech.Size = new System.Drawing.Size(19, 12);
            this.m_example_speech.TabIndex = 18;
            this.m_example_speech.UseVisualStyleBackColor = true;
            this.m_example_speech.Click += new System.EventHandler(this.m_example_speech_Click);
            // 
            // WordDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WordDetail";
            this.Size = new System.Drawing.Size(353, 174);
            this.Load += new System.EventHandler(this.WordDetail_Load);
            this.Resize += new System.EventHandler(this.WordDetail_Resize);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
