/*
 * Shows a welcome screen: a greeting, a description of the loaded content and the software
 * version, plus per-mark word statistics drawn as a pie chart. On Load, the text boxes are filled
 * from Utilities and a CourseFileHelper query, and a ZedGraph control is added in the same area as
 * the designer's hidden activity group box. Load then calls RefreshSatistics. That method reads
 * every word row's TryMark from the caller's main dictionary, counts the rows into eight mark
 * buckets, writes the counts to the labels and rebuilds the chart. Both methods dereference
 * caller, so the panel must be built with the MainForm constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace TalbeRel
{
    public partial class WelcomePanel : UserControl
    {
        /// <summary>
        /// Assigned only by the one-argument constructor; with the parameterless constructor it
        /// stays null, and Load then fails at caller.gVars.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Created with the panel but added to Controls only in Load; RefreshSatistics redraws its
        /// GraphPane each time it runs.
        /// </summary>
        private ZedGraphControl zedGraphC1 = new ZedGraphControl();

        public WelcomePanel()
        {
            InitializeComponent();
        }

        public WelcomePanel(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
        }

        private void WelcomePanel_Load(object sender, EventArgs e)
        {
            this.m_hi.Text = "Hi, " + Utilities.GetUserNameForShow(3) + " !";

            // 获取已经学习了的教材的信息
            CourseFileHelper helper =  
                            new CourseFileHelper(caller, caller.gVars.curUsrNode, "course_files");
            string learnedCourses = helper.GetAllCourses(true);
            // After every "Words" substring is removed, a result of exactly "No" selects the
            // three-line description; any other result is shown after an "Appended : " line.
            learnedCourses = learnedCourses.Replace("Words", "");
            if (learnedCourses.Equals("No"))
                this.m_dict_value.Text =
                        Utilities.contentName + "\r\n" + Utilities.contentVersion +
                        "\r\n" + "By " + Utilities.contentAuthor;
            else 
                this.m_dict_value.Text =
                        Utilities.contentName + "\r\n" + Utilities.contentVersion +
                        " By " + Utilities.contentAuthor +
                        "\r\n" + "Appended : " + learnedCourses;
            
            this.m_software_value.Text = Utilities.version;

            // Same location and size as groupBox_activity, which the designer leaves invisible, so
            // the chart takes that space while the labels stay hidden.
            zedGraphC1.Location = new Point(20, 177);
            zedGraphC1.Size = new Size(348, 229);
            zedGraphC1.Visible = true;
            // 去掉自动拉伸
            zedGraphC1.ZoomStepFraction = 0;
            // 不可以自定义个性菜单
            zedGraphC1.IsShowContextMenu = false;
            // 点击查看值
            zedGraphC1.IsShowPointValues = true;

            this.Controls.Add(zedGraphC1);

            // Runs after the chart control is added, so the first drawing lands in a control that
            // is already on the panel.
            RefreshSatistics();
        }

        /// <summary>
        /// Public so it can be called again later; the curve and graph object lists are cleared
        /// first so repeated calls replace the slices and text instead of stacking them.
        /// </summary>
        public void RefreshSatistics()
        {
            // 统计各种学习情况
            int[] markNumber = { 0, 0, 0, 0, 0, 0, 0, 0 };
            // Assumes the main table has at least contentWord rows, since rows are read by index
            // from 0 to contentWord - 1.
            for (int i = 0; i < Utilities.contentWord; i++)
            {
                int mark = Utilities.getSafeInt(caller.GetMainDic().Rows[i]["TryMark"].ToString());
                // Marks below 1 are not counted; higher marks are capped at 8, so a mark of 3 adds
                // to markNumber[2] and a mark of 11 adds to markNumber[7].
                if (mark >= 1)
                {
                    if (mark > 8)
                        mark = 8;
                    markNumber[mark - 1]++;
                }
            }

            // The label uses MM/dd/yyyy, while the chart text further down formats the same date
            // as yyyy-MM-dd.
            this.m_activity_startTime_label.Text = "Start Date : " + Utilities.originalStartDay.ToString("MM/dd/yyyy");
            this.m_activity_totalWordNumber_label.Text = "Total Word Number : " + Convert.ToString(Utilities.contentWord);
            this.m_activity_learnedWordNumber_label.Text = "Learned Word Number : " + Convert.ToString(Utilities.contentLearnedWord);
            this.m_activity_mark1_label.Text = "With 1 Mark : " + Convert.ToString(markNumber[0]);
            this.m_activity_mark2_label.Text = "With 2 Mark : " + Convert.ToString(markNumber[1]);
            this.m_activity_mark3_label.Text = "With 3 Mark : " + Convert.ToString(markNumber[2]);
            this.m_activity_mark4_label.Text = "With 4 Mark : " + Convert.ToString(markNumber[3]);
            this.m_activity_mark5_label.Text = "With 5 Mark : " + Convert.ToString(markNumber[4]);
            this.m_activity_mark6_label.Text = "With 6 Mark : " + Convert.ToString(markNumber[5]);
            this.m_activity_mark7_label.Text = "With 7 Mark : " + Convert.ToString(markNumber[6]);
            this.m_activity_mark8_label.Text = "With 8 Mark or more: " + Convert.ToString(markNumber[7]);


            // 以下是生成图形
            GraphPane pane = zedGraphC1.GraphPane;
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();

            // Set the Titles
            pane.Title.Text = "Word Number by Marks";
            pane.Title.FontSpec.IsItalic = false;
            pane.Title.FontSpec.Size = 24;
            pane.Title.FontSpec.Family = "Verdana";


            // White to AliceBlue background
            pane.Fill = new Fill(Color.White, Color.AliceBlue, 45.0f);
            pane.Chart.Fill.IsVisible = false;


            // Legend customization
            pane.Legend.Position = LegendPos.Float;

            // Places the legend's top-right corner at 97% of the pane width and 12% of the pane
            // height.
            pane.Legend.Location = new Location(0.97, 0.12, CoordType.PaneFraction, AlignH.Right, AlignV.Top);

            pane.Legend.FontSpec.Size = 17;
            // Vertical stack of the legend
            pane.Legend.IsHStack = false;


            // The "New" slice is total minus learned words; for example, 500 words with 120
            // learned gives 380. The mark slices come from the counts above.
            PieItem segment1 = pane.AddPieSlice(Utilities.contentWord - Utilities.contentLearnedWord, Color.Navy, Color.White, 45f, 0.0, "New");
            PieItem segment2 = pane.AddPieSlice(markNumber[0], Color.Purple, Color.White, 45f, 0.0, "Mark 1");
            PieItem segment3 = pane.AddPieSlice(markNumber[1], Color.Orange, Color.White, 45f, 0.0, "Mark 2");
            PieItem segment4 = pane.AddPieSlice(markNumber[2], Color.LimeGreen, Color.White, 45f, 0.0, "Mark 3");
            PieItem segment5 = pane.AddPieSlice(markNumber[3], Color.SandyBrown, Color.White, 45f, 0.0, "Mark 4");
            PieItem segment6 = pane.AddPieSlice(markNumber[4], Color.Red, Color.White, 45f, 0.0, "Mark 5");
            PieItem segment7 = pane.AddPieSlice(markNumber[5], Color.Gray, Color.White, 45f, 0.0, "Mark 6");
            PieItem segment8 = pane.AddPieSlice(markNumber[6], Color.Green, Color.White, 45f, 0.0, "Mark 7");
            PieItem segment9 = pane.AddPieSlice(markNumber[7], Color.Yellow, Color.White, 45f, 0.0, "Mark 8+");

            // Slice labels are hidden, so colours are matched to names only through the legend.
            segment1.LabelDetail.IsVisible = false;
            segment2.LabelDetail.IsVisible = false;
            segment3.LabelDetail.IsVisible = false;
            segment4.LabelDetail.IsVisible = false;
            segment5.LabelDetail.IsVisible = false;
            segment6.LabelDetail.IsVisible = false;
            segment7.LabelDetail.IsVisible = false;
            segment8.LabelDetail.IsVisible = false;
            segment9.LabelDetail.IsVisible = false;

            string addString;
            addString = "Start Date : " + Utilities.originalStartDay.ToString("yyyy-MM-dd");
            addString = addString + "\r\nTotal Number : " + Convert.ToString(Utilities.contentWord);
            addString = addString + "\r\nLearned Number : " + Convert.ToString(Utilities.contentLearnedWord);

            // Anchored at 18% across and 26% down the pane, with the text's bottom centre at that
            // point.
            TextObj text = new TextObj(addString, 0.18, 0.26, CoordType.PaneFraction);
            text.Location.AlignH = AlignH.Center;
            text.Location.AlignV = AlignV.Bottom;
            text.FontSpec.Size = 16;
            text.FontSpec.Border.IsVisible = false;

            text.FontSpec.Fill = new Fill(Color.White, Color.Linen, 45.0f);
            text.FontSpec.StringAlignment = StringAlignment.Near;
            pane.GraphObjList.Add(text);

            // A copy of the first text, with a black fill and offset by 0.008 and 0.01 of the
            // pane, giving a shadow behind the original.
            TextObj text2 = new TextObj(text);
            text2.FontSpec.Fill = new Fill(Color.Black);
            text2.Location.X += .008;
            text2.Location.Y += .01;
            pane.GraphObjList.Add(text2);

            // Recalculates the pane's scales after the curves and objects have been replaced.
            zedGraphC1.AxisChange();
        }
    }
}
