using System;
using System.Windows.Forms;
using TalbeRel.Properties;

namespace TalbeRel
{
    /// <summary>
    /// Course content: updating the course account, the words of the course and the localized
    /// explanations tab.
    /// </summary>
    public partial class MainForm
    {
        private TabPage tabLocalizedExplanation;

        partial void AddCourseParts()
        {
            AddMenuItem(menuFile, "&Update Course Account...", delegate { ShowCourseUpdate(); });
            AddMenuItem(menuWords, "Words in &Course...", delegate { ShowWordsInCourse(); });
            UserLoaded += delegate { RebuildLocalizedExplanationTab(); };
        }

        private CompanyDefault CourseUpdateDialog()
        {
            CourseUpdatePanel panel = new CourseUpdatePanel(this);
            return new DlgHost("Update Course Account", Resources.property48, panel, "OK", delegate { panel.SubmitUser(); }, null);
        }

        /// <summary>
        /// The profile, the course and its explanation files may change in the dialog: all is
        /// saved when it closes and loaded again, so the welcome page and the localized
        /// explanations tab follow the course.
        /// </summary>
        private void ShowCourseUpdate()
        {
            if (!Utilities.inLogin) return;
            CourseUpdateDialog().ShowDialog(this);
            SaveUserData();
            LoadUserData();
        }

        private void ShowWordsInCourse()
        {
            if (!Utilities.inLogin) return;
            DlgWordsInCourse dlg = new DlgWordsInCourse(this);
            dlg.InitialzeGld();
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// A fresh LocalizedExplanation for the account's course; what its Apply links write into
        /// the word data is saved at once.
        /// </summary>
        private void RebuildLocalizedExplanationTab()
        {
            LocalizedExplanation le = new LocalizedExplanation(this);
            foreach (string link in new[] { "linkLabel_apply", "linkLabel_merge" })
                ((LinkLabel)le.Controls.Find(link, true)[0]).LinkClicked += delegate { SaveUserData(); };
            if (tabLocalizedExplanation == null)
            {
                tabLocalizedExplanation = AddTab("Localized Explanations", le);
                return;
            }
            tabLocalizedExplanation.Controls[0].Dispose();
            le.Dock = DockStyle.Fill;
            tabLocalizedExplanation.Controls.Add(le);
        }
    }
}
