/*
 * Shows the dictionary words marked for reminding in a grid and lets the user add or remove them,
 * check rows, and pass the checked rows (or all rows) to the hosting DlgReminder for study,
 * exercise or print. On Load the grid's columns are built and configured. The main dictionary is
 * then read through caller, and matching rows are copied into the grid. Clicks and arrow keys then
 * drive the wordDetail pane by guid. Every handler finds cells by the column names created in Load
 * and reads the check state from Cells[0], so the select column must stay first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TalbeRel
{
    public partial class ReminderPanel : UserControl
    {
        /// <summary>
        /// Supplies the main dictionary table and the row lookup by guid used by load, add and
        /// remove.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Built from caller in the constructor; AdjustGridColumns hands it the grid to adjust the
        /// explanation columns.
        /// </summary>
        private LocalizedExplanationHelper LEHelper;

        /// <summary>
        /// Created only once in AdjustGridColumns; the null check keeps a repeated call from making
        /// a second one.
        /// </summary>
        private GridHelper gridContentHelper;

        /// <summary>
        /// Builds only the designer controls and leaves caller and LEHelper null, while Load and
        /// the add and remove handlers call into both.
        /// </summary>
        public ReminderPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// caller is stored before LEHelper and wordDetail are set up, because both are given that
        /// reference.
        /// </summary>
        public ReminderPanel(MainForm _caller)
        {
            InitializeComponent();
            this.caller = _caller;

            toolTip.SetToolTip(this.linkLabel_Add, "Add words to reminder list.");
            toolTip.SetToolTip(this.linkLabel_remove, "Remove selected words from reminder list.");
            toolTip.SetToolTip(this.linkLabel_study, "Go to study tab with reminder list.");
            toolTip.SetToolTip(this.linkLabel_exercise, "Go to exercise tab with reminder list.");
            toolTip.SetToolTip(this.linkLabel_print, "Print reminder list.");

            LEHelper = new LocalizedExplanationHelper(caller);

            wordDetail.InitializeParams(caller, 3);
        }

        /// <summary>
        /// Columns are added in this order so that "select" is column 0, the index the handlers
        /// read the check state from. AdjustGridColumns looks columns up by these names, so it must
        /// run after they exist. LoadReminderWords fills cells by the same names, so it runs last.
        /// </summary>
        private void ReminderPanel_Load(object sender, EventArgs e)
        {
            //// Create select column.
            DataGridViewCheckBoxColumn chkColumn = new DataGridViewCheckBoxColumn();
            chkColumn.ValueType = typeof(bool);
            chkColumn.Name = "select";
            this.m_grid.Columns.Add(chkColumn);
            //// Create other columns
            DataGridViewTextBoxColumn dgvColumn_0 = new DataGridViewTextBoxColumn();
            dgvColumn_0.ValueType = typeof(string);
            dgvColumn_0.Name = "Word";
            this.m_grid.Columns.Add(dgvColumn_0);

            DataGridViewTextBoxColumn dgvColumn_1 = new DataGridViewTextBoxColumn();
            dgvColumn_1.ValueType = typeof(string);
            dgvColumn_1.Name = "guid";
            this.m_grid.Columns.Add(dgvColumn_1);

            DataGridViewTextBoxColumn dgvColumn_2 = new DataGridViewTextBoxColumn();
            dgvColumn_2.ValueType = typeof(string);
            dgvColumn_2.Name = "Type";
            this.m_grid.Columns.Add(dgvColumn_2);

            DataGridViewTextBoxColumn dgvColumn_2a = new DataGridViewTextBoxColumn();
            dgvColumn_2a.ValueType = typeof(string);
            dgvColumn_2a.Name = "Explanation2";
            this.m_grid.Columns.Add(dgvColumn_2a);

            DataGridViewTextBoxColumn dgvColumn_3 = new DataGridViewTextBoxColumn();
            dgvColumn_3.ValueType = typeof(string);
            dgvColumn_3.Name = "Explanation";
            this.m_grid.Columns.Add(dgvColumn_3);

            DataGridViewTextBoxColumn dgvColumn_4 = new DataGridViewTextBoxColumn();
            dgvColumn_4.ValueType = typeof(string);
            dgvColumn_4.Name = "rc";
            this.m_grid.Columns.Add(dgvColumn_4);

            AdjustGridColumns();

            LoadReminderWords();
        }

		/// <summary>
		/// name, title, visible, readOnly, width, sortType(0 : Auto,1 : Programmatic,2 : Not)
		/// </summary>
        void AdjustGridColumn(string name, string title, bool visible, bool readOnly, int width, int sortType)
        {
            // Indexing by name throws if no column of that name was added in Load.
            this.m_grid.Columns[name].HeaderText = title;
            this.m_grid.Columns[name].Visible = visible;
            this.m_grid.Columns[name].ReadOnly = readOnly;
            this.m_grid.Columns[name].Width = width;

            if (sortType == 0)
            {
                this.m_grid.Columns[name].SortMode = DataGridViewColumnSortMode.Automatic;
            }
            else if (sortType == 1)
            {
                this.m_grid.Columns[name].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            else
            {
                // Any sortType other than 0 or 1, for example 2 or 7, ends up here.
                this.m_grid.Columns[name].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        void AdjustGridColumns()
        {
            // The select column is set up by hand rather than through AdjustGridColumn, so its
            // sort mode is left at the grid default.
            this.m_grid.Columns["select"].HeaderText = " ";
            this.m_grid.Columns["select"].Visible = true;
            this.m_grid.Columns["select"].Width = 20;
            // Read-only keeps grid editing from toggling the box, so m_grid_CellClick flips the
            // value in code instead.
            this.m_grid.Columns["select"].ReadOnly = true;
            // Freezing select and then Word (columns 0 and 1) keeps both in view while the other
            // columns scroll sideways.
            this.m_grid.Columns["select"].Frozen = true;

            AdjustGridColumn("Word", "Word", true, true, 100, 0);
            this.m_grid.Columns["Word"].Frozen = true;
            AdjustGridColumn("Type", "Type", true, true, 40, 0);

            AdjustGridColumn("Explanation2", "Localized Explanation", true, true, 150, 0);
            AdjustGridColumn("Explanation", "Explanation", true, true, 290, 0);
            // Visible only when Utilities.versionType contains "T"; it is the only column left
            // editable.
            AdjustGridColumn("guid", "Guid", Utilities.versionType.Contains("T"), false, 100, 0);
            AdjustGridColumn("rc", "Remind Count", true, true, 60, 0);

            // This runs after the explicit settings, so any change it makes to the explanation
            // columns takes effect last.
            LEHelper.AdjustExplanationColumns(this.m_grid);

            if (this.gridContentHelper == null)
            {
                this.gridContentHelper = new GridHelper(this.m_grid, 1, 1, 0);
            }
        }

        #region load content

        /// <summary>
        /// Scans every row of the main dictionary and takes those whose rc text starts with "1".
        /// Rows are appended without clearing the grid first, so each call adds its matches again.
        /// </summary>
        public void LoadReminderWords()
        {
            DataTable mainDic = this.caller.GetMainDic();
            int rowCount = mainDic.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                DataRow dataRow = mainDic.Rows[i];
                if (dataRow["rc"].ToString().StartsWith("1"))
                {
                    this.m_grid.Rows.Add();
                    // AllowUserToAddRows is false, so the grid has no placeholder row and the row
                    // just added is the last one.
                    DataGridViewRow dataGridRow = this.m_grid.Rows[this.m_grid.RowCount - 1];
                    dataGridRow.Cells["Word"].Value = dataRow["Word"].ToString();
                    dataGridRow.Cells["Type"].Value = dataRow["Type"].ToString();
                    dataGridRow.Cells["guid"].Value = dataRow["guid"].ToString();
                    dataGridRow.Cells["Explanation2"].Value = dataRow["Explanation2"].ToString();
                    dataGridRow.Cells["Explanation"].Value = dataRow["Explanation"].ToString();
                    dataGridRow.Cells["rc"].Value = dataRow["rc"].ToString();
                    //// Replace the first number.
                    if (dataGridRow.Cells["rc"].Value.ToString().Length > 2)
                    {
                        dataGridRow.Cells["rc"].Value = dataGridRow.Cells["rc"].Value.ToString().Substring(2);
                    }
                }
            }

            RefreshGrid();
        }

        /// <summary>
        /// The detail pane is cleared first, so it stays empty when the grid has no rows.
        /// </summary>
        private void RefreshGrid()
        {
            this.wordDetail.CleanDetailRow();
            this.m_grid.Refresh();

            ShowDetail(0);
        }


        /// <summary>
        /// Only appType 0 does anything. It shows the first selected row if there is one, otherwise
        /// the first grid row; with an empty grid the pane is left as it was.
        /// </summary>
        public void ShowDetail(int appType)
        {
            if (appType == 0)
            {
                if (m_grid.SelectedRows.Count > 0)
                {
                    this.wordDetail.ShowDetail(m_grid.SelectedRows[0].Cells["guid"].Value.ToString());
                    return;
                }
                if (m_grid.Rows.Count > 0)
                {
                    this.wordDetail.ShowDetail(m_grid.Rows[0].Cells["guid"].Value.ToString());
                    return;
                }
            }
        }

        #endregion

        private void wordDetail_Load(object sender, EventArgs e)
        {

        }

        #region study exercise print

        /// <summary>
        /// Builds two guid-to-word maps, one for every row and one for checked rows, and sends the
        /// checked set if it has any entries, else all rows. ParentForm is cast to DlgReminder, so
        /// the panel must sit on that form. Dictionary.Add throws if the same guid appears in two
        /// rows.
        /// </summary>
        private void linkLabel_study_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Dictionary<string, string> chosen = new Dictionary<string, string>();
            Dictionary<string, string> allWords = new Dictionary<string, string>();
            for (int i = m_grid.Rows.Count - 1; i >= 0; i--)
            {
                allWords.Add(m_grid.Rows[i].Cells["guid"].Value.ToString(), m_grid.Rows[i].Cells["Word"].Value.ToString());
                // A null cell means the box was never set, and it counts as unchecked.
                if (m_grid.Rows[i].Cells[0].Value != null && (bool)m_grid.Rows[i].Cells[0].Value)
                {
                    chosen.Add(m_grid.Rows[i].Cells["guid"].Value.ToString(), m_grid.Rows[i].Cells["Word"].Value.ToString());
                }
            }

            ((DlgReminder)ParentForm).ExitWithSelectedWords(chosen.Count > 0 ? chosen : allWords, "study");
        }

        /// <summary>
        /// Gathers rows as the study handler does. The second argument tells PrintWithSelectedWords
        /// whether the map holds only checked rows (true) or every row (false).
        /// </summary>
        private void linkLabel_print_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Dictionary<string, string> chosen = new Dictionary<string, string>();
            Dictionary<string, string> allWords = new Dictionary<string, string>();
            for (int i = m_grid.Rows.Count - 1; i >= 0; i--)
            {
                allWords.Add(m_grid.Rows[i].Cells["guid"].Value.ToString(), m_grid.Rows[i].Cells["Word"].Value.ToString());
                if (m_grid.Rows[i].Cells[0].Value != null && (bool)m_grid.Rows[i].Cells[0].Value)
                {
                    chosen.Add(m_grid.Rows[i].Cells["guid"].Value.ToString(), m_grid.Rows[i].Cells["Word"].Value.ToString());
                }
            }

            ((DlgReminder)ParentForm).PrintWithSelectedWords(chosen.Count > 0 ? chosen : allWords, (chosen.Count > 0));
        }

        /// <summary>
        /// Same gathering as the study handler, but asks the parent form for "exercise".
        /// </summary>
        private void linkLabel_exercise_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Dictionary<string, string> chosen = new Dictionary<string, string>();
            Dictionary<string, string> allWords = new Dictionary<string, string>();
            for (int i = m_grid.Rows.Count - 1; i >= 0; i--)
            {
                allWords.Add(m_grid.Rows[i].Cells["guid"].Value.ToString(), m_grid.Rows[i].Cells["Word"].Value.ToString());
                if (m_grid.Rows[i].Cells[0].Value != null && (bool)m_grid.Rows[i].Cells[0].Value)
                {
                    chosen.Add(m_grid.Rows[i].Cells["guid"].Value.ToString(), m_grid.Rows[i].Cells["Word"].Value.ToString());
                }
            }

            ((DlgReminder)ParentForm).ExitWithSelectedWords(chosen.Count > 0 ? chosen : allWords, "exercise");
        }

        #endregion

        #region word add/remove

        /// <summary>
        /// Walks from the last row up, so removing row i does not shift the rows still to be
        /// visited. Each checked word gets Utilities.AdjustReminderCount(row, 0) on its main
        /// dictionary row before its grid row is removed.
        /// </summary>
        private void linkLabel_remove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool hasRemoved = false;
            for (int i = m_grid.Rows.Count - 1; i >= 0; i--)
            {
                if (m_grid.Rows[i].Cells[0].Value != null && (bool)m_grid.Rows[i].Cells[0].Value)
                {
                    DataRow row = caller.GetMainDicRowByGuid(m_grid.Rows[i].Cells["guid"].Value.ToString());
                    Utilities.AdjustReminderCount(row, 0);
                    m_grid.Rows.Remove(m_grid.Rows[i]);
                    hasRemoved = true;
                }
            }

            // The detail pane is refreshed only after a removal; when nothing was checked the user
            // gets a message instead.
            if (hasRemoved)
            {
                this.ShowDetail(0);
            }
            else
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Reminder", "You need select at least one word to remove.", "info");
            }
        }

        private void linkLabel_Add_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the word picker as a modal dialog, so GetSelectedWords is only read after it
            // closes.
            DlgSelectWords d = new DlgSelectWords(this.caller, Convert.ToInt16(Utilities.contentNumberPerTest), 1);
            d.ShowDialog();
            Dictionary<string, string> words = d.GetSelectedWords();

            if (words != null)
            {
                GetLearnWords(words);

                // MultiSelect is false, so selecting the last row makes it the only selected row,
                // and ShowDetail(0) then shows the word added last.
                if (m_grid.Rows.Count > 0)
                {
                    this.m_grid.Rows[this.m_grid.Rows.Count - 1].Selected = true;
                    this.ShowDetail(0);
                }
            }
        }

        /// <summary>
        /// For each guid that has a main dictionary row, calls AdjustReminderCount(row, 1) and
        /// appends a grid row; guids with no row are skipped.
        /// </summary>
        private void GetLearnWords(Dictionary<string, string> words)
        {
            if (words == null)
            {
                return;
            }

            DataRow row;
            DataGridViewRow dataGridRow;
            foreach (string guid in words.Keys)
            {
                row = this.caller.GetMainDicRowByGuid(guid);
                if (row != null)
                {
                    Utilities.AdjustReminderCount(row, 1);

                    m_grid.Rows.Add();
                    dataGridRow = m_grid.Rows[m_grid.RowCount - 1];
                    dataGridRow.Cells["Word"].Value = row["Word"].ToString();
                    dataGridRow.Cells["Type"].Value = row["Type"].ToString();
                    dataGridRow.Cells["guid"].Value = row["guid"].ToString();
                    dataGridRow.Cells["Explanation2"].Value = row["Explanation2"].ToString();
                    dataGridRow.Cells["Explanation"].Value = row["Explanation"].ToString();
                    // rc is read after the adjustment, and Substring(2) requires it to be at least
                    // two characters long; a two-character value shows as an empty string.
                    dataGridRow.Cells["rc"].Value = row["rc"].ToString().Substring(2);
                }
            }
        }

        #endregion

        #region grid params event

        /// <summary>
        /// Copies the header box state into every row's select cell, so it both checks and clears
        /// all rows.
        /// </summary>
        private void checkBox_all_CheckedChanged(object sender, EventArgs e)
        {
            for (int row = 0; row < this.m_grid.Rows.Count; row++)
            {
                m_grid.Rows[row].Cells[0].Value = this.checkBox_all.Checked;
            }
        }

        /// <summary>
        /// A click in column 0 toggles the box, and true.Equals treats a null cell as unchecked. A
        /// click elsewhere selects the row and shows its word. A click on the select header has
        /// RowIndex -1, so Rows[-1] throws, and the empty catch absorbs it.
        /// </summary>
        private void m_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (m_grid.Rows.Count == 0)
            {
                return;
            }

            try
            {
                if (e.ColumnIndex == 0)
                {
                    bool keyWasChecked = true.Equals(m_grid.Rows[e.RowIndex].Cells[0].Value);
                    m_grid.Rows[e.RowIndex].Cells[0].Value = !keyWasChecked;
                }
                else if (e.RowIndex >= 0 && e.RowIndex < m_grid.Rows.Count)
                {
                    m_grid.Rows[e.RowIndex].Selected = true;
                    changeSelectRow(m_grid.Rows[e.RowIndex]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects the row and shows its word without touching the check box; header double-clicks
        /// (RowIndex -1) are ignored.
        /// </summary>
        private void m_grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (m_grid.Rows.Count == 0)
            {
                return;
            }

            if (e.RowIndex >= 0 && e.RowIndex < m_grid.Rows.Count)
            {
                m_grid.Rows[e.RowIndex].Selected = true;
                changeSelectRow(m_grid.Rows[e.RowIndex]);
            }
        }

        /// <summary>
        /// Moves the selection one row from the current row, or from row 0 if there is none. With
        /// five rows and row 2 current, Down selects row 3 and shows it. At the last row Down keeps
        /// that row and shows it again. If anything throws, the detail falls back to ShowDetail(0).
        /// </summary>
        private void m_grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_grid.Rows.Count == 0)
            {
                return;
            }

            try
            {
                DataGridViewRow viewRow = m_grid.CurrentRow;
                if (viewRow == null)
                {
                    viewRow = m_grid.Rows[0];
                }
                int rowIndex = m_grid.Rows.IndexOf(viewRow);
                if (e.KeyCode == Keys.Up && rowIndex - 1 >= 0)
                {
                    viewRow = m_grid.Rows[rowIndex - 1];
                    viewRow.Selected = true;
                }
                else if (e.KeyCode == Keys.Down && rowIndex + 1 < m_grid.Rows.Count)
                {
                    viewRow = m_grid.Rows[rowIndex + 1];
                    viewRow.Selected = true;
                }
                changeSelectRow(viewRow);
            }
            catch (Exception err)
            {
                changeSelectRow(null);
                string s = err.Message;
            }
        }

        /// <summary>
        /// A null row falls back to ShowDetail(0), which picks the selected or first row; otherwise
        /// the pane shows the word with that row's guid.
        /// </summary>
        private void changeSelectRow(DataGridViewRow cRow)
        {
            if (cRow == null)
            {
                ShowDetail(0);
                return;
            }

            this.wordDetail.ShowDetail(cRow.Cells["guid"].Value.ToString());
        }
        #endregion

    }
}
