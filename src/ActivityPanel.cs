/*
 * Shows the day elements of the activity document in one grid and, for the selected day, its words
 * of type "L" in a second grid. AddDataToMainGrid rebuilds every row from caller.GetMainDoc(),
 * keeps each day element in its row's Tag, sorts by date and selects a day again. FindRow,
 * SelectDay and the selection handler all read the day back from that Tag. SelectDay and
 * SelectionChanged both lead to RefreshNewWordGrid, which clears and refills the word grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// The Activity tab: one row a day of the activity document (Date, Learn, Review and what was
    /// done), and the New Word grid with the words planned for the selected day.
    /// </summary>
    public class ActivityPanel : UserControl
    {
        /// <summary>
        /// Every read of the activity document, the dictionary and the work day goes through this
        /// form.
        /// </summary>
        private MainForm caller;
        private DataGridView m_activity_grid;
        private DataGridView m_newword_grid;
        private Label label_newWords;

        public ActivityPanel(MainForm _caller)
        {
            caller = _caller;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_activity_grid = new DataGridView();
            m_newword_grid = new DataGridView();
            label_newWords = new Label();
            SuspendLayout();

            foreach (DataGridView grid in new[] { m_activity_grid, m_newword_grid })
                CommonTools.SetListGrid(grid, true);
            DataGridViewColumn date = AddColumn(m_activity_grid, "Date", "Date", typeof(DateTime));
            date.DefaultCellStyle.Format = "yyyy-MM-dd ddd";
            date.FillWeight = 200;
            AddColumn(m_activity_grid, "Learn", "New Words", typeof(int));
            AddColumn(m_activity_grid, "LearnDone", "Learned", typeof(int));
            AddColumn(m_activity_grid, "Review", "Review", typeof(int));
            AddColumn(m_activity_grid, "ReviewDone", "Reviewed", typeof(int));
            AddColumn(m_activity_grid, "Mark", "Mark", typeof(string));
            m_activity_grid.Location = new Point(8, 8);
            m_activity_grid.Size = new Size(470, 440);
            m_activity_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            m_activity_grid.SelectionChanged += new EventHandler(m_activity_grid_SelectionChanged);

            label_newWords.AutoSize = true;
            label_newWords.Location = new Point(490, 8);
            label_newWords.Text = "New Words";

            AddColumn(m_newword_grid, "Word", "Word", typeof(string));
            AddColumn(m_newword_grid, "Status", "Status", typeof(string));
            AddColumn(m_newword_grid, "guid", "guid", typeof(string)).Visible = false;
            m_newword_grid.Location = new Point(490, 28);
            m_newword_grid.Size = new Size(260, 420);
            m_newword_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            Controls.Add(m_activity_grid);
            Controls.Add(label_newWords);
            Controls.Add(m_newword_grid);
            Size = new Size(760, 456);
            ResumeLayout(false);
            PerformLayout();
        }

        private static DataGridViewColumn AddColumn(DataGridView grid, string name, string header, Type type)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.HeaderText = header;
            column.ValueType = type;
            grid.Columns.Add(column);
            return column;
        }

        public DataGridView MainGrid
        {
            get { return m_activity_grid; }
        }

        /// <summary>
        /// Rebuilds the day grid from the activity document and keeps the selected date.
        /// </summary>
        public void AddDataToMainGrid()
        {
            XmlNode selected = caller.GetMainSeletedDay();
            // The date is taken before Rows.Clear discards the old selection; with no selected
            // node the caller's work day is used.
            string selectedDate = selected == null ? caller.WorkDay() : ((XmlElement)selected).GetAttribute("date");
            m_activity_grid.Rows.Clear();
            foreach (XmlNode day in caller.GetMainDoc().SelectNodes("/activity/day"))
            {
                int i = m_activity_grid.Rows.Add();
                // FindRow, SelectDay and the selection handler cast this Tag back to XmlElement.
                m_activity_grid.Rows[i].Tag = day;
                RefreshMainGridByRow(day, m_activity_grid.Rows[i]);
            }
            // The sort uses the DateTime values in the Date column, so rows run oldest to newest
            // whatever the document order.
            m_activity_grid.Sort(m_activity_grid.Columns["Date"], ListSortDirection.Ascending);
            SelectDay(selectedDate);
        }

        /// <summary>
        /// Shows the attributes of dayNode in its row; a null row is found by the node.
        /// </summary>
        public void RefreshMainGridByRow(XmlNode dayNode, DataGridViewRow row)
        {
            // A row is found by comparing its day's date attribute; when no row has that date,
            // nothing is updated.
            if (row == null)
                row = FindRow(((XmlElement)dayNode).GetAttribute("date"));
            if (row == null)
                return;
            XmlElement day = (XmlElement)dayNode;
            row.Tag = day;
            row.Cells["Date"].Value = Utilities.getSafeDate(day.GetAttribute("date"));
            row.Cells["Learn"].Value = Utilities.getSafeInt(day.GetAttribute("learn"));
            row.Cells["LearnDone"].Value = Utilities.getSafeInt(day.GetAttribute("learn_done"));
            row.Cells["Review"].Value = Utilities.getSafeInt(day.GetAttribute("review"));
            row.Cells["ReviewDone"].Value = Utilities.getSafeInt(day.GetAttribute("review_done"));
            row.Cells["Mark"].Value = day.GetAttribute("mark");
            // Only the selected row refills the word grid, so updating another day leaves the word
            // grid unchanged.
            if (row.Selected)
                RefreshNewWordGrid(day);
        }

        public void RefreshGrids(string which)
        {
            // The argument is not read; every call rebuilds the whole day grid.
            AddDataToMainGrid();
        }

        /// <summary>
        /// The word's mark in the main dictionary, found by guid, else by word; 0 when unknown.
        /// </summary>
        public int GetTryMark(string word, string guid)
        {
            DataRow row = caller.GetMainDicRowByGuid(guid);
            if (row == null)
            {
                // Single quotes are doubled to keep the DataTable filter valid, so "don't" is
                // matched as 'don''t'; the first match wins.
                DataRow[] rows = caller.GetMainDic().Select("Word = '" + word.Replace("'", "''") + "'");
                row = rows.Length > 0 ? rows[0] : null;
            }
            // TryMark is read as a double and truncated, so 3.7 gives 3.
            return row == null ? 0 : (int)Convert.ToDouble(row["TryMark"]);
        }

        /// <summary>
        /// Selects today's row, adding today to the activity document when it is missing.
        /// </summary>
        public void SetActivityMainGridToday()
        {
            // The result is not used; the call comes first so the rebuild below finds the work day
            // in the document.
            caller.GetTodayNode();
            if (FindRow(caller.WorkDay()) == null)
                AddDataToMainGrid();
            SelectDay(caller.WorkDay());
        }

        private DataGridViewRow FindRow(string date)
        {
            foreach (DataGridViewRow row in m_activity_grid.Rows)
            {
                // Dates are compared as exact strings, so the argument must match the document's
                // date format; rows without a Tag are skipped.
                if (row.Tag != null && ((XmlElement)row.Tag).GetAttribute("date").Equals(date))
                    return row;
            }
            return null;
        }

        private void SelectDay(string date)
        {
            DataGridViewRow row = FindRow(date);
            // An unknown date falls back to the last row, which after the ascending sort is the
            // latest day; an empty grid selects nothing.
            if (row == null && m_activity_grid.Rows.Count > 0)
                row = m_activity_grid.Rows[m_activity_grid.Rows.Count - 1];
            if (row == null)
                return;
            m_activity_grid.ClearSelection();
            m_activity_grid.CurrentCell = row.Cells["Date"];
            row.Selected = true;
            // The word grid is refreshed here directly, not left to the SelectionChanged handler.
            RefreshNewWordGrid((XmlElement)row.Tag);
        }

        private void m_activity_grid_SelectionChanged(object sender, EventArgs e)
        {
            // During Rows.Clear or before a row is tagged, the current row can be null or have no
            // Tag.
            if (m_activity_grid.CurrentRow != null && m_activity_grid.CurrentRow.Tag != null)
                RefreshNewWordGrid((XmlElement)m_activity_grid.CurrentRow.Tag);
        }

        private void RefreshNewWordGrid(XmlElement day)
        {
            m_newword_grid.Rows.Clear();
            foreach (XmlNode n in day.SelectNodes("word[@type=\"L\"]"))
            {
                string done = ((XmlElement)n).GetAttribute("done");
                int i = m_newword_grid.Rows.Add();
                m_newword_grid.Rows[i].Cells["Word"].Value = ((XmlElement)n).GetAttribute("word");
                // A done value of "1" shows Tested and "2" shows Skipped; any other value, or a
                // missing one, shows Planned.
                m_newword_grid.Rows[i].Cells["Status"].Value = done.Equals("1") ? "Tested" : done.Equals("2") ? "Skipped" : "Planned";
                m_newword_grid.Rows[i].Cells["guid"].Value = ((XmlElement)n).GetAttribute("guid");
            }
            label_newWords.Text = "New Words of " + Utilities.getSafeDate(day.GetAttribute("date")).ToString("yyyy-MM-dd");
        }
    }
}
