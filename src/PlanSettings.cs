/*
 * Edits the current user's study-plan settings. Number boxes, check boxes and two combo boxes are
 * laid out row by row in two groups. On Load they are filled from attributes and option nodes of
 * caller.gVars.curUsrNode, and SaveCurrentValues writes them back; both do nothing when there is
 * no current user node. SaveCurrentValues compares a key of the plan-shaping values taken before
 * and after writing. Only when that key differs are planned words released and the activity days
 * adjusted, while the skip value reaches Utilities on every save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// Settings page for the study plan, which reads from and writes to the current user's XML
    /// node held by the caller. When a value the plan is built from changes, the plan is made
    /// again from tomorrow.
    /// </summary>
    public class PlanSettings : UserControl
    {
        /// <summary>
        /// This is assigned after InitializeComponent and first read when Load fires, so the
        /// control must be given a main form whose gVars can be read by then.
        /// </summary>
        private MainForm caller;
        private NumericUpDown m_plan_newPerDay, m_plan_days, m_plan_timePerNew, m_plan_timePerReview, m_plan_skipValue;
        private CheckBox m_plan_weekend, m_plan_autoNextDay, m_plan_includeToday;
        private ComboBox m_plan_reviewPattern, m_plan_maximumReview;
        private GroupBox groupBox_new, groupBox_review;

        public PlanSettings(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
        }

        private void InitializeComponent()
        {
            groupBox_new = new GroupBox();
            groupBox_review = new GroupBox();
            SuspendLayout();
            groupBox_new.Text = "New Words";
            groupBox_new.Location = new Point(6, 3);
            groupBox_new.Size = new Size(270, 190);
            groupBox_review.Text = "Review";
            groupBox_review.Location = new Point(284, 3);
            groupBox_review.Size = new Size(270, 190);

            m_plan_newPerDay = AddNumber(groupBox_new, "New words per day", 1, 200, 0);
            m_plan_days = AddNumber(groupBox_new, "Planning days", 7, 365, 0);
            m_plan_timePerNew = AddNumber(groupBox_new, "Minutes per new word", 0.1m, 30, 1);
            m_plan_weekend = AddCheck(groupBox_new, "Learn new words at weekends");
            m_plan_autoNextDay = AddCheck(groupBox_new, "Move undone new words to the next day");
            m_plan_includeToday = AddCheck(groupBox_new, "Plan includes today");

            m_plan_reviewPattern = AddCombo(groupBox_review, "Review pattern", 250);
            m_plan_maximumReview = AddCombo(groupBox_review, "Maximum review interval (days)", 60);
            m_plan_timePerReview = AddNumber(groupBox_review, "Minutes per reviewed word", 0.05m, 10, 2);
            m_plan_skipValue = AddNumber(groupBox_review, "Skip review from mark", 1, 10, 0);

            Controls.Add(groupBox_new);
            Controls.Add(groupBox_review);
            Name = "PlanSettings";
            Size = new Size(560, 198);
            Load += new EventHandler(PlanSettings_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// The next row of a group, under the last control: the caption left, the control right.
        /// </summary>
        private T AddRow<T>(GroupBox group, string caption, T control, int width) where T : Control
        {
            // Each row starts 6 pixels below the bottom of the group's last control, the one added
            // after its label. Rows must therefore be added top to bottom, and a control moved
            // afterwards, as AddCombo does, also moves the next row down.
            int y = group.Controls.Count == 0 ? 20 : group.Controls[group.Controls.Count - 1].Bottom + 6;
            Label label = new Label();
            label.AutoSize = true;
            label.Text = caption;
            label.Location = new Point(8, y + 3);
            // The control is right-aligned: in a 270-wide group, a 60-wide box starts at 270 - 60
            // - 8 = 202.
            control.Location = new Point(group.Width - width - 8, y);
            control.Width = width;
            group.Controls.Add(label);
            group.Controls.Add(control);
            return control;
        }

        private NumericUpDown AddNumber(GroupBox group, string caption, decimal min, decimal max, int decimals)
        {
            // Every number field is a NumberBox, so each gets the edit behaviour described below.
            NumericUpDown number = new NumberBox();
            number.Minimum = min;
            number.Maximum = max;
            number.DecimalPlaces = decimals;
            // Any box with decimal places steps by 0.1, so the two-place minutes-per-review box
            // also steps by 0.1, and its hundredths come only from typing or stored values.
            number.Increment = decimals == 0 ? 1 : 0.1m;
            return AddRow(group, caption, number, 60);
        }

        /// <summary>
        /// Mono's NumericUpDown keeps ChangingText set when it writes the text already shown (its
        /// first value, a typed value committed), and then takes the next keystroke for its own
        /// write, so a one-key edit never reaches Value. The flag is cleared once the text is written.
        /// </summary>
        private class NumberBox : NumericUpDown
        {
            protected override void UpdateEditText()
            {
                base.UpdateEditText();
                ChangingText = false;
            }
        }

        private CheckBox AddCheck(GroupBox group, string caption)
        {
            // The caption serves as the check box's label, and the box itself is only 16 pixels
            // wide at the right edge.
            return AddRow(group, caption, new CheckBox(), 16);
        }

        private ComboBox AddCombo(GroupBox group, string caption, int width)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            AddRow(group, caption, combo, width);
            // A combo wider than 100 does not fit beside its caption, so it drops to the left edge
            // 24 pixels lower, and the next row then starts below it.
            if (width > 100)
                combo.Location = new Point(8, combo.Top + 24);
            return combo;
        }

        private void PlanSettings_Load(object sender, EventArgs e)
        {
            XmlElement curUsrNode = caller.gVars.curUsrNode;
            // Without a current user, nothing is filled in.
            if (curUsrNode == null) return;

            SetNumber(m_plan_newPerDay, Utilities.GetElementAttribute(curUsrNode, "new_word_per_day", "12"));
            SetNumber(m_plan_days, Utilities.GetElementAttribute(curUsrNode, "planning_days", "90"));
            SetNumber(m_plan_timePerNew, Utilities.GetElementAttribute(curUsrNode, "time_per_new", "2"));
            SetNumber(m_plan_timePerReview, Utilities.GetElementAttribute(curUsrNode, "time_per_review", "0.2"));
            SetNumber(m_plan_skipValue, Utilities.GetElementAttribute(curUsrNode, "review_skip_value", "2"));
            m_plan_weekend.Checked = caller.gVars.GetCurBoolAttribute("weekend_learn_new_word", "1");
            m_plan_autoNextDay.Checked = caller.gVars.GetCurBoolAttribute("auto_new_next_day", "");
            m_plan_includeToday.Checked = caller.gVars.GetCurBoolAttribute("plan_include_today", "");
            caller.gVars.SetComboFromXMLNodeList(m_plan_reviewPattern, curUsrNode.SelectNodes("review_interval_pattern/option"), "option");
            caller.gVars.SetComboFromXMLNodeList(m_plan_maximumReview, curUsrNode.SelectNodes("maximum_review_days/option"), "option");
        }

        private static void SetNumber(NumericUpDown number, string value)
        {
            // Assigning Value outside Minimum..Maximum throws, so the stored number is clamped
            // first; a stored planning_days of 400 shows as 365, and 3 shows as 7.
            number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, (decimal)Utilities.getSafeDouble(value)));
        }

        /// <summary>
        /// The values that CreatePlan and PlanHelper build the plan days from.
        /// </summary>
        private string PlanKey()
        {
            // The key joins the raw attribute strings with '|', and a missing value adds an empty
            // part. Time per word, the skip value and auto_new_next_day are not in it, so changing
            // only those never rebuilds the plan.
            XmlElement u = caller.gVars.curUsrNode;
            return u.GetAttribute("new_word_per_day") + "|" + u.GetAttribute("planning_days") + "|" + u.GetAttribute("weekend_learn_new_word")
                + "|" + u.GetAttribute("plan_include_today") + "|" + caller.gVars.GetSelectNodeValue("review_interval_pattern", "option", "")
                + "|" + caller.gVars.GetSelectNodeValue("maximum_review_days", "option", "");
        }

        /// <summary>
        /// Writes the values back. When the plan's values changed, the new words planned after
        /// today are released and the plan days after today are made again.
        /// </summary>
        public void SaveCurrentValues()
        {
            XmlElement curUsrNode = caller.gVars.curUsrNode;
            if (curUsrNode == null) return;
            // This is taken before anything is written, so it reflects the stored plan rather than
            // the edited one.
            string oldPlan = PlanKey();

            curUsrNode.SetAttribute("new_word_per_day", m_plan_newPerDay.Value.ToString());
            curUsrNode.SetAttribute("planning_days", m_plan_days.Value.ToString());
            curUsrNode.SetAttribute("time_per_new", m_plan_timePerNew.Value.ToString());
            curUsrNode.SetAttribute("time_per_review", m_plan_timePerReview.Value.ToString());
            curUsrNode.SetAttribute("review_skip_value", m_plan_skipValue.Value.ToString());
            curUsrNode.SetAttribute("weekend_learn_new_word", m_plan_weekend.Checked ? "1" : "0");
            curUsrNode.SetAttribute("auto_new_next_day", m_plan_autoNextDay.Checked ? "1" : "0");
            curUsrNode.SetAttribute("plan_include_today", m_plan_includeToday.Checked ? "1" : "0");
            caller.gVars.SetNodeByCombo(m_plan_reviewPattern, curUsrNode.SelectSingleNode("review_interval_pattern"), "option");
            caller.gVars.SetNodeByCombo(m_plan_maximumReview, curUsrNode.SelectSingleNode("maximum_review_days"), "option");
            // This is set on every save, since the skip value is not part of the plan key.
            Utilities.reviewSkipValue = (int)m_plan_skipValue.Value;

            if (!oldPlan.Equals(PlanKey()))
            {
                // The helper is built with no grids or control, only the caller, because here it
                // only releases the words planned after tomorrow's date.
                new PlanHelper(null, null, null, caller).ReleasePlannedWordsAfterEndDate(Utilities.workDate.NowF(caller).AddDays(1));
                ActivityHelper activityHelper = new ActivityHelper(caller);
                // newLastDate is read only after AdjustMaximumActivityDays has run on the same
                // helper, so these two steps must stay in this order.
                activityHelper.AdjustMaximumActivityDays();
                Utilities.lastActivityDay = activityHelper.newLastDate;
            }
        }
    }
}
