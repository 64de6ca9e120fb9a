/*
 * A user control for choosing words from another grid and the new mark to give them: either 1 to 4
 * is added to the current value, or a fixed mark from 2 to 8 is set. The two-argument constructor
 * builds a five-column grid and labels each set option with its review duration. SetInitialValues
 * then picks default options, and AddSelectedWordsFromGrid copies rows in from a caller's grid.
 * The caller afterwards reads GetSkipListItems for the checked guids and GetSkipMark to turn each
 * original mark into the new one. Clicking a checkbox or explanation cell shows the full
 * explanation in a floating text box over the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    public partial class SkipMarks : UserControl
    {
        private GlobalVars gVars;
        /// <summary>
        /// Source of the option values read in the constructor, and handed to the explanation
        /// helper.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Raised while AddSelectedWordsFromGrid fills the grid, so the cell handlers that check it
        /// return at once instead of reacting to programmatic changes.
        /// </summary>
        private bool updating = false;

        /// <summary>
        /// The string GetMark hands back, initialised to "2".
        /// </summary>
        private string mark = "2";
        /// <summary>
        /// Looks up explanation text for a row by its guid.
        /// </summary>
        private LocalizedExplanationHelper leHelper;

        /// <summary>
        /// Builds only the designer controls; the grid columns and the helper come from the other
        /// constructor, which the grid and mark methods rely on.
        /// </summary>
        public SkipMarks()
        {
            InitializeComponent();
        }

        public SkipMarks(GlobalVars _gVars, MainForm _caller)
        {
            InitializeComponent();
            gVars = _gVars;
            caller = _caller;

            // Column order matters: index 0 (Check) and index 3 (Explanation) are used by position
            // in GetSkipListItems, the click handlers, the context menu and ShowExplanation.
            DataGridViewCheckBoxColumn checkCol = new DataGridViewCheckBoxColumn();
            checkCol.ValueType = typeof(Boolean);
            checkCol.HeaderText = "";
            checkCol.Visible = true;
            checkCol.ReadOnly = false;
            checkCol.Width = 26;
            checkCol.Name = "Check";
            dataGridView.Columns.Add(checkCol);


            DataGridViewTextBoxColumn wordCol = new DataGridViewTextBoxColumn();
            wordCol.ValueType = typeof(String);
            wordCol.HeaderText = "Word";
            wordCol.Visible = true;
            wordCol.ReadOnly = true;
            wordCol.Width = 150;
            wordCol.Name = "Word";
            dataGridView.Columns.Add(wordCol);

            DataGridViewTextBoxColumn guidCol = new DataGridViewTextBoxColumn();
            guidCol.ValueType = typeof(String);
            guidCol.HeaderText = "guid";
            guidCol.Visible = false;
            guidCol.ReadOnly = true;
            guidCol.Width = 50;
            guidCol.Name = "guid";
            dataGridView.Columns.Add(guidCol);

            // Visible column that shows the explanation only for checked rows and is blank
            // otherwise.
            DataGridViewTextBoxColumn expCol = new DataGridViewTextBoxColumn();
            expCol.ValueType = typeof(String);
            expCol.HeaderText = "Explanation";
            expCol.Visible = true;
            expCol.ReadOnly = true;
            expCol.Width = 260;
            expCol.Name = "Explanation";
            dataGridView.Columns.Add(expCol);

            // Hidden column that always keeps the full explanation, so it can be copied back into
            // Explanation when a row is checked again.
            DataGridViewTextBoxColumn explanationCol = new DataGridViewTextBoxColumn();
            explanationCol.ValueType = typeof(String);
            explanationCol.HeaderText = "Exp";
            explanationCol.Visible = false;
            explanationCol.ReadOnly = true;
            explanationCol.Width = 160;
            explanationCol.Name = "Exp";
            dataGridView.Columns.Add(explanationCol);

            // Reads the interval pattern and the day limit from the options, falling back to "[4]"
            // and "100", and labels each set option 2 to 8 with the duration GetDuration reports
            // for that mark.
            ReviewPatttern pattern = new ReviewPatttern(caller.gVars.GetSelectNodeValue("review_interval_pattern", "option", "[4]"), caller.gVars.GetSelectNodeValue("maximum_review_days", "option", "100"));
            radioButton_2.Text = "Set as: 2 (" + Convert.ToString(pattern.GetDuration(2)) + " days review)";
            radioButton_3.Text = "Set as: 3 (" + Convert.ToString(pattern.GetDuration(3)) + " days review)";
            radioButton_4.Text = "Set as: 4 (" + Convert.ToString(pattern.GetDuration(4)) + " days review)";
            radioButton_5.Text = "Set as: 5 (" + Convert.ToString(pattern.GetDuration(5)) + " days review)";
            radioButton_6.Text = "Set as: 6 (" + Convert.ToString(pattern.GetDuration(6)) + " days review)";
            radioButton_7.Text = "Set as: 7 (" + Convert.ToString(pattern.GetDuration(7)) + " days review)";
            radioButton_8.Text = "Set as: 8 (" + Convert.ToString(pattern.GetDuration(8)) + " days review)";

            
            radioButton_p1.Text = "Add 1 ";
            radioButton_p2.Text = "Add 2 ";
            radioButton_p3.Text = "Add 3 ";
            radioButton_p4.Text = "Add 4 ";

            leHelper = new LocalizedExplanationHelper(caller);

            // Hidden until ShowExplanation places and shows it.
            textBox_explanation.Visible = false;
       }

        /// <summary>
        /// Both branches check the ignore box and select set option 2; type 1 disables Add 1 and
        /// preselects Add 2, any other type preselects Add 1.
        /// </summary>
        public void SetInitialValues(int type)
        {
            checkBox_ignore.Checked = true;

            if (type == 1)
            {
                radioButton_p1.Enabled = false;
                radioButton_p2.Checked = true;
                radioButton_2.Checked = true;
                tabControl.SelectedIndex = 0;
            }
            else
            {
                radioButton_p1.Checked = true;
                radioButton_2.Checked = true;
                tabControl.SelectedIndex = 2;
            }
        }

        public string GetMark()
        {
            return mark;
        }

        public void AddSelectedWordsFromGrid(DataGridView grid, string columnHeader)
        {
            // Set before clearing so the value-change and click handlers ignore the rows being
            // added.
            updating = true;

            dataGridView.Rows.Clear();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Source rows whose Explanation cell is empty are not copied.
                if (!string.IsNullOrEmpty(grid.Rows[i].Cells["Explanation"].Value.ToString()))
                {
                    // A null selection cell counts as unchecked.
                    bool sel = false;
                    if (grid.Rows[i].Cells[columnHeader].Value != null)
                    {
                        sel = (bool)grid.Rows[i].Cells[columnHeader].Value;
                    }
                    string wordVal = grid.Rows[i].Cells["Word"].Value.ToString();
                    string guidVal = grid.Rows[i].Cells["guid"].Value.ToString();
                    // The full text always goes into the hidden Exp cell; the visible Explanation
                    // cell gets it only when the source row arrives checked.
                    string langExp = leHelper.GetExplanationsByGuid(guidVal, null, 1);

                    dataGridView.Rows.Add();
                    DataGridViewRow dstRow = dataGridView.Rows[dataGridView.RowCount - 1];

                    dstRow.Cells["Word"].Value = wordVal;
                    dstRow.Cells["guid"].Value = guidVal;
                    dstRow.Cells["check"].Value = sel;
                    dstRow.Cells["Explanation"].Value = "";
                    dstRow.Cells["Exp"].Value = langExp;
                    if (sel)
                    {
                        dstRow.Cells["Explanation"].Value = langExp;
                    }
                }
            }

            updating = false;
        }

        /// <summary>
        /// Collects the guid of every checked row, in grid order; an empty grid gives an empty
        /// list.
        /// </summary>
        public List<string> GetSkipListItems()
        {
            List<string> answer = new List<string>();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                bool sel = false;
                if (row.Cells[0].Value != null)
                {
                    // FormattedValue gives the committed checkbox state; a null cell counts as
                    // unchecked.
                    sel = (Boolean)row.Cells[0].FormattedValue;
                }
                if (sel)
                {
                    answer.Add(row.Cells["guid"].Value.ToString());
                }
            }

            return answer;
        }

        /// <summary>
        /// Tab 0 is the Add page and adds to the original, so with Add 2 checked 3.5 becomes 5.5;
        /// any other tab replaces it with a fixed mark. If no option on the chosen tab is checked,
        /// the original comes back unchanged.
        /// </summary>
        public double GetSkipMark(double original)
        {
            double answer = original;
            if (tabControl.SelectedIndex == 0)
            {
                // direct add
                if (radioButton_p1.Checked)
                {
                    answer = answer + 1;
                }
                else if (radioButton_p2.Checked)
                {
                    answer = answer + 2;
                }
                else if (radioButton_p3.Checked)
                {
                    answer = answer + 3;
                }
                else if (radioButton_p4.Checked)
                {
                    answer = answer + 4;
                }
            }
            else
            {
                // direct set
                if (radioButton_2.Checked)
                {
                    answer = 2;
                }
                else if (radioButton_3.Checked)
                {
                    answer = 3;
                }
                else if (radioButton_4.Checked)
                {
                    answer = 4;
                }
                else if (radioButton_5.Checked)
                {
                    answer = 5;
                }
                else if (radioButton_6.Checked)
                {
                    answer = 6;
                }
                else if (radioButton_7.Checked)
                {
                    answer = 7;
                }
                else if (radioButton_8.Checked)
                {
                    answer = 8;
                }

                // The ignore box applies only to set marks: with set 4 and an original of 6 the
                // result stays 6, but with set 4 and an original of 3 it becomes 4.
                if (checkBox_ignore.Checked && answer < original)
                {
                    answer = original;
                }
            }

            return answer;
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Takes its text from the current cell only when that cell is in the Explanation
            // column and has a value.
            if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == 3 && dataGridView.CurrentCell.Value != null)
            {
                toolStripMenuItem.Text = dataGridView.CurrentCell.Value.ToString();
            }
        }

        private void contextMenuStrip_MouseLeave(object sender, EventArgs e)
        {
            contextMenuStrip.Close();
        }

        /// <summary>
        /// Hides the popup as soon as the pointer leaves it.
        /// </summary>
        private void textBox_explanation_MouseLeave(object sender, EventArgs e)
        {
            textBox_explanation.Visible = false;
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (updating)
            {
                return;
            }
        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// A click on any cell hides the popup; CellContentClick can show it again afterwards.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            textBox_explanation.Visible = false;
        }

        /// <summary>
        /// Routes the second click of a double-click through the same logic as a single click.
        /// </summary>
        private void dataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView_CellContentClick(sender, e);
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks that happen during a bulk fill are ignored.
            if (updating)
            {
                return;
            }
            // Any exception in this handler, such as from a header click whose row index is -1, is
            // discarded.
            try
            {
                if (e.ColumnIndex == 0)
                {
                    bool sel = false;
                    if (dataGridView.Rows[e.RowIndex].Cells[0].Value != null)
                    {
                        // EditedFormattedValue is read because the checkbox edit is not yet
                        // committed when this event fires, so it gives the state the user just
                        // clicked to.
                        sel = (Boolean)dataGridView.Rows[e.RowIndex].Cells[0].EditedFormattedValue;
                    }
                    if (sel)
                    {
                        // Checking copies the hidden full text into the visible column and pops it
                        // up; unchecking blanks the column and hides the popup.
                        dataGridView.Rows[e.RowIndex].Cells["Explanation"].Value = dataGridView.Rows[e.RowIndex].Cells["Exp"].Value.ToString();
                        ShowExplanation(dataGridView.Rows[e.RowIndex].Cells["Exp"].Value.ToString(), e.RowIndex);
                    }
                    else
                    {
                        dataGridView.Rows[e.RowIndex].Cells["Explanation"].Value = "";
                        textBox_explanation.Visible = false;
                    }
                    dataGridView.Refresh();
                }
                else if (e.ColumnIndex == 3)
                {
                    string exp = "";
                    if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        exp = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    }

                    if (!String.IsNullOrEmpty(exp))
                    {
                        // Makes the clicked cell current so the Explanation-column check below and
                        // the context menu both see it.
                        dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == 3 && dataGridView.CurrentCell.Value != null)
                        {
                            ShowExplanation(dataGridView.CurrentCell.Value.ToString(), e.RowIndex);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Places the popup at the top-left of the row's Explanation cell, converted from grid to
        /// control coordinates by adding the grid's Left and Top. Its height is scaled to the text,
        /// and it is moved left or up when it would cross the form's right edge or the grid's
        /// bottom.
        /// </summary>
        private void ShowExplanation(string text, int rowIndex)
        {
            // With the row height of 28, this is 33 pixels (33.6 truncated).
            int rowMargin = (int)(dataGridView.RowTemplate.Height * 1.2);

            //メッセージを設定します。
            textBox_explanation.Text = text;

            //表示位置を計算する
            int pointX = dataGridView.Left + dataGridView.GetCellDisplayRectangle(3, rowIndex, false).Left;
            int pointY = dataGridView.Top + dataGridView.GetCellDisplayRectangle(3, rowIndex, false).Top;

            // サイズを計算する
            int newHeight = textBox_explanation.PreferredSize.Height * (textBox_explanation.PreferredSize.Width + 100) / textBox_explanation.Size.Width + 18;
            textBox_explanation.Size = new Size(textBox_explanation.Size.Width, newHeight);

            //図柄の幅にあわせて表示位置をずらす
            if (textBox_explanation.Size.Width + pointX - 8 > this.ParentForm.Size.Width)
            {
                pointX = this.ParentForm.Size.Width - textBox_explanation.Size.Width - 8;
            }
            //図柄の高さにあわせて表示位置をずらす
            if (newHeight + pointY - dataGridView.Top + rowMargin > dataGridView.Height)
            {
                pointY = dataGridView.Top + dataGridView.Height - newHeight - rowMargin;
            }

            //図柄の表示位置を設定する
            textBox_explanation.Location = new Point(pointX, pointY);

            //図柄の表示を行う。
            textBox_explanation.Visible = true;
            // Keeps the popup above the grid it overlaps.
            textBox_explanation.BringToFront();
        }
    }
}
