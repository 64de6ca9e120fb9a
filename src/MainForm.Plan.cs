using System;
using System.Data;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// The plan part of the main window: the Plan and Plan Words tabs, and the Plan menu's plan
    /// options, known words and review marks dialogs.
    /// </summary>
    public partial class MainForm
    {
        private PlanGeneralData planGeneralData;
        private PlanAdvancedAssignment planAdvancedAssignment;
        private TabPage tabPlan;

        partial void AddPlanParts()
        {
            planGeneralData = new PlanGeneralData(this);
            planAdvancedAssignment = new PlanAdvancedAssignment(this);
            tabPlan = AddTab("Plan", planGeneralData);
            AddTab("Plan Words", planAdvancedAssignment);
            AddMenuItem(menuPlan, "Plan &Options...", delegate { ShowPlanDialog(new DlgPlanSettings(this)); });
            AddMenuItem(menuPlan, "&Mark Known Words...", delegate { ShowPlanDialog(new DlgPlanMarkKnown(this)); });
            AddMenuItem(menuPlan, "&Review Marks...", delegate { ShowReviewMarks(); });
            UserLoaded += delegate { RefreshPlanParts(); };
            // The overview follows the assignments made on the Plan Words tab.
            tabControl.Selected += delegate (object sender, TabControlEventArgs e)
            {
                if (e.TabPage == tabPlan && Utilities.inLogin)
                    planGeneralData.Reload();
            };
        }

        private void RefreshPlanParts()
        {
            planGeneralData.Reload();
            planAdvancedAssignment.Reload();
        }

        /// <summary>
        /// Shows a plan dialog; afterwards the activity tab, the saved data and the plan tabs follow.
        /// </summary>
        private void ShowPlanDialog(Form dlg)
        {
            if (!Utilities.inLogin)
                return;
            dlg.ShowDialog(this);
            // Known words and review marks change how many words are learned.
            Utilities.contentLearnedWord = mainDic.Select("TryMark > 0").Length;
            activityPanel.AddDataToMainGrid();
            SaveUserData();
            RefreshPlanParts();
        }

        /// <summary>
        /// SkipMarks over the learned words; OK sets the marks chosen there on the ticked words.
        /// </summary>
        private void ShowReviewMarks()
        {
            if (!Utilities.inLogin)
                return;
            SkipMarks skipMarks = new SkipMarks(gVars, this);
            using (DataGridView words = new DataGridView())
            {
                words.AllowUserToAddRows = false;
                words.Columns.Add("Word", "Word");
                words.Columns.Add("guid", "guid");
                words.Columns.Add("Explanation", "Explanation");
                words.Columns.Add(new DataGridViewCheckBoxColumn());
                words.Columns[3].Name = "select";
                foreach (DataRow row in mainDic.Rows)
                {
                    if ((double)row["TryMark"] >= 1)
                        words.Rows.Add(row["Word"], row["guid"], row["Explanation"], false);
                }
                skipMarks.AddSelectedWordsFromGrid(words, "select");
            }
            skipMarks.SetInitialValues(1);
            DlgHost dlg = null;
            dlg = new DlgHost("Review Marks", Properties.Resources.knownword48, skipMarks, "Save", delegate
            {
                foreach (string guid in skipMarks.GetSkipListItems())
                {
                    DataRow row = GetMainDicRowByGuid(guid);
                    ContentUtilities.WordStatusAdjust(row, ContentUtilities.SKIPTO, Utilities.workDate.NowF(this), skipMarks.GetSkipMark((double)row["TryMark"]));
                }
                dlg.Hide();
            }, null);
            ShowPlanDialog(dlg);
        }
    }
}
