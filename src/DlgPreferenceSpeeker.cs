/*
 * Shows a PerferenceSpeechPanel in the shared fixed dialog frame. The OK handler is empty, so
 * clicking OK runs no code from this class, while Cancel only hides the dialog.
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
	public class DlgPreferenceSpeeker : CompanyDefault
	{
		private MainForm caller;
		public DlgPreferenceSpeeker(MainForm _caller)
			: base(false, true, "Submit", false, "Close", true, Utilities.productName, "Preference - Speech and Pronunciation", Resources.preferspeech48, new PerferenceSpeechPanel(_caller), borderStyle:FormBorderStyle.FixedDialog) 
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
        }
        /// <summary>
        /// Hides rather than closes, so the instance stays available to be shown again.
        /// </summary>
        private void OKCancel(object sender, EventArgs e)
        {
            this.Hide();
        }
	}
}
