/*
 * Shows a grid of the dictionary's words that still pass the "new" test, each with a drop-down
 * where the user picks a mark level or lock, and writes the picks back only after the user
 * confirms. Load builds the columns, creates a floating WordDetail panel and fills rows from the
 * main form's dictionary table. Save counts the rows whose pick is not "New", asks for
 * confirmation, and hands ApplySaveJob to the shared input box, which updates each picked word's
 * status by its hidden guid. Double-clicking a cell opens the detail panel next to that cell; a
 * single click outside the pick column hides it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace TalbeRel
{
    public class PlanMarkKnown : UserControl
    {
        /// <summary>
        /// Main form that supplies the dictionary table, rows looked up by guid, settings through
        /// gVars, and the work date.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Created once in Load; the null check stops a second Load from replacing it.
        /// </summary>
        private GridHelper gridExerciseHelper;
        private System.ComponentModel.IContainer components;
        private Panel panel;
        /// <summary>
        /// Floating detail panel that lies over the grid inside the same panel. Load brings it to
        /// the front, and the cell handlers show, hide and place it.
        /// </summary>
        private WordDetail wordDetail;
        private DataGridView dataGridView;

        /// <summary>
        /// Builds the controls only; caller stays null.
        /// </summary>
        public PlanMarkKnown()
        {
            InitializeComponent();
        }

        public PlanMarkKnown(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
        }

        /// <summary>
        /// Column order matters elsewhere. Word is 0 and MarkedGroup is 1, both frozen, so the
        /// click handlers and the X position code can test for index 1 and start summing widths at
        /// index 2. Cells are later addressed by the Name values, so the names here must match
        /// LoadNewWords and the save code.
        /// </summary>
        private void PlanMarkKnown_Load(object sender, EventArgs e)
        {
            //word
            DataGridViewTextBoxColumn col_Word = new DataGridViewTextBoxColumn();
            col_Word.ValueType = typeof(string);
            col_Word.HeaderText = "Word";
            col_Word.Visible = true;
            col_Word.ReadOnly = true;
            col_Word.Name = "Word";
            col_Word.Width = 100;
            col_Word.Frozen = true;
            col_Word.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(col_Word);
            //marked group
            DataGridViewComboBoxColumn col_MarkedGroup = new DataGridViewComboBoxColumn();
            col_MarkedGroup.ValueType = typeof(string);
            col_MarkedGroup.HeaderText = "Marked Group";
            col_MarkedGroup.Width = 150;
            col_MarkedGroup.ReadOnly = false;
            col_MarkedGroup.Name = "MarkedGroup";
            col_MarkedGroup.Frozen = true;
            col_MarkedGroup.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(col_MarkedGroup);
            //type
            DataGridViewTextBoxColumn col_Type = new DataGridViewTextBoxColumn();
            col_Type.ValueType = typeof(string);
            col_Type.HeaderText = "Type";
            col_Type.Visible = true;
            col_Type.ReadOnly = true;
            col_Type.Name = "Type";
            col_Type.Width = 40;
            col_Type.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(col_Type);

            // Hidden key column; the save and double-click code use its value to find the
            // dictionary row again.
            DataGridViewTextBoxColumn col_guid = new DataGridViewTextBoxColumn();
            col_guid.ValueType = typeof(string);
            col_guid.HeaderText = "guid";
            col_guid.Visible = false;
            col_guid.ReadOnly = true;
            col_guid.Name = "guid";
            col_guid.Width = 40;
            dataGridView.Columns.Add(col_guid);


            // Starts hidden; the AdjustExplanationColumns call below is given the grid after this
            // column exists.
            DataGridViewTextBoxColumn col_Explanation2 = new DataGridViewTextBoxColumn();
            col_Explanation2.ValueType = typeof(string);
            col_Explanation2.HeaderText = "Localized Explanation";
            col_Explanation2.Visible = false;
            col_Explanation2.ReadOnly = true;
            col_Explanation2.Width = 180;
            col_Explanation2.Name = "Explanation2";
            col_Explanation2.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(col_Explanation2);


            DataGridViewTextBoxColumn col_Explanation = new DataGridViewTextBoxColumn();
            col_Explanation.ValueType = typeof(string);
            col_Explanation.HeaderText = "Explanation";
            col_Explanation.Visible = true;
            col_Explanation.ReadOnly = true;
            col_Explanation.Width = 180;
            col_Explanation.Name = "Explanation";
            col_Explanation.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(col_Explanation);

            DataGridViewTextBoxColumn col_Example = new DataGridViewTextBoxColumn();
            col_Example.ValueType = typeof(string);
            col_Example.HeaderText = "Example";
            col_Example.Visible = true;
            col_Example.ReadOnly = true;
            col_Example.Width = 380;
            col_Example.Name = "Example";
            col_Example.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(col_Example);

            //adjust
            new LocalizedExplanationHelper(caller).AdjustExplanationColumns(dataGridView);

            //grid exercise helper
            if (gridExerciseHelper == null)
                gridExerciseHelper = new GridHelper(dataGridView, 1, 1, 1);

            //word detail
            wordDetail.BorderStyle = BorderStyle.Fixed3D;
            wordDetail.Visible = false;
            wordDetail.BringToFront();
            wordDetail.InitializeParams(caller, 4);
            wordDetail.BorderStyle = BorderStyle.FixedSingle;
            wordDetail.BackColor = Color.AliceBlue;


            LoadNewWords();
        }

        /// <summary>
        /// Adds one grid row per dictionary row that WordStatusTestNew accepts and whose "rc" text
        /// does not start with "1". Rows are appended in dictionary order, and every row starts
        /// with the pick "New".
        /// </summary>
        private void LoadNewWords()
        {
            DataTable mainDic = caller.GetMainDic();
            for (int i = 0; i < mainDic.Rows.Count; i++)
            {
                if (ContentUtilities.WordStatusTestNew(mainDic.Rows[i], false) && !mainDic.Rows[i]["rc"].ToString().StartsWith("1"))
                {
                    dataGridView.Rows.Add();
                    // Rows.Add() appends at the end, so the row just added is the last one.
                    DataGridViewRow row = dataGridView.Rows[dataGridView.RowCount - 1];
                    row.Cells["Word"].Value = mainDic.Rows[i]["Word"].ToString();
                    row.Cells["Type"].Value = mainDic.Rows[i]["Type"].ToString();
                    row.Cells["guid"].Value = mainDic.Rows[i]["guid"].ToString();
                    row.Cells["Explanation2"].Value = mainDic.Rows[i]["Explanation2"].ToString();
                    row.Cells["Explanation"].Value = mainDic.Rows[i]["Explanation"].ToString();
                    row.Cells["Example"].Value = mainDic.Rows[i]["Example"].ToString();
                    //marked group
                    SetGroupCell((DataGridViewComboBoxCell)row.Cells["MarkedGroup"]);
                }
            }
        }

        /// <summary>
        /// Fills one row's drop-down. The day counts come from a ReviewPatttern built from the
        /// "review_interval_pattern" and "maximum_review_days" options, with defaults "[4]" and
        /// "100". The pattern is built again for every row. Each label starts with "Mark N", which
        /// ApplySaveJob later matches by prefix, so the label text and the prefix tests must change
        /// together.
        /// </summary>
        private void SetGroupCell(DataGridViewComboBoxCell cell)
        {
            cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            ReviewPatttern reviewPattern = new ReviewPatttern(caller.gVars.GetSelectNodeValue("review_interval_pattern", "option", "[4]"), caller.gVars.GetSelectNodeValue("maximum_review_days", "option", "100"));
            cell.Items.Clear();
            cell.Items.Add("New");
            cell.Items.Add("Mark 2: " + Convert.ToString(reviewPattern.GetDuration(2)) + " days review");
            cell.Items.Add("Mark 4: " + Convert.ToString(reviewPattern.GetDuration(4)) + " days review");
            cell.Items.Add("Mark 6: " + Convert.ToString(reviewPattern.GetDuration(6)) + " days review");
            cell.Items.Add("Mark 8: " + Convert.ToString(reviewPattern.GetDuration(8)) + " days review");
            cell.Items.Add("Mark 10: " + Convert.ToString(reviewPattern.GetDuration(10)) + " days review");
            cell.Items.Add("Locked");
            cell.Value = "New";
        }

        /// <summary>
        /// For each row whose pick is not "New", finds the dictionary row by guid and calls
        /// WordStatusAdjust. "Mark N" picks use SKIPTO with level N, and "Locked" uses LOCKED with
        /// -1. The prefixes do not overlap: "Mark 10" does not start with "Mark 2" through "Mark
        /// 8", so the test order does not change the result. The wait cursor covers the whole loop.
        /// </summary>
        private void ApplySaveJob()
        {
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                string markedGroup = dataGridView.Rows[i].Cells["MarkedGroup"].Value.ToString();
                if (markedGroup.Equals("New"))
                    continue;
                string guid = dataGridView.Rows[i].Cells["guid"].Value.ToString();
                if (markedGroup.StartsWith("Mark 2"))
                    ContentUtilities.WordStatusAdjust(caller.GetMainDicRowByGuid(guid), ContentUtilities.SKIPTO, Utilities.workDate.NowF(caller), 2);
                else if (markedGroup.StartsWith("Mark 4"))
                    ContentUtilities.WordStatusAdjust(caller.GetMainDicRowByGuid(guid), ContentUtilities.SKIPTO, Utilities.workDate.NowF(caller), 4);
                else if (markedGroup.StartsWith("Mark 6"))
                    ContentUtilities.WordStatusAdjust(caller.GetMainDicRowByGuid(guid), ContentUtilities.SKIPTO, Utilities.workDate.NowF(caller), 6);
                else if (markedGroup.StartsWith("Mark 8"))
                    ContentUtilities.WordStatusAdjust(caller.GetMainDicRowByGuid(guid), ContentUtilities.SKIPTO, Utilities.workDate.NowF(caller), 8);
                else if (markedGroup.StartsWith("Mark 10"))
                    ContentUtilities.WordStatusAdjust(caller.GetMainDicRowByGuid(guid), ContentUtilities.SKIPTO, Utilities.workDate.NowF(caller), 10);
                else if (markedGroup.StartsWith("Locked"))
                    ContentUtilities.WordStatusAdjust(caller.GetMainDicRowByGuid(guid), ContentUtilities.LOCKED, Utilities.workDate.NowF(caller), -1);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only counts the changed rows. If none changed, nothing is asked and nothing is written.
        /// </summary>
        public void Save()
        {
            int count = 0;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                string markedGroup = dataGridView.Rows[i].Cells["MarkedGroup"].Value.ToString();
                if (markedGroup.Equals("New"))
                    continue;
                count++;
            }

            if (count > 0)
            {
                // Sets ApplySaveJob as the box's appendOKJob for the duration of ShowAsk, then
                // clears it so the shared box is not left holding this control's delegate.
                Utilities.g_AnneInputBox.appendOKJob = new AppendOKJob(ApplySaveJob);
                Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Mark Known Words", "Do you ensure to update marks of " + Convert.ToString(count) + " words ?", "ask", 0, 0);
                Utilities.g_AnneInputBox.appendOKJob = null;
            }
        }

        /// <summary>
        /// Column 1 is the MarkedGroup drop-down. Clicks there leave the detail panel alone; clicks
        /// on any other cell, including headers (index -1), hide it.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 1)
                wordDetail.Visible = false;
        }

        /// <summary>
        /// Ignores header cells (row or column -1) and the drop-down column. It sets CurrentCell
        /// before positioning because both position helpers read CurrentCellAddress.
        /// </summary>
        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 1 && e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                wordDetail.Visible = true;
                wordDetail.ShowDetail(dataGridView.Rows[e.RowIndex].Cells["guid"].Value.ToString());
                dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                int x = GetGridCurrentCellX(dataGridView);
                int y = GetGridCurrentCellY(dataGridView);
                wordDetail.Location = new System.Drawing.Point(x, y);
            }
        }

        /// <summary>
        /// Left edge = row-header width + widths of columns 0 and 1 (always counted because they
        /// are frozen) + widths of visible columns from index 2 up to, but not including, the
        /// current column. Example: 20 + 100 + 150 = 270; double-clicking Explanation (index 5)
        /// adds Type (40), skips the hidden guid and a hidden Explanation2, giving 310. Then 310 +
        /// 353 &gt; 611, so the result is clamped to 611 − 353 = 258 to keep the panel inside the
        /// grid. Widths are read from row 0.
        /// </summary>
        private int GetGridCurrentCellX(DataGridView grid)
        {
            int x = grid.RowHeadersWidth + grid.Rows[0].Cells[0].Size.Width + grid.Rows[0].Cells[1].Size.Width;
            int index = 2;
            while (index < grid.CurrentCellAddress.X)
            {
                if (grid.Columns[index].Visible)
                    x += grid.Rows[0].Cells[index].Size.Width;
                index++;
            }
            if (x + wordDetail.Width > grid.Size.Width)
                x = grid.Size.Width - wordDetail.Width;
            return x;
        }

        /// <summary>
        /// Top edge = column-header height + row-0 height × current row index. This assumes equal
        /// row heights. Example: 23 + 22 × 5 = 133. The result is clamped so the panel's bottom
        /// stays within the grid height.
        /// </summary>
        private int GetGridCurrentCellY(DataGridView grid)
        {
            int y = grid.ColumnHeadersHeight + grid.Rows[0].Cells[0].Size.Height * grid.CurrentCellAddress.Y;
            if (y + wordDetail.Height > grid.Size.Height)
                y = grid.Size.Height - wordDetail.Height;
            return y;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// EditOnEnter lets the drop-down open as soon as its cell is entered. wordDetail is added
        /// to the same panel as the grid so that it can overlay the grid, and the grid's click
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            panel = new Panel();
            dataGridView = new DataGridView();
            wordDetail = new WordDetail();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
            this.SuspendLayout();
            //panel
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Controls.Add(dataGridView);
            panel.Controls.Add(wordDetail);
            panel.Dock = DockStyle.Fill;
            panel.Location = new Point(0, 0);
            panel.Name = "panel";
            panel.Size = new Size(611, 270);
            panel.TabIndex = 0;
            //dataGridView
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.BackgroundColor = SystemColors.Window;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView.Location = new Point(0, 0);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.RowHeadersWidth = 20;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridView.Size = new Size(611, 270);
            dataGridView.TabIndex = 46;
            dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView_CellDoubleClick);
            dataGridView.CellClick += new DataGridViewCellEventHandler(dataGridView_CellClick);
            //wordDetail
            wordDetail.Location = new Point(0, 3);
            wordDetail.Margin = new Padding(0);
            wordDetail.Name = "wordDetail";
            wordDetail.Size = new Size(353, 174);
            wordDetail.TabIndex = 5;
            wordDetail.Visible = false;
            //PlanMarkKnown
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(panel);
            this.Name = "PlanMarkKnown";
            this.Size = new Size(611, 270);
            this.Load += new EventHandler(PlanMarkKnown_Load);
            panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
