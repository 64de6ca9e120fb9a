using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// Only the type is used (Utilities.g_AnneMessageListBox); no member is called.
    /// </summary>
    public class DlgMsgList : Form
    {
    }
}
