/*
 * Hosts a ReportMakePanel in a sizable dialog frame. The panel is built without the main form, so
 * the constructor hands it over afterwards through SetCaller.
 */
#region Using directives

using System;
using System.Windows.Forms;
using TalbeRel.Properties;

using System.Diagnostics;
using System.Web;
using ZedGraph;
#endregion

namespace TalbeRel
{
	public class DlgReportMake : CompanyDefault
	{
		private MainForm caller;
        public bool restore;
		public DlgReportMake(MainForm _caller)
			: base(true, true, "OK", false, "Close", true, Utilities.productName, "Make Activity Report", Resources.subscription, new ReportMakePanel(), borderStyle:FormBorderStyle.Sizable) 
		{
            caller = _caller;
            ((ReportMakePanel)InfoAreaControl).SetCaller(caller);
            OKClicked += new ButtonClickDelegate(OKClick);
            CancelClicked += new ButtonClickDelegate(OKCancel);
            // Resizing is already switched on here, so InitialzeGld only repeats it.
            this.BeResize = true;
		}
        public void InitialzeGld()
        {
            this.BeResize = true;
        }

        /// <summary>
        /// Empty, so OK runs no code from this class; Close only hides the dialog.
        /// </summary>
        private void OKClick(object sender, EventArgs e)
        {
        }
        private void OKCancel(object sender, EventArgs e)
        {
            this.Hide();
        }
	}
}
