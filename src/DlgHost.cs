using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// A dialog frame for a panel that has no dialog of its own. OK runs the given job (hidden
    /// when there is none); Cancel runs its job, or hides the dialog.
    /// </summary>
    public class DlgHost : CompanyDefault
    {
        public DlgHost(string caption, Image icon, Control panel, string okText, ButtonClickDelegate ok, ButtonClickDelegate cancel)
            : base(false, true, okText, ok != null, ok != null ? "Cancel" : "Close", true, Utilities.productName, caption, icon, panel, FormBorderStyle.FixedDialog)
        {
            if (ok != null)
                OKClicked += ok;
            CancelClicked += cancel ?? delegate { Hide(); };
        }
    }
}
