using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// My students (tutors, students and their status pages), quick send and the reminder list.
    /// </summary>
    public partial class MainForm
    {
        partial void AddSchoolParts()
        {
            AddMenuItem(menuTools, "My Students...", delegate { if (Utilities.inLogin) new DlgStudentStatus(this).ShowDialog(this); });
            AddMenuItem(menuTools, "Quick Send...", delegate { if (Utilities.inLogin) new DlgQuickSend(this).ShowDialog(this); });
            AddMenuItem(menuWords, "Reminder...", delegate { ShowReminder(); });
        }

        /// <summary>
        /// The reminder list; its Study and Exercise links hand their words to the study tab.
        /// </summary>
        private void ShowReminder()
        {
            if (!Utilities.inLogin)
                return;
            DlgReminder dlg = new DlgReminder(this);
            dlg.ShowDialog(this);
            // Adding and removing words changes their reminder counts (rc).
            SaveUserData();
            if (dlg.exitSource == "exercise" || dlg.exitSource == "study")
            {
                // Shown first: the panel sets itself up when it loads.
                tabControl.SelectedTab = (TabPage)exercisePanel.Parent;
                exercisePanel.SetReminderWords(dlg.words);
            }
        }
    }
}
