/*
 * Wraps a LoginPanel in the shared dialog frame: OK asks the panel to log in, and Cancel hides the
 * dialog.
 */
#region Using directives

using System;
using System.Windows.Forms;
using TalbeRel.Properties;

using System.Web;
using ZedGraph;
#endregion

namespace TalbeRel
{
	public class DlgLogin : CompanyDefault
	{
		private MainForm caller;
		public DlgLogin(MainForm _caller)
			: base(false, true, "Log In", true, "Cancel", true, Utilities.productName, "Select Your Course Account", Resources.login48, new LoginPanel(_caller),borderStyle:FormBorderStyle.FixedDialog) 
		{
            caller = _caller;
            OKClicked += new ButtonClickDelegate(OKClick);
            CancelClicked += new ButtonClickDelegate(OKCancel);
		}
        public void InitialzeGld()
        {
            this.BeResize = true;
        }

        private void OKClick(object sender, EventArgs e)
        {
            Login();
        }
        /// <summary>
        /// Only a successful login by the panel runs appendOKJob, when one is set, and then hides
        /// the dialog. On failure the dialog stays open for another try.
        /// </summary>
        public void Login()
        {
            if (((LoginPanel)InfoAreaControl).Login())
            {
                if (appendOKJob != null)
                {
                    appendOKJob();
                }
                // Hide keeps the form instance alive, so the same dialog can be shown again.
                this.Hide();
            }
        }
        private void OKCancel(object sender, EventArgs e)
        {
            this.Hide();
        }
	}
}
