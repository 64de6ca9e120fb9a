/*
 * Lays out the plan-assignment tab: a day grid with a check column, the word grid of the clicked
 * day, a read-only detail box, and a row of buttons with a release date picker. Reload builds the
 * PlanHelper that is given both grids; until it runs, planHelper is null and button and day clicks
 * do nothing. A day click passes its row to showCurrenReportRow, a word click shows the word's
 * main-dictionary entry, and each button runs its job through AddButton.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// Word assignment: the plan days with a check box each, the new words of the chosen day and
    /// the chosen word's detail. The buttons run PlanHelper's Advanced* jobs on the checked days;
    /// after each job the activity tab and the saved data follow.
    /// </summary>
    public class PlanAdvancedAssignment : UserControl
    {
        private MainForm caller;
        private PlanHelper planHelper;
        private DataGridView m_plan_grid;
        private DataGridView m_plan_word_grid;
        private TextBox textBox_detail;
        private DateTimePicker dateTimePicker_release;
        private FlowLayoutPanel panel_buttons;

        public PlanAdvancedAssignment(MainForm _caller)
        {
            caller = _caller;
            InitializeComponent();
            new GridCheckBoxAll(m_plan_grid, "check", false, "", "", 0);
        }

        private void InitializeComponent()
        {
            m_plan_grid = new DataGridView();
            m_plan_word_grid = new DataGridView();
            textBox_detail = new TextBox();
            dateTimePicker_release = new DateTimePicker();
            panel_buttons = new FlowLayoutPanel();
            SuspendLayout();

            foreach (DataGridView grid in new[] { m_plan_grid, m_plan_word_grid })
                CommonTools.SetListGrid(grid, false);
            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
            check.Name = "check";
            check.HeaderText = "";
            check.FillWeight = 30;
            m_plan_grid.Columns.Add(check);
            m_plan_grid.Columns.Add("Date", "Date");
            m_plan_grid.Columns["Date"].DefaultCellStyle.Format = "yyyy-MM-dd ddd";
            m_plan_grid.Columns["Date"].FillWeight = 160;
            m_plan_grid.Columns.Add("Learn", "New Words");
            m_plan_grid.Columns.Add("Review", "Review");
            foreach (string name in new[] { "Date", "Learn", "Review" })
                m_plan_grid.Columns[name].ReadOnly = true;
            m_plan_grid.Location = new Point(8, 8);
            m_plan_grid.Size = new Size(300, 400);
            m_plan_grid.CellContentClick += delegate { m_plan_grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            m_plan_grid.CellClick += new DataGridViewCellEventHandler(m_plan_grid_CellClick);

            m_plan_word_grid.ReadOnly = true;
            m_plan_word_grid.Columns.Add("Word", "Planned Words");
            m_plan_word_grid.Columns.Add("guid", "guid");
            m_plan_word_grid.Columns["guid"].Visible = false;
            m_plan_word_grid.Location = new Point(316, 8);
            m_plan_word_grid.Size = new Size(130, 300);
            m_plan_word_grid.CellClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                    RefreshWordDetail(m_plan_word_grid.Rows[e.RowIndex].Cells["guid"].Value.ToString());
            };

            textBox_detail.Multiline = true;
            textBox_detail.ReadOnly = true;
            textBox_detail.ScrollBars = ScrollBars.Vertical;
            textBox_detail.BackColor = Color.AliceBlue;
            textBox_detail.Location = new Point(454, 8);
            textBox_detail.Size = new Size(330, 300);

            panel_buttons.Location = new Point(316, 316);
            panel_buttons.Size = new Size(468, 96);
            AddButton("Assign Manually...", delegate { planHelper.AdvancedManual(); });
            AddButton("Assign Automatically", delegate { planHelper.AdvancedAuto(); });
            AddButton("Clean", delegate { planHelper.AdvancedClean(); });
            AddButton("Reset by Settings", delegate { planHelper.AdvancedRefresh(); });
            AddButton("Refresh Reviews", delegate
            {
                // A helper with no grid takes the new words of every plan day; this tab's keeps those of its last job.
                new PlanHelper(null, null, null, caller).RefreshReview(Utilities.getSafeInt(Utilities.GetElementAttribute(caller.gVars.curUsrNode, "planning_days", "90")));
                planHelper.InitDataForAdvance();
            });
            AddButton("Release Words From", delegate
            {
                planHelper.ReleasePlannedWordsAfterEndDate(dateTimePicker_release.Value.Date);
                caller.GetActivityPanel().AddDataToMainGrid();
                planHelper.InitDataForAdvance();
            });
            dateTimePicker_release.Format = DateTimePickerFormat.Short;
            dateTimePicker_release.Width = 110;
            dateTimePicker_release.Margin = new Padding(3, 6, 3, 3);
            panel_buttons.Controls.Add(dateTimePicker_release);

            Controls.AddRange(new Control[] { m_plan_grid, m_plan_word_grid, textBox_detail, panel_buttons });
            Size = new Size(792, 444);
            ResumeLayout(false);
        }

        /// <summary>
        /// A button that runs job on the loaded plan, then brings the activity tab and the saved
        /// data up to date.
        /// </summary>
        private void AddButton(string text, EventHandler job)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(148, 26);
            button.Click += delegate (object sender, EventArgs e)
            {
                if (planHelper == null)
                    return;
                // The job runs first, so the activity tab refresh and the save that follow see its
                // changes.
                job(sender, e);
                caller.GetActivityPanel().AddDataToMainGrid();
                caller.SaveUserData();
            };
            panel_buttons.Controls.Add(button);
        }

        /// <summary>
        /// Fills the day grid again from the activity document, from the first plan day on.
        /// </summary>
        public void Reload()
        {
            planHelper = new PlanHelper(m_plan_grid, m_plan_word_grid, this, caller);
        }

        private void m_plan_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the check column, so ticking a day does not also open it; the header
            // row, index -1, is skipped as well.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0 && planHelper != null)
                planHelper.showCurrenReportRow(m_plan_grid.Rows[e.RowIndex]);
        }

        /// <summary>
        /// Shows the word guid of the main dictionary; null clears the detail.
        /// </summary>
        public void RefreshWordDetail(string guid)
        {
            DataRow row = caller.GetMainDicRowByGuid(guid);
            textBox_detail.Text = row == null ? "" : row["Word"] + "  " + row["Type"] + "\r\n\r\n" + row["Explanation"]
                + "\r\n\r\n" + row["Example"];
        }
    }
}
