/*
 * Shows a CoursePanel in a fixed dialog frame, where both the OK handler and the Cancel handler
 * just hide the dialog.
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
	public class DlgWordsInCourse : CompanyDefault
	{
		private MainForm caller;
		public DlgWordsInCourse(MainForm _caller)
			: base(false, true, "Close", true, "Close", false, Utilities.productName, "Words in Course", Resources.word48, new CoursePanel(_caller),borderStyle:FormBorderStyle.FixedDialog) 
		{
            caller = _caller;
            OKClicked += new ButtonClickDelegate(OKClick);
            CancelClicked += new ButtonClickDelegate(OKCancel);
		}
        public void InitialzeGld()
        {
            this.BeResize = true;
        }

        /// <summary>
        /// Hide keeps the form and its panel alive, so the same instance can be shown again.
        /// </summary>
        private void OKClick(object sender, EventArgs e)
        {
            this.Hide();
        }
        private void OKCancel(object sender, EventArgs e)
        {
            this.Hide();
        }
	}
}
