/*
 * Shows the study plan as a user control with four parts: a grid of plan days, a grid of one day's
 * planned words, a group of figure labels and a bitmap chart. The control only builds its layout.
 * Each Reload hands both grids, the control and the main form to a new PlanHelper, and later cell
 * clicks and picture double clicks go to the helper made last. Before the first Reload those
 * clicks do nothing. DrawPicturesForPlan reads the Date, Learn and Review cells of the day grid,
 * so that grid must hold at least one row first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// The plan overview: the plan days with their new and review words, the new words of the
    /// chosen day, the plan figures and a picture of the plan, one pixel a day after a 100-pixel
    /// margin. PlanHelper fills it; a double click on the picture goes to that day.
    /// </summary>
    public class PlanGeneralData : UserControl
    {
        /// <summary>
        /// Used here only to hand on to each PlanHelper made by Reload.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Null until the first Reload; the click and double-click handlers check it, so events
        /// before then are ignored.
        /// </summary>
        private PlanHelper planHelper;
        private DataGridView m_plan_grid;
        private DataGridView m_plan_word_grid;
        private GroupBox groupBox_plan;
        private PictureBox pictureBox_plan;

        /// <summary>
        /// No text is set here; they are public so that code holding this control can fill them,
        /// and AddLabel stacks them in the group in this order.
        /// </summary>
        public Label m_plan_label_nameVersion, m_plan_label_totalWord, m_plan_label_learnRest, m_plan_label_addCourses,
            m_plan_label_newPerDay, m_plan_label_NewTimePerWord, m_plan_newWordSunday, m_plan_label_newWordMerge,
            m_plan_label_reviewPattern, m_plan_label_reviewTimePerWord, m_plan_label_maximumReview, m_plan_label_skipValue,
            m_plan_label_newAndReviewWord, m_plan_label_totalTimeAverageTime, m_plan_label_newTimeAverage, m_plan_label_reviewTimeAverage;

        public PlanGeneralData(MainForm _caller)
        {
            caller = _caller;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_plan_grid = new DataGridView();
            m_plan_word_grid = new DataGridView();
            groupBox_plan = new GroupBox();
            pictureBox_plan = new PictureBox();
            SuspendLayout();

            foreach (DataGridView grid in new[] { m_plan_grid, m_plan_word_grid })
                CommonTools.SetListGrid(grid, true);
            m_plan_grid.Columns.Add(new DataGridViewCheckBoxColumn());
            m_plan_grid.Columns[0].Name = "check";
            m_plan_grid.Columns[0].Visible = false;
            m_plan_grid.Columns.Add("Date", "Date");
            m_plan_grid.Columns["Date"].DefaultCellStyle.Format = "yyyy-MM-dd ddd";
            m_plan_grid.Columns["Date"].FillWeight = 160;
            m_plan_grid.Columns.Add("Learn", "New Words");
            m_plan_grid.Columns.Add("Review", "Review");
            m_plan_grid.Location = new Point(8, 8);
            m_plan_grid.Size = new Size(260, 250);
            m_plan_grid.CellClick += new DataGridViewCellEventHandler(m_plan_grid_CellClick);
            m_plan_word_grid.Columns.Add("Word", "Planned Words");
            m_plan_word_grid.Columns.Add("guid", "guid");
            m_plan_word_grid.Columns["guid"].Visible = false;
            m_plan_word_grid.Location = new Point(276, 8);
            m_plan_word_grid.Size = new Size(120, 250);

            groupBox_plan.Text = "Plan";
            groupBox_plan.Location = new Point(404, 2);
            groupBox_plan.Size = new Size(380, 352);
            m_plan_label_nameVersion = AddLabel();
            m_plan_label_totalWord = AddLabel();
            m_plan_label_learnRest = AddLabel();
            m_plan_label_addCourses = AddLabel();
            m_plan_label_newPerDay = AddLabel();
            m_plan_label_NewTimePerWord = AddLabel();
            m_plan_newWordSunday = AddLabel();
            m_plan_label_newWordMerge = AddLabel();
            m_plan_label_reviewPattern = AddLabel();
            m_plan_label_reviewTimePerWord = AddLabel();
            m_plan_label_maximumReview = AddLabel();
            m_plan_label_skipValue = AddLabel();
            m_plan_label_newAndReviewWord = AddLabel();
            m_plan_label_totalTimeAverageTime = AddLabel();
            m_plan_label_newTimeAverage = AddLabel();
            m_plan_label_reviewTimeAverage = AddLabel();

            pictureBox_plan.Location = new Point(8, 266);
            pictureBox_plan.Size = new Size(388, 170);
            pictureBox_plan.SizeMode = PictureBoxSizeMode.Normal;
            pictureBox_plan.MouseDoubleClick += delegate (object sender, MouseEventArgs e) { if (planHelper != null) planHelper.DoubleClickPic(sender, e); };

            Controls.AddRange(new Control[] { m_plan_grid, m_plan_word_grid, groupBox_plan, pictureBox_plan });
            AutoScroll = true;
            Size = new Size(792, 444);
            ResumeLayout(false);
        }

        private Label AddLabel()
        {
            Label label = new Label();
            label.AutoSize = true;
            // The row follows from the labels already in the group, which holds nothing else: the
            // first goes at y 20, and the fifth, with four before it, at 20 + 20 * 4 = 100.
            label.Location = new Point(10, 20 + 20 * groupBox_plan.Controls.Count);
            groupBox_plan.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Fills the grids, figures and picture again from the activity document.
        /// </summary>
        public void Reload()
        {
            // Every call builds a fresh helper over the same grids, and from then on the handlers
            // use only the newest one.
            planHelper = new PlanHelper(m_plan_grid, m_plan_word_grid, this, caller);
        }

        private void m_plan_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which has no plan day to show.
            if (e.RowIndex >= 0 && planHelper != null)
                planHelper.showCurrenReportRow(m_plan_grid.Rows[e.RowIndex]);
        }

        /// <summary>
        /// Draws each plan day from the grid as a column at 100 + its day number: reviews in blue,
        /// new words in green over them, and the share of all newWordsTotal planned new words
        /// reached by that day as a red line.
        /// </summary>
        public void DrawPicturesForPlan(int newWordsTotal)
        {
            // The span comes from the first and last rows, so the rows are taken to be in date
            // order, earliest first. The Date cells are cast to DateTime and the Learn and Review
            // cells to int. For example, rows running over 10 consecutive days give days = 9 + 1 =
            // 10.
            DateTime first = (DateTime)m_plan_grid.Rows[0].Cells["Date"].Value;
            int days = ((DateTime)m_plan_grid.Rows[m_plan_grid.RowCount - 1].Cells["Date"].Value - first).Days + 1;
            // Starting at 1 keeps the divisions below from dividing by zero when every day has no
            // words.
            int max = 1;
            foreach (DataGridViewRow row in m_plan_grid.Rows)
                max = Math.Max(max, Math.Max((int)row.Cells["Learn"].Value, (int)row.Cells["Review"].Value));
            // Bars stand on y 130 and reach at most y 10, so a value v is drawn 120 * v / max
            // pixels high; for example, 30 of a max of 60 gives 60 pixels.
            int height = 150, bottom = height - 20;
            // The width is the 100-pixel margin plus one pixel per day plus 10 spare, but never
            // narrower than the picture box; 90 days give 200, widened to the box's 388.
            Bitmap bitmap = new Bitmap(Math.Max(100 + days + 10, pictureBox_plan.Width), height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Arial", 8F))
            {
                g.Clear(Color.White);
                g.DrawString("Review", font, Brushes.Blue, 4, 10);
                g.DrawString("New words", font, Brushes.Green, 4, 26);
                g.DrawString("All new " + newWordsTotal, font, Brushes.Red, 4, 42);
                g.DrawString("Max " + max + "/day", font, Brushes.Black, 4, 58);
                g.DrawLine(Pens.Black, 99, 10, 99, bottom);
                g.DrawLine(Pens.Black, 99, bottom, 100 + days, bottom);
                int sum = 0;
                // The red line starts at the axis origin, and each day joins it to that day's
                // cumulative point.
                Point last = new Point(100, bottom);
                foreach (DataGridViewRow row in m_plan_grid.Rows)
                {
                    int x = 100 + ((DateTime)row.Cells["Date"].Value - first).Days;
                    int learn = (int)row.Cells["Learn"].Value;
                    // The multiplication comes before the integer division so that small values
                    // are not truncated to nothing.
                    g.DrawLine(Pens.Blue, x, bottom, x, bottom - (bottom - 10) * (int)row.Cells["Review"].Value / max);
                    g.DrawLine(Pens.Green, x, bottom, x, bottom - (bottom - 10) * learn / max);
                    sum += learn;
                    // This is the cumulative share of newWordsTotal; for example, 300 of 600 words
                    // reach half way, 60 pixels up. A total of 0 is divided as 1.
                    Point p = new Point(x, bottom - (bottom - 10) * sum / Math.Max(1, newWordsTotal));
                    g.DrawLine(Pens.Red, last, p);
                    last = p;
                }
                g.DrawString(first.ToString("MM-dd"), font, Brushes.Black, 86, bottom + 3);
                g.DrawString(first.AddDays(days - 1).ToString("MM-dd"), font, Brushes.Black, 86 + days, bottom + 3);
            }
            // Every call makes a new bitmap, so the previous one is disposed before it is
            // replaced.
            if (pictureBox_plan.Image != null)
                pictureBox_plan.Image.Dispose();
            pictureBox_plan.Image = bitmap;
            // The box grows to the bitmap, and AutoScroll on the control lets a long plan be
            // scrolled into view.
            pictureBox_plan.Size = bitmap.Size;
        }
    }
}
