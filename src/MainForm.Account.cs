/*
 * Adds a Tools menu item that opens the activation dialog modally.
 */
namespace TalbeRel
{
    public partial class MainForm
    {
        partial void AddAccountParts()
        {
            AddMenuItem(menuTools, "&Activate...", delegate { new DlgActivationCode().ShowDialog(this); });
        }
    }
}
