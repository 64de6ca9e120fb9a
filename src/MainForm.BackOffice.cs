using System.IO;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// The course maker's tools, offered where the back-end folders exist (as LocalizedExplanation
    /// offers its back-office links).
    /// </summary>
    public partial class MainForm
    {
        partial void AddBackOfficeParts()
        {
            if (!Directory.Exists(Utilities.defaultBackEndMGN) || !Directory.Exists(Utilities.defaultBackEndDAT) || !Directory.Exists(Utilities.defaultBackEndWEB))
                return;
            ToolStripMenuItem menuBackOffice = new ToolStripMenuItem("&Back Office");
            menuStrip.Items.Add(menuBackOffice);
            AddMenuItem(menuBackOffice, "&Dictionary Support...", delegate { new FormDictionary(this).Show(this); });
            AddMenuItem(menuBackOffice, "&Website Maintenance...", delegate { new FormWebsite(this).Show(this); });
        }
    }
}
