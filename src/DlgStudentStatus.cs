/*
 * Shows a resizable dialog that hosts a StudentStatusPanel for the user's students. Both the Save
 * and the Close buttons save the panel's tutors and then hide the dialog, so closing does not drop
 * edits.
 */
namespace TalbeRel {
	using System;
	using Microsoft.Win32;
	using System.Windows.Forms;

	/// <summary>
	/// Dialog showing the status of the user's students.
	/// </summary>
	public class DlgStudentStatus: CompanyDefault
	{
		private MainForm caller;

		public DlgStudentStatus(MainForm _caller):base(true, true, "Save", false, "Close",true, Utilities.productName, "My Students", Properties.Resources.school48, new StudentStatusPanel(), FormBorderStyle.Sizable)
		{
			// The panel is created in the base constructor call, before the caller exists, so it
			// gets the main form afterwards through SetCaller.
			caller =_caller;
			((StudentStatusPanel)InfoAreaControl).SetCaller(caller);
			this.OKClicked += new ButtonClickDelegate(OKClick);
			this.CancelClicked += new ButtonClickDelegate(OKCancel);
			BeResize = true;
		}

		public void InitialzeGld()
		{
			BeResize = true;
		}

		private void  OKClick(object sender, EventArgs e)
		{
			((StudentStatusPanel)InfoAreaControl).SaveTutors();
			this.Hide();
		}

		/// <summary>
		/// Close saves as well, the same as Save.
		/// </summary>
		private void  OKCancel(object sender, EventArgs e)
		{
			((StudentStatusPanel)InfoAreaControl).SaveTutors();
            this.Hide();
        }
    }
}
