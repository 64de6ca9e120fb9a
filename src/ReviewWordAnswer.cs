/*
 * Shows a popup for one row of a DataGridView: the word, its example text, and up to five
 * candidate explanations from the row's Explanation combo cell, plus a sixth "Do Not Select"
 * choice. ShowWordOnPanel places the popup and loads a row, and ShowWordByRow refills the controls
 * from a row. Picking a choice writes the matching combo item into the cell. It then either closes
 * the popup through the parent ReviewPanel or, in zoom mode, jumps to the next row whose check
 * cell is not true. RedrawControl rescales every child from layout values captured in the
 * constructor, so the same layout fits the default box or the whole flow panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    public partial class ReviewWordAnswer : UserControl
    {
        /// <summary>
        /// Grid row being shown; every handler reads and writes its Word, Example, Explanation and
        /// check cells.
        /// </summary>
        DataGridViewRow     row;

        /// <summary>
        /// Area the popup is positioned against; set by ShowWordOnPanel and required before the
        /// zoom button is used.
        /// </summary>
        FlowLayoutPanel     flowPanel;
        ReviewWordPanel     wordPanel;

        /// <summary>
        /// Re-entrancy guard for RefreshRadioButtons. While it is true, the CheckedChanged events
        /// raised by setting a button in code do not close the popup or change the row.
        /// </summary>
        bool                initialFlag;
        bool                showExample;
        bool                zoom;

        /// <summary>
        /// Left inset shared by the word label, text boxes and radio buttons, taken from the
        /// designer position of rich_explanation (14).
        /// </summary>
        int                 tab;

        /// <summary>
        /// The designer Y positions and fonts below are the baselines that RedrawControl multiplies
        /// by its scale factor k.
        /// </summary>
        int                 wordPosition;
        Font                wordFont;

        int                 midPanelPosition;
        Font                exampleFont;
        Font                explanationFont;

        int                 answerPosition;
        Font                answerFont;

        string              curExplanation = "";

        /// <summary>
        /// Default popup box. The control itself is sized to 99% of it rounded up: 321 gives 318
        /// and 221 gives 219, the designer size.
        /// </summary>
        int                 explanationPanelWidth = 321;
        int                 explanationPanelHeight = 221;

        /// <summary>
        /// When false, the popup hides itself as soon as the mouse or focus leaves it.
        /// </summary>
        bool                answerKept = true;

        public ReviewWordAnswer()
        {
            // The baselines must be read after InitializeComponent, because they come from the
            // designer layout.
            InitializeComponent();

            tab = rich_explanation.Location.X;

            wordPosition = label_word.Location.Y;
            // Clones keep the baselines unchanged when RedrawControl assigns scaled fonts to the
            // controls.
            wordFont = (Font)label_word.Font.Clone();

            midPanelPosition = panel2.Location.Y;
            exampleFont = (Font)rich_example.Font.Clone();
            explanationFont = (Font)radioButton_a1.Font.Clone();

            answerPosition = rich_explanation.Location.Y;
            answerFont = (Font)rich_explanation.Font.Clone();

            toolTip.SetToolTip(button_close, "Close");
            toolTip.SetToolTip(button_zoom, "Zoom Out");
            toolTip.SetToolTip(button_previous, "Previous Word");
            toolTip.SetToolTip(button_next, "Next Word");

            showExample = false;
            toolTip.SetToolTip(button_options, "Word's Example");
            button_options.Image = TalbeRel.Properties.Resources.smallexample;

            // panel2 sits in front of the answer choices in z-order and covers the same band, so
            // hiding it reveals the choices.
            panel2.Visible = showExample;


            RedrawControl();
        }

        /// <summary>
        /// Lays out every child for the current zoom and showExample state. The outer box is the
        /// flow panel size when zoomed, or the default box otherwise.
        /// </summary>
        private void RedrawControl()
        {
            int d, e;

            if (zoom && flowPanel != null)
            {
                d = flowPanel.Size.Width - 3;
                e = flowPanel.Size.Height - 2;

                button_zoom.Image = TalbeRel.Properties.Resources.smallzoomin;
                toolTip.SetToolTip(button_zoom, "Zoom In");
            }
            else
            {
                d = explanationPanelWidth - 3;
                e = explanationPanelHeight - 2;

                button_zoom.Image = TalbeRel.Properties.Resources.smallzoomout;
                toolTip.SetToolTip(button_zoom, "Zoom Out");
            }

            button_next.Visible = zoom;
            button_previous.Visible = zoom;

            if (showExample)
            {
                button_options.Image = TalbeRel.Properties.Resources.smalloptions;
                toolTip.SetToolTip(button_options, "Answer Options");
            }
            else
            {
                toolTip.SetToolTip(button_options, "Word's Example");
                button_options.Image = TalbeRel.Properties.Resources.smallexample;
            }

            // Default case: d = 318, e = 219, so the inner panel is 310 x 211.
            panel.Size = new Size(d - 8, e - 8);

            // The five small buttons are right-aligned 23 px apart; at width 310, close is at x =
            // 277 and previous at x = 185.
            button_close.Location = new Point(panel.Size.Width - 23 - 10, 5);
            button_zoom.Location = new Point(panel.Size.Width - 46 - 10, 5);
            button_options.Location = new Point(panel.Size.Width - 69 - 10, 5);
            button_next.Location = new Point(panel.Size.Width - 92 - 10, 5);
            button_previous.Location = new Point(panel.Size.Width - 115 - 10, 5);
            

            // Vertical scale against the default height. By default k = 219/221 ≈ 0.991, which
            // leaves fonts unchanged; a 440 px tall flow panel gives e = 438 and k ≈ 1.98.
            float   k = (float)(e * 1.0 / explanationPanelHeight);

            label_word.Location = new Point(tab, (int)(wordPosition * k));
            label_word.Font = AdjustFont(wordFont, 1 * k);

            rich_explanation.Location = new Point(tab, (int)(answerPosition * k));
            // The explanation box fills from its scaled Y to 5 px above the panel bottom. By
            // default Y = (int)(154*0.991) = 152 and the height is 211 - 152 - 5 = 54.
            rich_explanation.Size = new Size(panel.Size.Width - 2 * tab, panel.Size.Height - rich_explanation.Location.Y - 5);
            rich_explanation.Font = AdjustFont(answerFont, 1 * k);

            panel2.Location = new Point(0, (int)(midPanelPosition * k));
            // panel2 spans from its scaled top down to the explanation box: by default from 24 to
            // 152, a height of 128.
            panel2.Size = new Size(panel.Size.Width, -panel2.Location.Y + rich_explanation.Location.Y);

            rich_example.Location = new Point(tab, (int)(3 * k));
            rich_example.Size = new Size(panel2.Size.Width - 2 * tab, panel2.Size.Width - 8);
            rich_example.Font = AdjustFont(exampleFont, 1 * k);

            // This is integer division before the float conversion, so a height of 128 gives 21
            // rather than 21.33. The six choices are stacked in equal bands starting at panel2's
            // top.
            float   kk = panel2.Size.Height / 6;

            radioButton_a1.Location = new Point(tab, (int)(panel2.Location.Y + 0 * kk));
            radioButton_a2.Location = new Point(tab, (int)(panel2.Location.Y + 1 * kk));
            radioButton_a3.Location = new Point(tab, (int)(panel2.Location.Y + 2 * kk));
            radioButton_a4.Location = new Point(tab, (int)(panel2.Location.Y + 3 * kk));
            radioButton_a5.Location = new Point(tab, (int)(panel2.Location.Y + 4 * kk));
            radioButton_a6.Location = new Point(tab, (int)(panel2.Location.Y + 5 * kk));

            radioButton_a1.Size = new Size(panel2.Size.Width - 2 * tab, (int)kk);
            radioButton_a2.Size = new Size(panel2.Size.Width - 2 * tab, (int)kk);
            radioButton_a3.Size = new Size(panel2.Size.Width - 2 * tab, (int)kk);
            radioButton_a4.Size = new Size(panel2.Size.Width - 2 * tab, (int)kk);
            radioButton_a5.Size = new Size(panel2.Size.Width - 2 * tab, (int)kk);
            radioButton_a6.Size = new Size(panel2.Size.Width - 2 * tab, (int)kk);

            radioButton_a1.Font = AdjustFont(explanationFont, 1 * k);
            radioButton_a2.Font = AdjustFont(explanationFont, 1 * k);
            radioButton_a3.Font = AdjustFont(explanationFont, 1 * k);
            radioButton_a4.Font = AdjustFont(explanationFont, 1 * k);
            radioButton_a5.Font = AdjustFont(explanationFont, 1 * k);
            radioButton_a6.Font = AdjustFont(explanationFont, 1 * k);
        }

        /// <summary>
        /// Returns the baseline font itself when k is within 10% of 1. Otherwise it scales the size
        /// and switches to bold above 12 pt; for example 9.75 * 1.98 ≈ 19.3 gives bold.
        /// </summary>
        private Font AdjustFont(Font stdFont, float k)
        {
            if (k > 0.9 && k < 1.1)
                return (stdFont);

            float   size = stdFont.Size * k;

            return (new Font(stdFont.FontFamily, size, size > 12 ? FontStyle.Bold : FontStyle.Regular));
        }

        /// <summary>
        /// Positions the popup near the word panel, clamped so the default box stays inside the
        /// flow panel, then loads the row. If the flow panel is smaller than the box, the clamped
        /// point falls outside it and nothing is shown or loaded.
        /// </summary>
        public void ShowWordOnPanel(FlowLayoutPanel _flowPanel, ReviewWordPanel _wordPanel, DataGridViewRow _row, bool _answerKept)
        {
            flowPanel = _flowPanel;
            wordPanel = _wordPanel;
            row = _row;

            answerKept = _answerKept;

            int     d, e;

            // The word panel's location is relative to the flow panel, so adding the two gives
            // coordinates in this control's parent.
            d = flowPanel.Location.X + wordPanel.Location.X;
            e = flowPanel.Location.Y + wordPanel.Location.Y;

            // Example: flow panel at (0, 30) with size 600 x 400, and word panel at (450, 300).
            // Then d = 450 is pulled back to 279, and e = 330 is pulled back to 209.
            if (d + explanationPanelWidth > flowPanel.Location.X + flowPanel.Size.Width)
                d = flowPanel.Location.X + flowPanel.Size.Width - explanationPanelWidth;

            if (e + explanationPanelHeight > flowPanel.Location.Y + flowPanel.Size.Height)
                e = flowPanel.Location.Y + flowPanel.Size.Height - explanationPanelHeight;

            if (d >= flowPanel.Location.X && e >= flowPanel.Location.Y)
            {
                if (zoom)
                {
                    Size = new Size(flowPanel.Width - 4, flowPanel.Height - 4);
                    Location = new Point(2, flowPanel.Location.Y + 2);
                }
                else
                {
                    Size = new Size((int)Math.Ceiling(explanationPanelWidth * 0.99),
                        (int)Math.Ceiling(explanationPanelHeight * 0.99));
                    Location = new Point(d, e);
                }

                RedrawControl();
                ShowWordByRow(row);
                if (!Visible)
                    Visible = true;
            }
        }

        /// <summary>
        /// Moves step rows through the grid, wrapping at either end, and skips rows whose check
        /// cell is true. The first unchecked row replaces the current one through the parent
        /// ReviewPanel. The current row is tested last, and if every row is checked nothing
        /// happens.
        /// </summary>
        private void GetNewRow(int step)
        {
            if (row == null)
                return;

            int     n = row.DataGridView.Rows.Count;
            int     startIndex = row.Index;
            // Example: 5 rows, current index 4, step 1, so the first candidate is index 0.
            int     k = GetPositiveMod(row.Index, step, n);

            for (int i = 0; i < n; i++)
            {
                if (row.DataGridView.Rows[k].Cells["check"].Value != null && (bool)row.DataGridView.Rows[k].Cells["check"].Value)
                    k = GetPositiveMod(k, step, n);
                else
                {
                    ((ReviewPanel)Parent).HideReviewWordAnswer(row.DataGridView.Rows[startIndex], false);
                    ((ReviewPanel)Parent).ShowReviewAnswer(row.DataGridView.Rows[k]);

                    return;
                }
            }
        }

        /// <summary>
        /// Adds step and wraps once into 0..mod-1. This holds while the step's magnitude is at most
        /// mod; for example val 0, step -1, mod 5 gives 4.
        /// </summary>
        private int GetPositiveMod(int val, int step, int mod)
        {
            int res = val + step;
            if (res < 0)
                res = mod + res;

            if (res >= mod)
                res -= mod;

            return (res);
        }

        /// <summary>
        /// Resets to the answer view and fills the label, example and choices from the row. Combo
        /// item 0 is the "none" entry, so buttons a1 to a5 show items 1 to 5. With 3 items, only a1
        /// and a2 are visible.
        /// </summary>
        public void ShowWordByRow(DataGridViewRow _row)
        {
            showExample = false;
            panel2.Visible = showExample;

            row = _row;

            label_word.Text = row.Cells["Word"].Value.ToString();

            // The example's RTF is cleared before new text is set, and the word is then passed to
            // Utilities.SetRtfStringColor together with the RTF color tag "\cf1 ".
            rich_example.Rtf = "";
            rich_example.Text = row.Cells["Example"].Value.ToString();
            Utilities.SetRtfStringColor(rich_example, label_word.Text, "\\cf1 ");

            // The cell holds fewer than five choices when the dictionary has fewer fitting words;
            // the buttons past them are hidden.
            DataGridViewComboBoxCell    cell = (DataGridViewComboBoxCell)row.Cells["Explanation"];
            RadioButton[] choices = { radioButton_a1, radioButton_a2, radioButton_a3, radioButton_a4, radioButton_a5 };
            for (int i = 0; i < choices.Length; i++)
            {
                choices[i].Visible = i + 1 < cell.Items.Count;
                choices[i].Text = i + 1 < cell.Items.Count ? ((ExplanationItem)cell.Items[i + 1]).ToString() : null;
            }

            RefreshRadioButtons(true);
        }

        /// <summary>
        /// With initial true, it checks the button whose text equals the cell's current explanation
        /// and falls back to a6. The CheckedChanged this raises writes the same item back, or item
        /// 0 for a6, but then returns at once because of initialFlag. With initial false, which
        /// means a user pick, it advances when zoomed and otherwise closes the popup.
        /// </summary>
        private void RefreshRadioButtons(Boolean initial)
        {
            if (initialFlag)
                return;

            // Set before the Checked assignments below so that their event handlers return early.
            initialFlag = initial;

            curExplanation = ((ExplanationItem)row.Cells["Explanation"].Value).ToString();
            rich_explanation.Text = curExplanation;

            if (initial)
            {
                // No meaning picked yet: the hidden buttons' empty text must not match it.
                if (curExplanation.Length == 0)
                    radioButton_a6.Checked = true;
                else if (radioButton_a1.Text.Equals(curExplanation))
                    radioButton_a1.Checked = true;
                else if (radioButton_a2.Text.Equals(curExplanation))
                    radioButton_a2.Checked = true;
                else if (radioButton_a3.Text.Equals(curExplanation))
                    radioButton_a3.Checked = true;
                else if (radioButton_a4.Text.Equals(curExplanation))
                    radioButton_a4.Checked = true;
                else if (radioButton_a5.Text.Equals(curExplanation))
                    radioButton_a5.Checked = true;
                else
                    radioButton_a6.Checked = true;
            }
            else
            {
                // Zoom mode keeps the popup open and moves on to the next unchecked row after each
                // answer.
                if (zoom)
                    GetNewRow(1);
                else
                    ((ReviewPanel)Parent).HideReviewWordAnswer(row, true);
            }

            // Cleared on every path so that the next user pick is processed.
            initialFlag = false;
        }

        /// <summary>
        /// Hovering a choice previews its text in the explanation box; the MouseLeave handlers put
        /// back the committed explanation.
        /// </summary>
        private void radioButton_a1_MouseEnter(object sender, EventArgs e)
        {
            rich_explanation.Text = radioButton_a1.Text;
        }

        private void radioButton_a2_MouseEnter(object sender, EventArgs e)
        {
            rich_explanation.Text = radioButton_a2.Text;
        }

        private void radioButton_a3_MouseEnter(object sender, EventArgs e)
        {
            rich_explanation.Text = radioButton_a3.Text;
        }

        private void radioButton_a4_MouseEnter(object sender, EventArgs e)
        {
            rich_explanation.Text = radioButton_a4.Text;
        }

        private void radioButton_a5_MouseEnter(object sender, EventArgs e)
        {
            rich_explanation.Text = radioButton_a5.Text;
        }

        /// <summary>
        /// Hovering the a6 choice clears the preview.
        /// </summary>
        private void radioButton1_MouseEnter(object sender, EventArgs e)
        {
            rich_explanation.Text = "";
        }

        private void radioButton1_MouseLeave(object sender, EventArgs e)
        {
            rich_explanation.Text = curExplanation;
        }

        private void radioButton_a5_MouseLeave(object sender, EventArgs e)
        {
            rich_explanation.Text = curExplanation;
        }

        private void radioButton_a4_MouseLeave(object sender, EventArgs e)
        {
            rich_explanation.Text = curExplanation;
        }

        private void radioButton_a3_MouseLeave(object sender, EventArgs e)
        {
            rich_explanation.Text = curExplanation;
        }

        private void radioButton_a2_MouseLeave(object sender, EventArgs e)
        {
            rich_explanation.Text = curExplanation;
        }

        private void radioButton_a1_MouseLeave(object sender, EventArgs e)
        {
            rich_explanation.Text = curExplanation;
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so only the newly checked one
        /// acts. The number passed is its combo item index.
        /// </summary>
        private void radioButton_a1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_a1.Checked)
            {
                SetSelectedExplanation(1);
                RefreshRadioButtons(false);
            }
        }

        private void radioButton_a2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_a2.Checked)
            {
                SetSelectedExplanation(2);
                RefreshRadioButtons(false);
            }
        }

        private void radioButton_a3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_a3.Checked)
            {
                SetSelectedExplanation(3);
                RefreshRadioButtons(false);
            }
        }

        private void radioButton_a4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_a4.Checked)
            {
                SetSelectedExplanation(4);
                RefreshRadioButtons(false);
            }
        }

        private void radioButton_a5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_a5.Checked)
            {
                SetSelectedExplanation(5);
                RefreshRadioButtons(false);
            }
        }

        /// <summary>
        /// The a6 choice maps to item 0, the "none" entry.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_a6.Checked)
            {
                SetSelectedExplanation(0);
                RefreshRadioButtons(false);
            }
        }

        /// <summary>
        /// Commits the choice by storing the combo item at index in the row's Explanation cell,
        /// which RefreshRadioButtons then reads back.
        /// </summary>
        private void SetSelectedExplanation(int index)
        {
            DataGridViewComboBoxCell    cell = (DataGridViewComboBoxCell)row.Cells["Explanation"];
            cell.Value = (ExplanationItem)cell.Items[index];
        }

        private void panel_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Auto-hide applies only when the caller did not ask for the answer to be kept.
        /// </summary>
        private void ReviewWordAnswer_MouseLeave(object sender, EventArgs e)
        {
            if (answerKept)
                return;

            ((ReviewPanel)Parent).HideReviewWordAnswer(row, true);
        }

        private void ReviewWordAnswer_Leave(object sender, EventArgs e)
        {
            if (answerKept)
                return;

            ((ReviewPanel)Parent).HideReviewWordAnswer(row, true);
        }

        /// <summary>
        /// Closing always hides through the parent, whatever answerKept is.
        /// </summary>
        public void button_close_Click(object sender, EventArgs e)
        {
            ((ReviewPanel)Parent).HideReviewWordAnswer(row, true);
        }

        /// <summary>
        /// Toggles between the example view and the answer choices, and swaps the icon and tooltip
        /// in the same pairing RedrawControl uses.
        /// </summary>
        private void button_options_Click(object sender, EventArgs e)
        {
            showExample = !showExample;
            panel2.Visible = showExample;

            if (showExample)
            {
                button_options.Image = TalbeRel.Properties.Resources.smalloptions;
                toolTip.SetToolTip(button_options, "Answer Options");
            }
            else
            {
                toolTip.SetToolTip(button_options, "Word's Example");
                button_options.Image = TalbeRel.Properties.Resources.smallexample;
            }

        }

        /// <summary>
        /// Switches between the default box and filling the flow panel, using the same clamped
        /// placement as ShowWordOnPanel. If the box cannot fit, the size is left unchanged but the
        /// zoom state still flips.
        /// </summary>
        private void button_zoom_Click(object sender, EventArgs e)
        {
            zoom = !zoom;

            int     d, f;

            d = flowPanel.Location.X + wordPanel.Location.X;
            f = flowPanel.Location.Y + wordPanel.Location.Y;

            if (d + explanationPanelWidth > flowPanel.Location.X + flowPanel.Size.Width)
                d = flowPanel.Location.X + flowPanel.Size.Width - explanationPanelWidth;

            if (f + explanationPanelHeight > flowPanel.Location.Y + flowPanel.Size.Height)
                f = flowPanel.Location.Y + flowPanel.Size.Height - explanationPanelHeight;

            if (d >= flowPanel.Location.X && f >= flowPanel.Location.Y)
            {
                if (zoom)
                {
                    Size = new Size(flowPanel.Width - 4, flowPanel.Height - 4);
                    // When zoomed, the popup is inset 2 px from the flow panel's top and placed at
                    // x = 2, not offset by the flow panel's X.
                    Location = new Point(2, flowPanel.Location.Y + 2);
                }
                else
                {
                    Size = new Size((int)Math.Ceiling(explanationPanelWidth * 0.99),
                        (int)Math.Ceiling(explanationPanelHeight * 0.99));
                    Location = new Point(d, f);
                }
            }
            
            button_next.Visible = zoom;
            button_previous.Visible = zoom;

            RedrawControl();
            // Reloading the row also switches back to the answer choices and re-syncs the checked
            // button.
            ShowWordByRow(row);

            Refresh();
        }

        /// <summary>
        /// Previous and Next are visible only in zoom mode; they step over rows whose check cell is
        /// true.
        /// </summary>
        private void button_previous_Click(object sender, EventArgs e)
        {
            GetNewRow(-1);
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            GetNewRow(1);
        }

    }
}
