/*
 * A WinForms user control that shows a day-by-day study report. It has a "Data and Charts" tab
 * with a per-day card grid, a narrow word grid and a ZedGraph line chart, and an "Abstract" tab of
 * summary labels. On Load it builds the grid columns in code, places and wires the chart, creates
 * a ReportHelper over both grids, this control and the caller, and draws the time chart as the
 * default. Each of the six link labels clears the chart and rebuilds its curves from whatever rows
 * the card grid holds at that moment. Clicking a chart point or moving through the card grid by
 * mouse or Up/Down passes one grid row to ReportHelper.showCurrenReportRow. The chart handlers
 * read cells by the column Name values set in Load, so those names must stay in step across the
 * file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;     // Straight line charts

namespace TalbeRel
{
    public class ReportGeneral : UserControl
    {
        /// <summary>
        /// Created at the end of Load and null before it. The chart-click and grid handlers all
        /// call through it, so they depend on Load having run first.
        /// </summary>
        ReportHelper report;

        /// <summary>
        /// Built with the field but configured and added to tab_grid only in Load, so the designer
        /// code never sizes or places it.
        /// </summary>
        private ZedGraph.ZedGraphControl zedGraph = new ZedGraph.ZedGraphControl();

        #region 构造函数
        /// <summary>
        /// With this constructor caller stays null, and Load passes that null on to ReportHelper.
        /// </summary>
        public ReportGeneral()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The owning form. It is stored here only so Load can hand it to ReportHelper.
        /// </summary>
        MainForm caller;
        /// <summary>
        /// caller is assigned before InitializeComponent. Nothing reads it until the Load event,
        /// which runs later.
        /// </summary>
        public ReportGeneral(MainForm _caller)
            : base()
        {
            caller = _caller;
            InitializeComponent();
        }
        #endregion 构造函数

        #region 构造各种DataGridView
        /// <summary>
        /// Columns are created here, not in the designer, and must exist before any rows go in.
        /// Their Name values ("Date", "Learn", "LearnDone", "LearnDrop", "LearnTime", "Review",
        /// "ReviewDone", "ReviewDrop", "ReviewTime", "Mark", "Word" and others) are the keys the
        /// chart and click handlers use to read cells.
        /// </summary>
        private void ReportGeneral_Load(object sender, EventArgs e)
        {
            // 创建详细表格的行列

            // 此时，列还没有数据，所以要这样做，然后先初始化为0行数据，用这个来添加列，并定义每一列的显示样式
            DataGridViewTextBoxColumn dgvtc0 = new DataGridViewTextBoxColumn();
            // Handlers unbox this cell straight to DateTime, so every row must hold a DateTime
            // here. A null or a string in this cell makes those casts throw.
            dgvtc0.ValueType = typeof(DateTime);
            dgvtc0.DefaultCellStyle.Format = "yyyy-MM-dd";
            dgvtc0.HeaderText = "Date";
            dgvtc0.Visible = true;
            dgvtc0.ReadOnly = true;
            // Frozen keeps the date column in view while the wider count columns scroll
            // horizontally.
            dgvtc0.Frozen = true;
            dgvtc0.Name = "Date";
            dgvtc0.Width = 80;
            // Automatic sorting lets the user reorder rows. The charts then take their first and
            // last dates from the reordered rows and add points in that order.
            dgvtc0.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc0);


            DataGridViewTextBoxColumn dgvtc1 = new DataGridViewTextBoxColumn();
            // The count and time columns are typed as short, while the charts turn each cell into
            // text and parse it back as a double.
            dgvtc1.ValueType = typeof(short);
            dgvtc1.HeaderText = "Learn";
            dgvtc1.Visible = true;
            dgvtc1.ReadOnly = true;
            dgvtc1.Width = 50;
            dgvtc1.Name = "Learn";
            dgvtc1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc1);

            DataGridViewTextBoxColumn dgvtc2 = new DataGridViewTextBoxColumn();
            dgvtc2.ValueType = typeof(short);
            dgvtc2.HeaderText = "Done - Learn";
            dgvtc2.Visible = true;
            dgvtc2.ReadOnly = true;
            dgvtc2.Width = 50;
            dgvtc2.Name = "LearnDone";
            dgvtc2.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc2);

            DataGridViewTextBoxColumn dgvtc3 = new DataGridViewTextBoxColumn();
            dgvtc3.ValueType = typeof(short);
            dgvtc3.HeaderText = "Skip - Learn";
            dgvtc3.Visible = true;
            dgvtc3.ReadOnly = true;
            dgvtc3.Width = 50;
            dgvtc3.Name = "LearnDrop";
            dgvtc3.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc3);

            DataGridViewTextBoxColumn dgvtc4 = new DataGridViewTextBoxColumn();
            dgvtc4.ValueType = typeof(short);
            dgvtc4.HeaderText = "Time - Learn";
            dgvtc4.Visible = true;
            dgvtc4.ReadOnly = true;
            dgvtc4.Width = 50;
            dgvtc4.Name = "LearnTime";
            dgvtc4.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc4);

            DataGridViewTextBoxColumn dgvtc5 = new DataGridViewTextBoxColumn();
            dgvtc5.ValueType = typeof(short);
            dgvtc5.HeaderText = "Review";
            dgvtc5.Visible = true;
            dgvtc5.ReadOnly = true;
            dgvtc5.Width = 50;
            dgvtc5.Name = "Review";
            dgvtc5.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc5);

            DataGridViewTextBoxColumn dgvtc6 = new DataGridViewTextBoxColumn();
            dgvtc6.ValueType = typeof(short);
            dgvtc6.HeaderText = "Done - Review";
            dgvtc6.Visible = true;
            dgvtc6.ReadOnly = true;
            dgvtc6.Width = 50;
            dgvtc6.Name = "ReviewDone";
            dgvtc6.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc6);

            DataGridViewTextBoxColumn dgvtc7 = new DataGridViewTextBoxColumn();
            dgvtc7.ValueType = typeof(short);
            dgvtc7.HeaderText = "Skip - Review";
            dgvtc7.Visible = true;
            dgvtc7.ReadOnly = true;
            dgvtc7.Width = 50;
            dgvtc7.Name = "ReviewDrop";
            dgvtc7.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc7);

            DataGridViewTextBoxColumn dgvtc8 = new DataGridViewTextBoxColumn();
            dgvtc8.ValueType = typeof(short);
            dgvtc8.HeaderText = "Time - Review";
            dgvtc8.Visible = true;
            dgvtc8.ReadOnly = true;
            dgvtc8.Width = 50;
            dgvtc8.Name = "ReviewTime";
            dgvtc8.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc8);


            // The header shows "Point", but the handlers look this column up by its Name, "Mark".
            DataGridViewTextBoxColumn dgvtc9 = new DataGridViewTextBoxColumn();
            dgvtc9.ValueType = typeof(double);
            dgvtc9.HeaderText = "Point";
            dgvtc9.Visible = true;
            dgvtc9.ReadOnly = true;
            dgvtc9.Width = 50;
            dgvtc9.Name = "Mark";
            dgvtc9.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_report_card_grid.Columns.Add(dgvtc9);


            // Of the four word-grid columns only "Word" is visible. The other three are still
            // added so rows can carry those values.
            DataGridViewTextBoxColumn dgvtcw1 = new DataGridViewTextBoxColumn();
            dgvtcw1.ValueType = typeof(string);
            dgvtcw1.HeaderText = "Learned Word";
            dgvtcw1.Visible = true;
            dgvtcw1.ReadOnly = true;
            dgvtcw1.Width = 77;
            dgvtcw1.Name = "Word";
            this.m_report_word_grid.Columns.Add(dgvtcw1);


            DataGridViewTextBoxColumn dgvtcw2 = new DataGridViewTextBoxColumn();
            dgvtcw2.ValueType = typeof(string);
            dgvtcw2.HeaderText = "Meaning";
            // Hidden columns keep their cell values and remain reachable by name even though they
            // take no screen space.
            dgvtcw2.Visible = false;
            dgvtcw2.ReadOnly = true;
            dgvtcw2.Width = 30;
            dgvtcw2.Name = "Meaning";
            this.m_report_word_grid.Columns.Add(dgvtcw2);

            DataGridViewTextBoxColumn dgvtcw3 = new DataGridViewTextBoxColumn();
            dgvtcw3.ValueType = typeof(string);
            dgvtcw3.HeaderText = "Match";
            dgvtcw3.Visible = false;
            dgvtcw3.ReadOnly = true;
            dgvtcw3.Width = 30;
            dgvtcw3.Name = "Match";
            this.m_report_word_grid.Columns.Add(dgvtcw3);

            DataGridViewTextBoxColumn dgvtcw4 = new DataGridViewTextBoxColumn();
            dgvtcw4.ValueType = typeof(string);
            dgvtcw4.HeaderText = "Listening";
            dgvtcw4.Visible = false;
            dgvtcw4.ReadOnly = true;
            dgvtcw4.Width = 30;
            dgvtcw4.Name = "Listening";
            this.m_report_word_grid.Columns.Add(dgvtcw4);

            // 图表
            this.zedGraph.Location = new System.Drawing.Point(3, 192);
            // With the grids at y=3 and 186 high, y=192 puts the 180-high chart just under them
            // and above the link labels at y=379.
            this.zedGraph.Size = new Size(560, 180);
            this.zedGraph.IsShowContextMenu = false;	// 不显示右键菜单
            this.zedGraph.IsShowPointValues = false;	// 不显示提示消息
            // All zooming is turned off, so mouse clicks on the chart are used only to pick a day,
            // not to rescale it.
            this.zedGraph.ZoomStepFraction = 0.0;
            this.zedGraph.IsEnableVZoom = false;
            this.zedGraph.IsEnableHZoom = false;
            this.zedGraph.IsEnableWheelZoom = false;
            // The click handler reads GraphPane from the sender, so it only works for
            // ZedGraphControl senders like this one.
            this.zedGraph.MouseClick += new MouseEventHandler(this.zedGraph_MouseClick);
            this.zedGraph.Visible = true;
            // The chart goes on the grid tab, so it is visible only while "Data and Charts" is
            // selected.
            this.tab_grid.Controls.Add(this.zedGraph);

            // ReportHelper gets both grids only after their columns exist. The next call draws the
            // time chart as the default view, using whatever rows the card grid has at this point;
            // with none, it draws an empty chart titled "Date: ".
            report = new ReportHelper(m_report_card_grid, m_report_word_grid, this.caller, this);

            // Default
            linkLabel_time_LinkClicked(null, null);
        }
        #endregion 构造各种DataGridView




        #region 点击图表的一点触发事件
        /// <summary>
        /// Maps a click on the chart to a grid row. ZedGraph finds the nearest point, its X value
        /// is turned back into a date, and the card grid is scanned for a row on the same day. That
        /// row is passed to ReportHelper and scrolled into view if needed. Unlike the grid
        /// handlers, this path does not mark the row as Selected.
        /// </summary>
        private void zedGraph_MouseClick(object sender, MouseEventArgs e)
        {
            PointF pt = new PointF(e.X, e.Y);

            GraphPane pane = ((ZedGraphControl)sender).GraphPane;

            CurveItem curve;
            int iPt;

            // Find out the nearest point to the value of mouse click.
            if (pane.FindNearestPoint(pt, out curve, out iPt))
            {
                // Every curve built in this file uses a PointPairList. The as-cast still guards
                // against other point list types by returning early.
                PointPairList lstPts = curve.Points as PointPairList;

                if (lstPts == null) return; // Occurs when only a LineItem is selected and a Bar item is nearest.

                // iPt indexes the nearest point within that curve's list, so it is valid only for
                // lstPts.
                PointPair ptPair = lstPts[iPt];

                // The X value was stored as an XDate day number when the curve was built, so
                // converting it back gives midnight of the plotted day.
                XDate x = new XDate(ptPair.X);

                // A linear scan over all rows. If two rows share a day, the first one in the
                // current sort order wins because of the break.
                for (int i = 0; i < this.m_report_card_grid.Rows.Count; i++)
                {
                    DateTime dtInRow = (DateTime)(this.m_report_card_grid.Rows[i].Cells["Date"].Value);
                    // Comparing the yyyyMMdd strings ignores the time of day. A row stamped at
                    // 18:30 and a point at midnight of the same day both give the same eight
                    // digits and so match.
                    if (dtInRow.ToString("yyyyMMdd").Equals(x.DateTime.ToString("yyyyMMdd")))
                    {
                        report.showCurrenReportRow(this.m_report_card_grid.Rows[i]);
                        // Scrolling happens only when the row is off screen, so a visible row
                        // keeps the current scroll position.
                        if (!m_report_card_grid.Rows[i].Displayed)
                        {
                            try
                            {
                                // Any exception from the scroll setter is swallowed. The row has
                                // already been passed to ReportHelper, so the click still shows
                                // its data.
                                m_report_card_grid.FirstDisplayedScrollingRowIndex = i;
                            }
                            catch
                            {

                            }
                        }
                        break;
                    }
                }
            }
        }
        #endregion 点击图表的一点触发事件

        #region 左侧详细表格item发生变化触发的事件
        /// <summary>
        /// Shows the row the user clicked. Header clicks arrive with RowIndex -1, and the range
        /// check filters them out.
        /// </summary>
        private void m_report_card_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid exits before any row access.
            if (m_report_card_grid.Rows.Count == 0) return;

            // Any exception inside, including one from ReportHelper, is swallowed so a bad row
            // never escapes the click event.
            try
            {
                if (e.RowIndex >= 0 &&
                    e.RowIndex < m_report_card_grid.Rows.Count)
                {
                    // The row is selected before ReportHelper is called, so the highlighted row
                    // matches the data it shows.
                    m_report_card_grid.Rows[e.RowIndex].Selected = true;
                    report.showCurrenReportRow(m_report_card_grid.Rows[e.RowIndex]);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Handles Up and Down by working out the neighbouring row itself, marking it Selected and
        /// passing it to ReportHelper. At the ends nothing happens. With five rows and the current
        /// index 4, Down checks 5 &lt; 5, which is false.
        /// </summary>
        private void m_report_card_grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_report_card_grid.Rows.Count == 0)
                return;

            try
            {
                DataGridViewRow row = m_report_card_grid.CurrentRow;
                // When there is no current row, the first row is used as the starting point for
                // the move.
                if (row == null)
                    row = m_report_card_grid.Rows[0];

                // IndexOf gives the row's position in the current display order, so after sorting,
                // Up and Down follow what the user sees.
                int indx = m_report_card_grid.Rows.IndexOf(row);

                // Other keys fall through both branches and leave the report as it is.
                if (e.KeyCode == Keys.Up && indx - 1 >= 0)
                {
                    row = m_report_card_grid.Rows[indx - 1];
                    row.Selected = true;
                    report.showCurrenReportRow(row);
                }
                else if (e.KeyCode == Keys.Down && indx + 1 < m_report_card_grid.Rows.Count)
                {
                    row = m_report_card_grid.Rows[indx + 1];
                    row.Selected = true;
                    report.showCurrenReportRow(row);
                }
            }
            catch
            {
            }
        }
        #endregion 左侧详细表格item发生变化触发的事件



        #region 开始统计作图
        /// <summary>
        /// Draws three daily lines for review: the planned count ("Review"), passed ("ReviewDone")
        /// and skipped ("ReviewDrop"). All chart handlers share one pattern: clear curves, set
        /// titles and 22-point fonts, build one point per grid row, add the curves, make X a date
        /// axis, recompute scales and repaint.
        /// </summary>
        private void linkLabel_reviewActivity_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The same GraphPane is reused by every chart handler, which is why each one starts by
            // clearing its curves.
            GraphPane pane = zedGraph.GraphPane;

            // Remove all curve
            pane.CurveList.Clear();

            // date
            double dtfor, learn, learnOk, learnSkip;

            // Rows are counted once. The loop and the title both read the grid as it stands now,
            // including any user sort.
            int rowCount = this.m_report_card_grid.Rows.Count;

            // Titles, axis text and font sizes are set again on each draw because another handler
            // may have changed them.
            pane.Title.Text = "Review Activities by Day";

            // 时间轴 Learn date
            if (rowCount != 0)
                pane.XAxis.Title.Text = "Date: " +
                    ((DateTime)this.m_report_card_grid.Rows[0].Cells["Date"].Value).ToString("yyyy-MM-dd") +
                    " to " + ((DateTime)this.m_report_card_grid.Rows[rowCount - 1].Cells["Date"].Value).ToString("yyyy-MM-dd");
            else
                pane.XAxis.Title.Text = "Date: ";

            // 数量轴
            pane.YAxis.Title.Text = "Words";

            pane.Title.FontSpec.Size = 22;
            pane.XAxis.Title.FontSpec.Size = 22;
            pane.YAxis.Title.FontSpec.Size = 22;


            // Create pair--x onlu day 
            PointPairList ppgroupLearn = new PointPairList();
            PointPairList ppgroupLearnok = new PointPairList();
            PointPairList ppgroupLearnskip = new PointPairList();


            int i;
            // One point per row per curve. With no rows the curves are empty and the axis title
            // keeps just "Date: ".
            for (i = 0; i < rowCount; i++)
            {
                DateTime dt = (DateTime)this.m_report_card_grid.Rows[i].Cells["Date"].Value;
                // Building the XDate from year, month and day drops the time. Every point then
                // sits at midnight, which the click handler relies on when it matches days.
                dtfor = (new XDate(dt.Year, dt.Month, dt.Day));

                // Each cell's Value is turned to text and parsed back, so every row needs non-null
                // values in these columns; a null cell would throw here.
                learn = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["Review"].Value.ToString());
                learnOk = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["ReviewDone"].Value.ToString());
                learnSkip = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["ReviewDrop"].Value.ToString());

                ppgroupLearn.Add(dtfor, learn);
                ppgroupLearnok.Add(dtfor, learnOk);
                ppgroupLearnskip.Add(dtfor, learnSkip);
            }

            // Add curve
            LineItem curveColunm = pane.AddCurve("Review by Plan", ppgroupLearn, Color.Navy, SymbolType.Diamond);
            // AddCurve attaches the lists directly, so the points are only final once the loop
            // above has completed.
            LineItem curveColunm2 = pane.AddCurve("Passed in Review", ppgroupLearnok, Color.Green, SymbolType.Diamond);
            LineItem curveColunm3 = pane.AddCurve("Skipped in Review", ppgroupLearnskip, Color.Orange, SymbolType.Diamond);
            pane.Legend.FontSpec.Size = 22;

            // Each curve gets a filled diamond with no border, in the same colour as its line.
            curveColunm.Line.IsVisible = true;
            curveColunm.Symbol.Border.IsVisible = false;
            curveColunm.Symbol.Fill = new Fill(Color.Navy);

            curveColunm2.Line.IsVisible = true;
            curveColunm2.Symbol.Border.IsVisible = false;
            curveColunm2.Symbol.Fill = new Fill(Color.Green);

            curveColunm3.Line.IsVisible = true;
            curveColunm3.Symbol.Border.IsVisible = false;
            curveColunm3.Symbol.Fill = new Fill(Color.Orange);

            pane.XAxis.Scale.FontSpec.Size = 22;
            pane.YAxis.Scale.FontSpec.Size = 22;

            // Special for datetime by 'days'
            pane.XAxis.Type = AxisType.Date;

            // Recall the AxisChange to reload the date
            zedGraph.AxisChange();

            // AxisChange has recomputed the scales, and this repaint makes the new curves appear.
            tab_grid.Refresh();	// required for Mono
        }

        /// <summary>
        /// The default chart, drawn from Load. It plots learn minutes ("LearnTime"), review minutes
        /// ("ReviewTime") and their sum for each day.
        /// </summary>
        private void linkLabel_time_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GraphPane pane = zedGraph.GraphPane;

            // Remove all curve
            pane.CurveList.Clear();

            // date
            double dtfor, learn, review;

            int rowCount = this.m_report_card_grid.Rows.Count;

            pane.Title.Text = "Learn(Test) and Review Time by Day";

            // 时间轴 Learn date
            if (rowCount != 0)
                pane.XAxis.Title.Text = "Date: " +
                    ((DateTime)this.m_report_card_grid.Rows[0].Cells["Date"].Value).ToString("yyyy-MM-dd") +
                    " to " + ((DateTime)this.m_report_card_grid.Rows[rowCount - 1].Cells["Date"].Value).ToString("yyyy-MM-dd");
            else
                pane.XAxis.Title.Text = "Date: ";

            // 数量轴
            pane.YAxis.Title.Text = "Minutes";

            pane.Title.FontSpec.Size = 22;
            pane.XAxis.Title.FontSpec.Size = 22;
            pane.YAxis.Title.FontSpec.Size = 22;


            // Create pair--x only day 
            PointPairList ppgroupLearn = new PointPairList();
            PointPairList ppgroupReview = new PointPairList();
            PointPairList ppgroupTotal = new PointPairList();


            int i;
            for (i = 0; i < rowCount; i++)
            {
                // As in the other handlers, the time of day is dropped so points line up on day
                // boundaries.
                DateTime dt = (DateTime)this.m_report_card_grid.Rows[i].Cells["Date"].Value;
                dtfor = (new XDate(dt.Year, dt.Month, dt.Day));

                learn = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["LearnTime"].Value.ToString());
                review = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["ReviewTime"].Value.ToString());
                
                ppgroupLearn.Add(dtfor, learn);
                ppgroupReview.Add(dtfor, review);
                // The total is summed per row, not read from a column. For example, 12 learn
                // minutes plus 8 review minutes gives a point at 20.
                ppgroupTotal.Add(dtfor, learn + review);
            }

            // Add curve
            LineItem curveLearn = pane.AddCurve("Learn Time",
                ppgroupLearn, Color.Navy, SymbolType.Diamond);
            LineItem curveReview = pane.AddCurve("Review Time",
                ppgroupReview, Color.Green, SymbolType.Diamond);
            LineItem curveTotal = pane.AddCurve("Total Time",
                ppgroupTotal, Color.Red, SymbolType.Diamond);

            pane.Legend.FontSpec.Size = 22;

            curveLearn.Line.IsVisible = true;
            curveLearn.Symbol.Border.IsVisible = false;
            curveLearn.Symbol.Fill = new Fill(Color.Navy);

            curveReview.Line.IsVisible = true;
            curveReview.Symbol.Border.IsVisible = false;
            curveReview.Symbol.Fill = new Fill(Color.Green);

            curveTotal.Line.IsVisible = true;
            curveTotal.Symbol.Border.IsVisible = false;
            curveTotal.Symbol.Fill = new Fill(Color.Red);

            pane.XAxis.Scale.FontSpec.Size = 22;
            pane.YAxis.Scale.FontSpec.Size = 22;

            // Special for datetime by 'days'
            pane.XAxis.Type = AxisType.Date;

            // Recall the AxisChange to reload the date
            zedGraph.AxisChange();

            tab_grid.Refresh();	// required for Mono
        }

        /// <summary>
        /// Plots average learn time per word for each day, dividing "LearnTime" by the passed count
        /// in "LearnDone".
        /// </summary>
        private void linkLabel_timeWordLearn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GraphPane pane = zedGraph.GraphPane;

            // Remove all curve
            pane.CurveList.Clear();

            // date
            double dtfor, learn;

            int rowCount = this.m_report_card_grid.Rows.Count;

            pane.Title.Text = "Average Learn(Test) Time per Word by Day";

            // 时间轴 Learn date
            if (rowCount != 0)
                pane.XAxis.Title.Text = "Date: " +
                    ((DateTime)this.m_report_card_grid.Rows[0].Cells["Date"].Value).ToString("yyyy-MM-dd") +
                    " to " + ((DateTime)this.m_report_card_grid.Rows[rowCount - 1].Cells["Date"].Value).ToString("yyyy-MM-dd");
            else
                pane.XAxis.Title.Text = "Date: ";

            // 数量轴
            pane.YAxis.Title.Text = "Minutes";

            pane.Title.FontSpec.Size = 22;
            pane.XAxis.Title.FontSpec.Size = 22;
            pane.YAxis.Title.FontSpec.Size = 22;


            // Create pair--x onlu day 
            PointPairList ppgroupLearn = new PointPairList();


            int i;
            double word;
            for (i = 0; i < rowCount; i++)
            {
                DateTime dt = (DateTime)this.m_report_card_grid.Rows[i].Cells["Date"].Value;
                dtfor = (new XDate(dt.Year, dt.Month, dt.Day));

                learn = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["LearnTime"].Value.ToString());
                word = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["LearnDone"].Value.ToString());
                // A day with no passed words keeps the value 0 instead of dividing by zero. For
                // example, 30 minutes over 12 words gives 2.5, and 30 minutes over 0 words plots
                // 0.
                if (word != 0) word = learn / word;

                ppgroupLearn.Add(dtfor, word);
            }

            // Add curve
            LineItem curveColunm = pane.AddCurve("Time", ppgroupLearn, Color.Purple, SymbolType.Diamond);
            pane.Legend.FontSpec.Size = 22;

            // No adornments
            curveColunm.Label.IsVisible = false;

            // With a single curve the legend entry is hidden, so the title alone names what is
            // shown.
            curveColunm.Line.IsVisible = true;
            curveColunm.Symbol.Border.IsVisible = false;
            curveColunm.Symbol.Fill = new Fill(Color.Purple);

            pane.XAxis.Scale.FontSpec.Size = 22;
            pane.YAxis.Scale.FontSpec.Size = 22;

            // Special for datetime by 'days'
            pane.XAxis.Type = AxisType.Date;

            // Recall the AxisChange to reload the date
            zedGraph.AxisChange();

            tab_grid.Refresh();	// required for Mono
        }

        /// <summary>
        /// Plots average review time per word for each day, dividing "ReviewTime" by "ReviewDone"
        /// with the same zero rule as the learn version.
        /// </summary>
        private void linkLabel_wordTimeReview_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GraphPane pane = zedGraph.GraphPane;

            // Remove all curve
            pane.CurveList.Clear();

            // date
            double dtfor, learn;

            int rowCount = this.m_report_card_grid.Rows.Count;

            pane.Title.Text = "Average Review Time per Word by Day";

            // 时间轴 Learn date
            if (rowCount != 0)
                pane.XAxis.Title.Text = "Date: " +
                    ((DateTime)this.m_report_card_grid.Rows[0].Cells["Date"].Value).ToString("yyyy-MM-dd") +
                    " to " + ((DateTime)this.m_report_card_grid.Rows[rowCount - 1].Cells["Date"].Value).ToString("yyyy-MM-dd");
            else
                pane.XAxis.Title.Text = "Date: ";

            // 数量轴
            pane.YAxis.Title.Text = "Minutes";

            pane.Title.FontSpec.Size = 22;
            pane.XAxis.Title.FontSpec.Size = 22;
            pane.YAxis.Title.FontSpec.Size = 22;


            // Create pair--x onlu day 
            PointPairList ppgroupReview = new PointPairList();


            int i;
            double word;
            for (i = 0; i < rowCount; i++)
            {
                DateTime dt = (DateTime)this.m_report_card_grid.Rows[i].Cells["Date"].Value;
                dtfor = (new XDate(dt.Year, dt.Month, dt.Day));

                learn = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["ReviewTime"].Value.ToString());
                word = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["ReviewDone"].Value.ToString());
                // For example, 9 minutes over 6 reviewed words gives 1.5, while a day with 0
                // passed reviews plots at 0.
                if (word != 0) word = learn / word;

                ppgroupReview.Add(dtfor, word);
            }

            // Add curve
            LineItem curveColunm = pane.AddCurve("Time", ppgroupReview, Color.RosyBrown, SymbolType.Diamond);
            pane.Legend.FontSpec.Size = 22;

            // No adornments
            curveColunm.Label.IsVisible = false;

            curveColunm.Line.IsVisible = true;
            curveColunm.Symbol.Border.IsVisible = false;
            curveColunm.Symbol.Fill = new Fill(Color.RosyBrown);

            pane.XAxis.Scale.FontSpec.Size = 22;
            pane.YAxis.Scale.FontSpec.Size = 22;

            // Special for datetime by 'days'
            pane.XAxis.Type = AxisType.Date;

            // Recall the AxisChange to reload the date
            zedGraph.AxisChange();

            tab_grid.Refresh();	// required for Mono
        }

        /// <summary>
        /// Plots one daily line from the "Mark" column, shown in the grid under the header "Point".
        /// </summary>
        private void linkLabel_mark_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GraphPane pane = zedGraph.GraphPane;

            // Remove all curve
            pane.CurveList.Clear();

            // date
            double dtfor, learn;

            int rowCount = this.m_report_card_grid.Rows.Count;

            pane.Title.Text = "Learn(Test) and Review Points by Day";

            // 时间轴 Learn date
            if (rowCount != 0)
                pane.XAxis.Title.Text = "Date: " +
                    ((DateTime)this.m_report_card_grid.Rows[0].Cells["Date"].Value).ToString("yyyy-MM-dd") +
                    " to " + ((DateTime)this.m_report_card_grid.Rows[rowCount - 1].Cells["Date"].Value).ToString("yyyy-MM-dd");
            else
                pane.XAxis.Title.Text = "Date: ";

            // 数量轴
            pane.YAxis.Title.Text = "Points";

            pane.Title.FontSpec.Size = 22;
            pane.XAxis.Title.FontSpec.Size = 22;
            pane.YAxis.Title.FontSpec.Size = 22;


            // Create pair--x only day 
            PointPairList ppgroup = new PointPairList();


            int i;
            for (i = 0; i < rowCount; i++)
            {
                DateTime dt = (DateTime)this.m_report_card_grid.Rows[i].Cells["Date"].Value;
                dtfor = (new XDate(dt.Year, dt.Month, dt.Day));

                // The double-typed "Mark" cell still goes through text and getSafeDouble, the same
                // as the short-typed columns.
                learn = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["Mark"].Value.ToString());

                ppgroup.Add(dtfor, learn);
            }

            // Add curve
            LineItem curveColunm = pane.AddCurve("Points", ppgroup, Color.Navy, SymbolType.Diamond);
            pane.Legend.FontSpec.Size = 22;

            // No adornments
            curveColunm.Label.IsVisible = false;

            curveColunm.Line.IsVisible = true;
            curveColunm.Symbol.Border.IsVisible = false;
            curveColunm.Symbol.Fill = new Fill(Color.Navy);

            pane.XAxis.Scale.FontSpec.Size = 22;
            pane.YAxis.Scale.FontSpec.Size = 22;

            // Special for datetime by 'days'
            pane.XAxis.Type = AxisType.Date;

            // Recall the AxisChange to reload the date
            zedGraph.AxisChange();

            tab_grid.Refresh();	// required for Mono
        }

        /// <summary>
        /// Draws three daily lines for learning: the planned count ("Learn"), passed ("LearnDone")
        /// and skipped ("LearnDrop"). It mirrors the review activity chart except for the columns
        /// and labels.
        /// </summary>
        private void linkLabel_learnActivity_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            GraphPane pane = zedGraph.GraphPane;

            // Remove all curve
            pane.CurveList.Clear();

            // date
            double dtfor, learn, learnOk, learnSkip;

            int rowCount = this.m_report_card_grid.Rows.Count;

            pane.Title.Text = "Learn(Test) Activities by Day";

            // 时间轴 Learn date
            if (rowCount != 0)
                pane.XAxis.Title.Text = "Date: " +
                    ((DateTime)this.m_report_card_grid.Rows[0].Cells["Date"].Value).ToString("yyyy-MM-dd") +
                    " to " + ((DateTime)this.m_report_card_grid.Rows[rowCount - 1].Cells["Date"].Value).ToString("yyyy-MM-dd");
            else
                pane.XAxis.Title.Text = "Date: ";

            // 数量轴
            pane.YAxis.Title.Text = "Word";

            // The Y-axis title here is "Word", whereas the review activity chart uses "Words".
            pane.Title.FontSpec.Size = 22;
            pane.XAxis.Title.FontSpec.Size = 22;
            pane.YAxis.Title.FontSpec.Size = 22;


            // Create pair--x onlu day 
            PointPairList ppgroupLearn = new PointPairList();
            PointPairList ppgroupLearnok = new PointPairList();
            PointPairList ppgroupLearnskip = new PointPairList();


            int i;
            for (i = 0; i < rowCount; i++)
            {
                DateTime dt = (DateTime)this.m_report_card_grid.Rows[i].Cells["Date"].Value;
                dtfor = (new XDate(dt.Year, dt.Month, dt.Day));

                learn = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["Learn"].Value.ToString());
                learnOk = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["LearnDone"].Value.ToString());
                learnSkip = Utilities.getSafeDouble(this.m_report_card_grid.Rows[i].Cells["LearnDrop"].Value.ToString());

                ppgroupLearn.Add(dtfor, learn);
                ppgroupLearnok.Add(dtfor, learnOk);
                ppgroupLearnskip.Add(dtfor, learnSkip);
            }

            // Add curve
            LineItem curveColunm = pane.AddCurve("Learn(Test) by Plan", ppgroupLearn, Color.Navy, SymbolType.Diamond);
            LineItem curveColunm2 = pane.AddCurve("Passed in Learn(Test)", ppgroupLearnok, Color.Green, SymbolType.Diamond);
            LineItem curveColunm3 = pane.AddCurve("Skipped in Learn(Test)", ppgroupLearnskip, Color.Orange, SymbolType.Diamond);
            pane.Legend.FontSpec.Size = 22;

            curveColunm.Line.IsVisible = true;
            curveColunm.Symbol.Border.IsVisible = false;
            curveColunm.Symbol.Fill = new Fill(Color.Navy);

            curveColunm2.Line.IsVisible = true;
            curveColunm2.Symbol.Border.IsVisible = false;
            curveColunm2.Symbol.Fill = new Fill(Color.Green);

            curveColunm3.Line.IsVisible = true;
            curveColunm3.Symbol.Border.IsVisible = false;
            curveColunm3.Symbol.Fill = new Fill(Color.Orange);

            pane.XAxis.Scale.FontSpec.Size = 22;
            pane.YAxis.Scale.FontSpec.Size = 22;

            // Special for datetime by 'days'
            pane.XAxis.Type = AxisType.Date;

            // Recall the AxisChange to reload the date
            zedGraph.AxisChange();

            tab_grid.Refresh();	// required for Mono
        }
        #endregion 开始统计作图




        /// <summary>
        /// base.Dispose disposes child controls, and that covers the chart as well because Load
        /// added it under tab_grid inside this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 代码生成的组件设计器生成的代码
        /// <summary>
        /// Checked in Dispose. The designer code here never assigns it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tab_abstract;
        private System.Windows.Forms.TabPage tab_grid;
        public System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.Label m_report_label_MaxReviewWords;
        public System.Windows.Forms.Label m_report_label_MaxLearnWords;
        public System.Windows.Forms.Label m_report_label_AverageMark;
        public System.Windows.Forms.Label m_report_label_AverageReviewWords;
        public System.Windows.Forms.Label m_report_label_AverageLearnWords;
        public System.Windows.Forms.Label m_report_label_AverageReviewTimePerWord;
        public System.Windows.Forms.Label m_report_label_AverageLearnTimePerWord;
        public System.Windows.Forms.Label m_report_label_AverageTimePerDay;
        public System.Windows.Forms.Label m_report_label_endTime;
        public System.Windows.Forms.Label m_report_label_startTime;
        public System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.Label m_report_label_auto;
        public System.Windows.Forms.Label m_report_label_style;
        public System.Windows.Forms.Label m_report_label_period;
        public System.Windows.Forms.Label m_report_label_sent;
        public System.Windows.Forms.GroupBox m_report_abstractGroup;
        public System.Windows.Forms.Label m_report_label_AverageMark1;
        public System.Windows.Forms.Label m_report_label_AverageReviewWord1;
        public System.Windows.Forms.Label m_report_label_AverageLearnWord1;
        public System.Windows.Forms.Label m_report_label_AverageReviewTimePerWord1;
        public System.Windows.Forms.Label m_report_label_AverageLearnTimePerWord1;
        public System.Windows.Forms.Label m_report_label_AverageTimePerDay1;
        public System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Public, so ReportHelper and other outside code can fill and read it. Its column names
        /// are fixed in Load.
        /// </summary>
        public System.Windows.Forms.DataGridView m_report_card_grid;
        /// <summary>
        /// Holds the word list beside the card grid. Of its columns only the word text is visible.
        /// </summary>
        public System.Windows.Forms.DataGridView m_report_word_grid;
        /// <summary>
        /// The six link labels each switch the chart to one view, wired up in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel_time;
        private System.Windows.Forms.LinkLabel linkLabel_mark;
        private System.Windows.Forms.LinkLabel linkLabel_timeWordLearn;
        private System.Windows.Forms.LinkLabel linkLabel_reviewActivity;
        private System.Windows.Forms.LinkLabel linkLabel_learnActivity;
        private System.Windows.Forms.LinkLabel linkLabel_wordTimeReview;
    	/// <summary>
    	/// Part of the "Report Status" group, placed between the style and auto labels.
    	/// </summary>
    	public System.Windows.Forms.Label m_report_label_today;
        public System.Windows.Forms.Label m_report_label_school;
        public System.Windows.Forms.Label m_report_label_tutorWeb;
        public System.Windows.Forms.Label m_report_label_tutorEmail;
        public System.Windows.Forms.Label m_report_label_tutorName;
        public System.Windows.Forms.Label m_report_label_tutorType;
        
		/// <summary>
		/// Designer layout. Because the grid tab is added to the tab control first, "Data and
		/// Charts" is the page shown at start. This method wires each link label to its chart
		/// handler, connects the card grid's CellClick and KeyDown, and hooks Load last. Every
		/// label starts with the placeholder text "label15", and nothing in this control sets label
		/// text after that.
		/// </summary>
		private void InitializeComponent()
        {
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tab_grid = new System.Windows.Forms.TabPage();
			this.linkLabel_reviewActivity = new System.Windows.Forms.LinkLabel();
			this.linkLabel_learnActivity = new System.Windows.Forms.LinkLabel();
			this.linkLabel_wordTimeReview = new System.Windows.Forms.LinkLabel();
			this.linkLabel_timeWordLearn = new System.Windows.Forms.LinkLabel();
			this.linkLabel_time = new System.Windows.Forms.LinkLabel();
			this.linkLabel_mark = new System.Windows.Forms.LinkLabel();
			this.m_report_word_grid = new System.Windows.Forms.DataGridView();
			this.m_report_card_grid = new System.Windows.Forms.DataGridView();
			this.tab_abstract = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.m_report_label_auto = new System.Windows.Forms.Label();
			this.m_report_label_style = new System.Windows.Forms.Label();
			this.m_report_label_period = new System.Windows.Forms.Label();
			this.m_report_label_sent = new System.Windows.Forms.Label();
			this.m_report_abstractGroup = new System.Windows.Forms.GroupBox();
			this.m_report_label_AverageMark1 = new System.Windows.Forms.Label();
			this.m_report_label_AverageReviewWord1 = new System.Windows.Forms.Label();
			this.m_report_label_AverageLearnWord1 = new System.Windows.Forms.Label();
			this.m_report_label_AverageReviewTimePerWord1 = new System.Windows.Forms.Label();
			this.m_report_label_AverageLearnTimePerWord1 = new System.Windows.Forms.Label();
			this.m_report_label_AverageTimePerDay1 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.m_report_label_MaxReviewWords = new System.Windows.Forms.Label();
			this.m_report_label_MaxLearnWords = new System.Windows.Forms.Label();
			this.m_report_label_AverageMark = new System.Windows.Forms.Label();
			this.m_report_label_AverageReviewWords = new System.Windows.Forms.Label();
			this.m_report_label_AverageLearnWords = new System.Windows.Forms.Label();
			this.m_report_label_AverageReviewTimePerWord = new System.Windows.Forms.Label();
			this.m_report_label_AverageLearnTimePerWord = new System.Windows.Forms.Label();
			this.m_report_label_AverageTimePerDay = new System.Windows.Forms.Label();
			this.m_report_label_endTime = new System.Windows.Forms.Label();
			this.m_report_label_startTime = new System.Windows.Forms.Label();
			this.m_report_label_today = new System.Windows.Forms.Label();
			this.m_report_label_school = new System.Windows.Forms.Label();
			this.m_report_label_tutorWeb = new System.Windows.Forms.Label();
			this.m_report_label_tutorEmail = new System.Windows.Forms.Label();
			this.m_report_label_tutorName = new System.Windows.Forms.Label();
			this.m_report_label_tutorType = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tab_grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_report_word_grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_report_card_grid)).BeginInit();
			this.tab_abstract.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.m_report_abstractGroup.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tab_grid);
			this.tabControl.Controls.Add(this.tab_abstract);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(575, 426);
			this.tabControl.TabIndex = 0;
			// 
			// tab_grid
			// 
			this.tab_grid.Controls.Add(this.linkLabel_reviewActivity);
			this.tab_grid.Controls.Add(this.linkLabel_learnActivity);
			this.tab_grid.Controls.Add(this.linkLabel_wordTimeReview);
			this.tab_grid.Controls.Add(this.linkLabel_timeWordLearn);
			this.tab_grid.Controls.Add(this.linkLabel_time);
			this.tab_grid.Controls.Add(this.linkLabel_mark);
			this.tab_grid.Controls.Add(this.m_report_word_grid);
			this.tab_grid.Controls.Add(this.m_report_card_grid);
			this.tab_grid.Location = new System.Drawing.Point(4, 22);
			this.tab_grid.Name = "tab_grid";
			this.tab_grid.Padding = new System.Windows.Forms.Padding(3);
			this.tab_grid.Size = new System.Drawing.Size(567, 400);
			this.tab_grid.TabIndex = 1;
			this.tab_grid.Text = "Data and Charts";
			this.tab_grid.UseVisualStyleBackColor = true;
			// 
			// linkLabel_reviewActivity
			// 
			this.linkLabel_reviewActivity.AutoSize = true;
			this.linkLabel_reviewActivity.Location = new System.Drawing.Point(104, 379);
			this.linkLabel_reviewActivity.Name = "linkLabel_reviewActivity";
			this.linkLabel_reviewActivity.Size = new System.Drawing.Size(79, 13);
			this.linkLabel_reviewActivity.TabIndex = 17;
			this.linkLabel_reviewActivity.TabStop = true;
			this.linkLabel_reviewActivity.Text = "Review activity";
			this.linkLabel_reviewActivity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_reviewActivity_LinkClicked);
			// 
			// linkLabel_learnActivity
			// 
			this.linkLabel_learnActivity.AutoSize = true;
			this.linkLabel_learnActivity.Location = new System.Drawing.Point(187, 379);
			this.linkLabel_learnActivity.Name = "linkLabel_learnActivity";
			this.linkLabel_learnActivity.Size = new System.Drawing.Size(70, 13);
			this.linkLabel_learnActivity.TabIndex = 16;
			this.linkLabel_learnActivity.TabStop = true;
			this.linkLabel_learnActivity.Text = "Learn activity";
			this.linkLabel_learnActivity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_learnActivity_LinkClicked);
			// 
			// linkLabel_wordTimeReview
			// 
			this.linkLabel_wordTimeReview.AutoSize = true;
			this.linkLabel_wordTimeReview.Location = new System.Drawing.Point(256, 379);
			this.linkLabel_wordTimeReview.Name = "linkLabel_wordTimeReview";
			this.linkLabel_wordTimeReview.Size = new System.Drawing.Size(109, 13);
			this.linkLabel_wordTimeReview.TabIndex = 15;
			this.linkLabel_wordTimeReview.TabStop = true;
			this.linkLabel_wordTimeReview.Text = "Review time per word";
			this.linkLabel_wordTimeReview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_wordTimeReview_LinkClicked);
			// 
			// linkLabel_timeWordLearn
			// 
			this.linkLabel_timeWordLearn.AutoSize = true;
			this.linkLabel_timeWordLearn.Location = new System.Drawing.Point(367, 379);
			this.linkLabel_timeWordLearn.Name = "linkLabel_timeWordLearn";
			this.linkLabel_timeWordLearn.Size = new System.Drawing.Size(100, 13);
			this.linkLabel_timeWordLearn.TabIndex = 14;
			this.linkLabel_timeWordLearn.TabStop = true;
			this.linkLabel_timeWordLearn.Text = "Learn time per word";
			this.linkLabel_timeWordLearn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_timeWordLearn_LinkClicked);
			// 
			// linkLabel_time
			// 
			this.linkLabel_time.AutoSize = true;
			this.linkLabel_time.Location = new System.Drawing.Point(466, 379);
			this.linkLabel_time.Name = "linkLabel_time";
			this.linkLabel_time.Size = new System.Drawing.Size(93, 13);
			this.linkLabel_time.TabIndex = 13;
			this.linkLabel_time.TabStop = true;
			this.linkLabel_time.Text = "Learn review time ";
			this.linkLabel_time.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_time_LinkClicked);
			// 
			// linkLabel_mark
			// 
			this.linkLabel_mark.AutoSize = true;
			this.linkLabel_mark.Location = new System.Drawing.Point(35, 379);
			this.linkLabel_mark.Name = "linkLabel_mark";
			this.linkLabel_mark.Size = new System.Drawing.Size(70, 13);
			this.linkLabel_mark.TabIndex = 12;
			this.linkLabel_mark.TabStop = true;
			this.linkLabel_mark.Text = "Points by day";
			this.linkLabel_mark.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_mark_LinkClicked);
			// 
			// m_report_word_grid
			// 
			this.m_report_word_grid.AllowUserToAddRows = false;
			this.m_report_word_grid.AllowUserToDeleteRows = false;
			this.m_report_word_grid.AllowUserToResizeColumns = false;
			this.m_report_word_grid.AllowUserToResizeRows = false;
			this.m_report_word_grid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_report_word_grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.m_report_word_grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.m_report_word_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_report_word_grid.ColumnHeadersVisible = false;
			this.m_report_word_grid.GridColor = System.Drawing.SystemColors.Window;
			this.m_report_word_grid.Location = new System.Drawing.Point(464, 3);
			this.m_report_word_grid.MultiSelect = false;
			this.m_report_word_grid.Name = "m_report_word_grid";
			this.m_report_word_grid.ReadOnly = true;
			this.m_report_word_grid.RowHeadersVisible = false;
			this.m_report_word_grid.RowHeadersWidth = 17;
			this.m_report_word_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_report_word_grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_report_word_grid.RowTemplate.Height = 17;
			this.m_report_word_grid.Size = new System.Drawing.Size(97, 186);
			this.m_report_word_grid.TabIndex = 11;
			// 
			// m_report_card_grid
			// 
			this.m_report_card_grid.AllowUserToAddRows = false;
			this.m_report_card_grid.AllowUserToDeleteRows = false;
			this.m_report_card_grid.AllowUserToResizeRows = false;
			this.m_report_card_grid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_report_card_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_report_card_grid.Location = new System.Drawing.Point(6, 3);
			this.m_report_card_grid.MultiSelect = false;
			this.m_report_card_grid.Name = "m_report_card_grid";
			this.m_report_card_grid.ReadOnly = true;
			this.m_report_card_grid.RowHeadersWidth = 20;
			this.m_report_card_grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_report_card_grid.Size = new System.Drawing.Size(455, 186);
			this.m_report_card_grid.TabIndex = 1;
			this.m_report_card_grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_report_card_grid_CellClick);
			this.m_report_card_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_report_card_grid_KeyDown);
			// 
			// tab_abstract
			// 
			this.tab_abstract.Controls.Add(this.groupBox1);
			this.tab_abstract.Controls.Add(this.groupBox6);
			this.tab_abstract.Controls.Add(this.m_report_abstractGroup);
			this.tab_abstract.Controls.Add(this.groupBox4);
			this.tab_abstract.Location = new System.Drawing.Point(4, 22);
			this.tab_abstract.Name = "tab_abstract";
			this.tab_abstract.Padding = new System.Windows.Forms.Padding(3);
			this.tab_abstract.Size = new System.Drawing.Size(567, 400);
			this.tab_abstract.TabIndex = 0;
			this.tab_abstract.Text = "Abstract";
			this.tab_abstract.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_report_label_school);
			this.groupBox1.Controls.Add(this.m_report_label_tutorWeb);
			this.groupBox1.Controls.Add(this.m_report_label_tutorEmail);
			this.groupBox1.Controls.Add(this.m_report_label_tutorName);
			this.groupBox1.Controls.Add(this.m_report_label_tutorType);
			this.groupBox1.Location = new System.Drawing.Point(283, 252);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(277, 142);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tutor Information";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.m_report_label_today);
			this.groupBox6.Controls.Add(this.m_report_label_auto);
			this.groupBox6.Controls.Add(this.m_report_label_style);
			this.groupBox6.Controls.Add(this.m_report_label_period);
			this.groupBox6.Controls.Add(this.m_report_label_sent);
			this.groupBox6.Location = new System.Drawing.Point(6, 252);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(271, 142);
			this.groupBox6.TabIndex = 8;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Report Status";
			// 
			// m_report_label_auto
			// 
			this.m_report_label_auto.AutoSize = true;
			this.m_report_label_auto.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_auto.Location = new System.Drawing.Point(15, 96);
			this.m_report_label_auto.Name = "m_report_label_auto";
			this.m_report_label_auto.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_auto.TabIndex = 9;
			this.m_report_label_auto.Text = "label15";
			// 
			// m_report_label_style
			// 
			this.m_report_label_style.AutoSize = true;
			this.m_report_label_style.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_style.Location = new System.Drawing.Point(15, 59);
			this.m_report_label_style.Name = "m_report_label_style";
			this.m_report_label_style.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_style.TabIndex = 8;
			this.m_report_label_style.Text = "label15";
			// 
			// m_report_label_period
			// 
			this.m_report_label_period.AutoSize = true;
			this.m_report_label_period.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_period.Location = new System.Drawing.Point(15, 40);
			this.m_report_label_period.Name = "m_report_label_period";
			this.m_report_label_period.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_period.TabIndex = 7;
			this.m_report_label_period.Text = "label15";
			// 
			// m_report_label_sent
			// 
			this.m_report_label_sent.AutoSize = true;
			this.m_report_label_sent.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_sent.Location = new System.Drawing.Point(15, 20);
			this.m_report_label_sent.Name = "m_report_label_sent";
			this.m_report_label_sent.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_sent.TabIndex = 6;
			this.m_report_label_sent.Text = "label15";
			// 
			// m_report_abstractGroup
			// 
			this.m_report_abstractGroup.Controls.Add(this.m_report_label_AverageMark1);
			this.m_report_abstractGroup.Controls.Add(this.m_report_label_AverageReviewWord1);
			this.m_report_abstractGroup.Controls.Add(this.m_report_label_AverageLearnWord1);
			this.m_report_abstractGroup.Controls.Add(this.m_report_label_AverageReviewTimePerWord1);
			this.m_report_abstractGroup.Controls.Add(this.m_report_label_AverageLearnTimePerWord1);
			this.m_report_abstractGroup.Controls.Add(this.m_report_label_AverageTimePerDay1);
			this.m_report_abstractGroup.Location = new System.Drawing.Point(283, 11);
			this.m_report_abstractGroup.Name = "m_report_abstractGroup";
			this.m_report_abstractGroup.Size = new System.Drawing.Size(277, 234);
			this.m_report_abstractGroup.TabIndex = 7;
			this.m_report_abstractGroup.TabStop = false;
			this.m_report_abstractGroup.Text = "Abstract For 7 Days";
			// 
			// m_report_label_AverageMark1
			// 
			this.m_report_label_AverageMark1.AutoSize = true;
			this.m_report_label_AverageMark1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageMark1.Location = new System.Drawing.Point(15, 133);
			this.m_report_label_AverageMark1.Name = "m_report_label_AverageMark1";
			this.m_report_label_AverageMark1.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageMark1.TabIndex = 5;
			this.m_report_label_AverageMark1.Text = "label15";
			// 
			// m_report_label_AverageReviewWord1
			// 
			this.m_report_label_AverageReviewWord1.AutoSize = true;
			this.m_report_label_AverageReviewWord1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageReviewWord1.Location = new System.Drawing.Point(15, 112);
			this.m_report_label_AverageReviewWord1.Name = "m_report_label_AverageReviewWord1";
			this.m_report_label_AverageReviewWord1.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageReviewWord1.TabIndex = 4;
			this.m_report_label_AverageReviewWord1.Text = "label15";
			// 
			// m_report_label_AverageLearnWord1
			// 
			this.m_report_label_AverageLearnWord1.AutoSize = true;
			this.m_report_label_AverageLearnWord1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageLearnWord1.Location = new System.Drawing.Point(15, 90);
			this.m_report_label_AverageLearnWord1.Name = "m_report_label_AverageLearnWord1";
			this.m_report_label_AverageLearnWord1.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageLearnWord1.TabIndex = 3;
			this.m_report_label_AverageLearnWord1.Text = "label15";
			// 
			// m_report_label_AverageReviewTimePerWord1
			// 
			this.m_report_label_AverageReviewTimePerWord1.AutoSize = true;
			this.m_report_label_AverageReviewTimePerWord1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageReviewTimePerWord1.Location = new System.Drawing.Point(15, 68);
			this.m_report_label_AverageReviewTimePerWord1.Name = "m_report_label_AverageReviewTimePerWord1";
			this.m_report_label_AverageReviewTimePerWord1.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageReviewTimePerWord1.TabIndex = 2;
			this.m_report_label_AverageReviewTimePerWord1.Text = "label15";
			// 
			// m_report_label_AverageLearnTimePerWord1
			// 
			this.m_report_label_AverageLearnTimePerWord1.AutoSize = true;
			this.m_report_label_AverageLearnTimePerWord1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageLearnTimePerWord1.Location = new System.Drawing.Point(15, 46);
			this.m_report_label_AverageLearnTimePerWord1.Name = "m_report_label_AverageLearnTimePerWord1";
			this.m_report_label_AverageLearnTimePerWord1.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageLearnTimePerWord1.TabIndex = 1;
			this.m_report_label_AverageLearnTimePerWord1.Text = "label15";
			// 
			// m_report_label_AverageTimePerDay1
			// 
			this.m_report_label_AverageTimePerDay1.AutoSize = true;
			this.m_report_label_AverageTimePerDay1.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageTimePerDay1.Location = new System.Drawing.Point(15, 24);
			this.m_report_label_AverageTimePerDay1.Name = "m_report_label_AverageTimePerDay1";
			this.m_report_label_AverageTimePerDay1.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageTimePerDay1.TabIndex = 0;
			this.m_report_label_AverageTimePerDay1.Text = "label15";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.m_report_label_MaxReviewWords);
			this.groupBox4.Controls.Add(this.m_report_label_MaxLearnWords);
			this.groupBox4.Controls.Add(this.m_report_label_AverageMark);
			this.groupBox4.Controls.Add(this.m_report_label_AverageReviewWords);
			this.groupBox4.Controls.Add(this.m_report_label_AverageLearnWords);
			this.groupBox4.Controls.Add(this.m_report_label_AverageReviewTimePerWord);
			this.groupBox4.Controls.Add(this.m_report_label_AverageLearnTimePerWord);
			this.groupBox4.Controls.Add(this.m_report_label_AverageTimePerDay);
			this.groupBox4.Controls.Add(this.m_report_label_endTime);
			this.groupBox4.Controls.Add(this.m_report_label_startTime);
			this.groupBox4.Location = new System.Drawing.Point(6, 11);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(271, 234);
			this.groupBox4.TabIndex = 6;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Abstract For General";
			// 
			// m_report_label_MaxReviewWords
			// 
			this.m_report_label_MaxReviewWords.AutoSize = true;
			this.m_report_label_MaxReviewWords.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_MaxReviewWords.Location = new System.Drawing.Point(15, 215);
			this.m_report_label_MaxReviewWords.Name = "m_report_label_MaxReviewWords";
			this.m_report_label_MaxReviewWords.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_MaxReviewWords.TabIndex = 9;
			this.m_report_label_MaxReviewWords.Text = "label15";
			// 
			// m_report_label_MaxLearnWords
			// 
			this.m_report_label_MaxLearnWords.AutoSize = true;
			this.m_report_label_MaxLearnWords.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_MaxLearnWords.Location = new System.Drawing.Point(15, 194);
			this.m_report_label_MaxLearnWords.Name = "m_report_label_MaxLearnWords";
			this.m_report_label_MaxLearnWords.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_MaxLearnWords.TabIndex = 8;
			this.m_report_label_MaxLearnWords.Text = "label15";
			// 
			// m_report_label_AverageMark
			// 
			this.m_report_label_AverageMark.AutoSize = true;
			this.m_report_label_AverageMark.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageMark.Location = new System.Drawing.Point(15, 174);
			this.m_report_label_AverageMark.Name = "m_report_label_AverageMark";
			this.m_report_label_AverageMark.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageMark.TabIndex = 7;
			this.m_report_label_AverageMark.Text = "label15";
			// 
			// m_report_label_AverageReviewWords
			// 
			this.m_report_label_AverageReviewWords.AutoSize = true;
			this.m_report_label_AverageReviewWords.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageReviewWords.Location = new System.Drawing.Point(15, 153);
			this.m_report_label_AverageReviewWords.Name = "m_report_label_AverageReviewWords";
			this.m_report_label_AverageReviewWords.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageReviewWords.TabIndex = 6;
			this.m_report_label_AverageReviewWords.Text = "label15";
			// 
			// m_report_label_AverageLearnWords
			// 
			this.m_report_label_AverageLearnWords.AutoSize = true;
			this.m_report_label_AverageLearnWords.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageLearnWords.Location = new System.Drawing.Point(15, 133);
			this.m_report_label_AverageLearnWords.Name = "m_report_label_AverageLearnWords";
			this.m_report_label_AverageLearnWords.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageLearnWords.TabIndex = 5;
			this.m_report_label_AverageLearnWords.Text = "label15";
			// 
			// m_report_label_AverageReviewTimePerWord
			// 
			this.m_report_label_AverageReviewTimePerWord.AutoSize = true;
			this.m_report_label_AverageReviewTimePerWord.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageReviewTimePerWord.Location = new System.Drawing.Point(15, 112);
			this.m_report_label_AverageReviewTimePerWord.Name = "m_report_label_AverageReviewTimePerWord";
			this.m_report_label_AverageReviewTimePerWord.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageReviewTimePerWord.TabIndex = 4;
			this.m_report_label_AverageReviewTimePerWord.Text = "label15";
			// 
			// m_report_label_AverageLearnTimePerWord
			// 
			this.m_report_label_AverageLearnTimePerWord.AutoSize = true;
			this.m_report_label_AverageLearnTimePerWord.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageLearnTimePerWord.Location = new System.Drawing.Point(15, 90);
			this.m_report_label_AverageLearnTimePerWord.Name = "m_report_label_AverageLearnTimePerWord";
			this.m_report_label_AverageLearnTimePerWord.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageLearnTimePerWord.TabIndex = 3;
			this.m_report_label_AverageLearnTimePerWord.Text = "label15";
			// 
			// m_report_label_AverageTimePerDay
			// 
			this.m_report_label_AverageTimePerDay.AutoSize = true;
			this.m_report_label_AverageTimePerDay.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_AverageTimePerDay.Location = new System.Drawing.Point(15, 68);
			this.m_report_label_AverageTimePerDay.Name = "m_report_label_AverageTimePerDay";
			this.m_report_label_AverageTimePerDay.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_AverageTimePerDay.TabIndex = 2;
			this.m_report_label_AverageTimePerDay.Text = "label15";
			// 
			// m_report_label_endTime
			// 
			this.m_report_label_endTime.AutoSize = true;
			this.m_report_label_endTime.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_endTime.Location = new System.Drawing.Point(15, 46);
			this.m_report_label_endTime.Name = "m_report_label_endTime";
			this.m_report_label_endTime.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_endTime.TabIndex = 1;
			this.m_report_label_endTime.Text = "label15";
			// 
			// m_report_label_startTime
			// 
			this.m_report_label_startTime.AutoSize = true;
			this.m_report_label_startTime.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_startTime.Location = new System.Drawing.Point(15, 24);
			this.m_report_label_startTime.Name = "m_report_label_startTime";
			this.m_report_label_startTime.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_startTime.TabIndex = 0;
			this.m_report_label_startTime.Text = "label15";
			// 
			// m_report_label_today
			// 
			this.m_report_label_today.AutoSize = true;
			this.m_report_label_today.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_today.Location = new System.Drawing.Point(15, 78);
			this.m_report_label_today.Name = "m_report_label_today";
			this.m_report_label_today.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_today.TabIndex = 10;
			this.m_report_label_today.Text = "label15";
			// 
			// m_report_label_school
			// 
			this.m_report_label_school.AutoSize = true;
			this.m_report_label_school.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_school.Location = new System.Drawing.Point(15, 78);
			this.m_report_label_school.Name = "m_report_label_school";
			this.m_report_label_school.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_school.TabIndex = 15;
			this.m_report_label_school.Text = "label15";
			// 
			// m_report_label_tutorWeb
			// 
			this.m_report_label_tutorWeb.AutoSize = true;
			this.m_report_label_tutorWeb.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_tutorWeb.Location = new System.Drawing.Point(15, 96);
			this.m_report_label_tutorWeb.Name = "m_report_label_tutorWeb";
			this.m_report_label_tutorWeb.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_tutorWeb.TabIndex = 14;
			this.m_report_label_tutorWeb.Text = "label15";
			// 
			// m_report_label_tutorEmail
			// 
			this.m_report_label_tutorEmail.AutoSize = true;
			this.m_report_label_tutorEmail.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_tutorEmail.Location = new System.Drawing.Point(15, 59);
			this.m_report_label_tutorEmail.Name = "m_report_label_tutorEmail";
			this.m_report_label_tutorEmail.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_tutorEmail.TabIndex = 13;
			this.m_report_label_tutorEmail.Text = "label15";
			// 
			// m_report_label_tutorName
			// 
			this.m_report_label_tutorName.AutoSize = true;
			this.m_report_label_tutorName.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_tutorName.Location = new System.Drawing.Point(15, 40);
			this.m_report_label_tutorName.Name = "m_report_label_tutorName";
			this.m_report_label_tutorName.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_tutorName.TabIndex = 12;
			this.m_report_label_tutorName.Text = "label15";
			// 
			// m_report_label_tutorType
			// 
			this.m_report_label_tutorType.AutoSize = true;
			this.m_report_label_tutorType.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_report_label_tutorType.Location = new System.Drawing.Point(15, 20);
			this.m_report_label_tutorType.Name = "m_report_label_tutorType";
			this.m_report_label_tutorType.Size = new System.Drawing.Size(41, 13);
			this.m_report_label_tutorType.TabIndex = 11;
			this.m_report_label_tutorType.Text = "label15";
			// 
			// ReportGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "ReportGeneral";
			this.Size = new System.Drawing.Size(575, 426);
			this.Load += new System.EventHandler(this.ReportGeneral_Load);
			this.tabControl.ResumeLayout(false);
			this.tab_grid.ResumeLayout(false);
			this.tab_grid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_report_word_grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_report_card_grid)).EndInit();
			this.tab_abstract.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.m_report_abstractGroup.ResumeLayout(false);
			this.m_report_abstractGroup.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

        }
		#endregion

    }
}
