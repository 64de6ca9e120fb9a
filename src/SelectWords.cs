/*
 * Lists the main dictionary's rows in a checkbox grid for picking words, filtered by the type that
 * InitializeParams sets, by the new or learned radio choice and by a case-insensitive prefix typed
 * in the find box. Every filter change rebuilds the grid from scratch, so the ticks live in the
 * ticked dictionary rather than in the grid, and each row gets its tick back from it as it is
 * added. The cell handler keeps ticked in step with the check column and caps it at requestNumber.
 * SaveSelectedWords hands out a copy of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// The word picker of DlgSelectWords. type -1 offers new or learned words, 1 the words not yet
    /// on the reminder list, 2 the new words that no plan day holds yet. At most requestNumber
    /// words can be ticked.
    /// </summary>
    public class SelectWords : UserControl
    {
        private MainForm caller;
        private int requestNumber;
        private int type;
        // The ticked words, guid to Word, kept while the list is filtered.
        private Dictionary<string, string> ticked = new Dictionary<string, string>();

        private RadioButton radioButton_new;
        private RadioButton radioButton_learned;
        private TextBox textBox_find;
        private Label label_count;
        private DataGridView m_grid;

        public SelectWords()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            radioButton_new = new RadioButton();
            radioButton_learned = new RadioButton();
            textBox_find = new TextBox();
            label_count = new Label();
            m_grid = new DataGridView();
            SuspendLayout();

            radioButton_new.Text = "New words";
            radioButton_new.Location = new Point(8, 6);
            radioButton_new.AutoSize = true;
            radioButton_new.Checked = true;
            radioButton_new.CheckedChanged += delegate { if (radioButton_new.Checked) LoadWords(); };
            radioButton_learned.Text = "Learned words";
            radioButton_learned.Location = new Point(110, 6);
            radioButton_learned.AutoSize = true;
            radioButton_learned.CheckedChanged += delegate { if (radioButton_learned.Checked) LoadWords(); };
            textBox_find.Location = new Point(240, 4);
            textBox_find.Size = new Size(120, 20);
            textBox_find.TextChanged += delegate { LoadWords(); };
            label_count.AutoSize = true;
            label_count.Location = new Point(370, 7);

            CommonTools.SetListGrid(m_grid, false);
            m_grid.Location = new Point(8, 32);
            m_grid.Size = new Size(464, 300);
            m_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
            check.Name = "check";
            check.HeaderText = "";
            check.FillWeight = 15;
            m_grid.Columns.Add(check);
            m_grid.Columns.Add("Word", "Word");
            m_grid.Columns.Add("Explanation", "Explanation");
            m_grid.Columns.Add("guid", "guid");
            m_grid.Columns["Word"].ReadOnly = true;
            m_grid.Columns["Explanation"].ReadOnly = true;
            m_grid.Columns["Explanation"].FillWeight = 200;
            m_grid.Columns["guid"].Visible = false;
            m_grid.CellContentClick += delegate { m_grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            m_grid.CellValueChanged += new DataGridViewCellEventHandler(m_grid_CellValueChanged);

            Controls.AddRange(new Control[] { radioButton_new, radioButton_learned, textBox_find, label_count, m_grid });
            Size = new Size(480, 340);
            ResumeLayout(false);
            PerformLayout();
        }

        public void InitializeParams(string requestNumber, MainForm caller, int type)
        {
            this.requestNumber = Utilities.getSafeInt(requestNumber);
            this.caller = caller;
            this.type = type;
            // For types 1 and 2, Offered never reads the radio buttons, so they are only shown for
            // type -1.
            radioButton_new.Visible = radioButton_learned.Visible = (type == -1);
            LoadWords();
        }

        private bool Offered(DataRow row)
        {
            if (!(bool)row["visible"])
                return false;
            // Type 1 is decided before the radio state is read; only for type -1 with the learned
            // choice does the test fall through to TryMark > 0.
            if (type == 1)
                return !row["rc"].ToString().StartsWith("1");
            if (type == 2 || radioButton_new.Checked)
                return ContentUtilities.WordStatusTestNew(row, false);
            return (double)row["TryMark"] > 0;
        }

        private void LoadWords()
        {
            // The filter events can fire before InitializeParams has supplied the caller; until
            // then nothing is loaded.
            if (caller == null)
                return;
            string find = textBox_find.Text.Trim();
            m_grid.Rows.Clear();
            foreach (DataRow row in caller.GetMainDic().Rows)
            {
                // An empty find text matches every offered word, since any string starts with the
                // empty string.
                if (Offered(row) && row["Word"].ToString().StartsWith(find, StringComparison.OrdinalIgnoreCase))
                    m_grid.Rows.Add(ticked.ContainsKey(row["guid"].ToString()), row["Word"], row["Explanation"], row["guid"]);
            }
            ShowCount();
        }

        private int CheckedCount()
        {
            return ticked.Count;
        }

        private void ShowCount()
        {
            label_count.Text = "Selected " + CheckedCount() + " of " + requestNumber;
        }

        private void m_grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises this while Rows.Add fills a row, before its guid is set.
            if (e.RowIndex < 0 || e.ColumnIndex != m_grid.Columns["check"].Index || m_grid.Rows[e.RowIndex].Cells["guid"].Value == null)
                return;
            DataGridViewRow row = m_grid.Rows[e.RowIndex];
            // Removing first and re-adding only when checked handles both a tick and an untick
            // without duplicate entries.
            ticked.Remove(row.Cells["guid"].Value.ToString());
            if (true.Equals(row.Cells["check"].Value))
                ticked[row.Cells["guid"].Value.ToString()] = row.Cells["Word"].Value.ToString();
            // Over the cap, clearing the cell raises this handler again, which removes the guid:
            // with requestNumber 3, a fourth tick briefly makes the count 4 and the reset brings
            // it back to 3.
            if (CheckedCount() > requestNumber)
                row.Cells["check"].Value = false;
            ShowCount();
        }

        /// <summary>
        /// The ticked words, guid to Word.
        /// </summary>
        public Dictionary<string, string> SaveSelectedWords()
        {
            // A copy, so ticks made in the grid afterwards don't change the caller's result.
            return new Dictionary<string, string>(ticked);
        }
    }
}
