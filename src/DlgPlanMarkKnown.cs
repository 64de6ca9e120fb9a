namespace TalbeRel
{
    using TalbeRel.Properties;
    using System;
    using System.Linq;
    using System.Windows.Forms;

                                    /// <summary>
    /// DlgPlanMarkKnown that derive from the default Company dialog  >>>>>>>>>>>>>  
    /// </summary>
    public class DlgPlanMarkKnown : CompanyDefault
    {
        private MainForm caller;
        #region constructor

        public DlgPlanMarkKnown(MainForm _caller)
            : base(true, true, "Save", true, "Cancel", true, Utilities.productName, "Mark Known Words",
                    Resources.knownword48, new PlanMarkKnown(_caller), FormBorderStyle.Sizable)
        {
            caller = _caller;
            // Turns on resizing to match the Sizable border style passed to the base constructor.
            InitialzeGld();
            this.OKClicked += new CompanyDefault.ButtonClickDelegate(OKClick);
            this.CancelClicked += new CompanyDefault.ButtonClickDelegate(OKCancel);
        }
        #endregion

                                    /// <summary>
        /// Needed to support Form resizing settings.                >>>>>>>>>>>>>>>
        /// </summary>
        public void InitialzeGld()
        {
           this.BeResize = true;
        }

                                    /// <summary>
        /// OKClick: used to turn off dialog                         >>>>>>>>>>>>>>>
        /// </summary>
        private void OKClick(object sender, EventArgs e)
        {
            // Routed through the public Save so code outside the dialog can save and hide the same
            // way.
            Save();
         }

        public void Save()
        {
            ((PlanMarkKnown)this.InfoAreaControl).Save();
            // Hides whatever Save on the panel does, since its result is not checked.
            this.Hide();
        }

                                    /// <summary>
        /// OKCancel: used to turn off dialog                >>>>>>>>>>>>>>>>>>>>
        /// </summary>
        private void OKCancel(object sender, EventArgs e)
        {
            // Cancel only hides the dialog; nothing on the panel is saved.
            this.Hide();
        }
    }
}
