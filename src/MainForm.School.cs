namespace TalbeRel
{
    /// <summary>
    /// My students (tutors, students and their status pages), quick send and the reminder list.
    /// </summary>
    public partial class MainForm
    {
        partial void AddSchoolParts()
        {
            AddMenuItem(menuTools, "My Students...", delegate { new DlgStudentStatus(this).ShowDialog(this); });
            AddMenuItem(menuTools, "Quick Send...", delegate { new DlgQuickSend(this).ShowDialog(this); });
        }
    }
}
