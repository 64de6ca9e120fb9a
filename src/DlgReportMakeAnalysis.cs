/*
 * Hosts a ReportMakeAnalysisPanel in a sizable dialog frame. The main form reaches the panel
 * twice: through its constructor, and again through SetCaller once the base constructor has
 * installed it as InfoAreaControl.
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
	public class DlgReportMakeAnalysis : CompanyDefault
	{
		private MainForm caller;
        public bool restore;
		public DlgReportMakeAnalysis(MainForm _caller)
			: base(true, true, "OK", false, "Close", true, Utilities.productName, "Make Analysis Report", Resources.analysis48, new ReportMakeAnalysisPanel(_caller), borderStyle:FormBorderStyle.Sizable) 
		{
            caller = _caller;
            ((ReportMakeAnalysisPanel)InfoAreaControl).SetCaller(caller);
            OKClicked += new ButtonClickDelegate(OKClick);
            CancelClicked += new ButtonClickDelegate(OKCancel);
            this.BeResize = true;
		}
        public void InitialzeGld()
        {
            this.BeResize = true;
        }

        /// <summary>
        /// Empty, so OK runs no code from this class; Close only hides the dialog and keeps it for
        /// reuse.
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
