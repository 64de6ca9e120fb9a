/*
 * Shows a fixed-size dialog that hosts a PlanSettings panel built from the main form. The Cancel
 * event, raised by the button labelled Close, saves the panel's current values and then hides the
 * dialog.
 */
namespace TalbeRel {
	using System;
	using Microsoft.Win32;
	using System.Windows.Forms;

	/// <summary>
	/// Dialog for the plan options.
	/// </summary>
	public class DlgPlanSettings: CompanyDefault
	{
		MainForm caller;

		public DlgPlanSettings(MainForm _caller):base(false, true, "OK", false, "Close",true, Utilities.productName, "Plan Options", Properties.Resources.plansetting48, new PlanSettings(_caller), FormBorderStyle.FixedDialog)
		{
			caller =_caller;
			this.OKClicked += new ButtonClickDelegate(OKClick);
			this.CancelClicked += new ButtonClickDelegate(OKCancel);
		}

		public void InitialzeGld()
		{
			BeResize = true;
		}

		private void  OKClick(object sender, EventArgs e)
		{ }

		/// <summary>
		/// Hiding rather than disposing keeps the form and its panel in memory after Close.
		/// </summary>
		private void  OKCancel(object sender, EventArgs e)
		{
			((PlanSettings)InfoAreaControl).SaveCurrentValues();
            this.Hide();
        }
    }
}
