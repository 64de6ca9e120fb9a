namespace TalbeRel
{
    using TalbeRel.Properties;
    using System;
    using System.Linq;
    using System.Windows.Forms;

                                    /// <summary>
    /// DlgQuickSend that derive from the default Company dialog   >>>>>>>>>>>>>  
    /// </summary>
    public class DlgQuickSend : CompanyDefault
    {
        /// <summary>
        /// Kept from the constructor argument; the shown methods never read it.
        /// </summary>
        private MainForm caller;
        #region constructor
        public DlgQuickSend(MainForm _caller)
            : base(false, true, "Send", true, "Close", true, Utilities.productName, "Quick Send",
                    Resources.email48, new QuickSendPanel(_caller), FormBorderStyle.FixedDialog)
        {
            caller = _caller;
            // Send closes the dialog only when QuickSendMail returns true, so a failed send leaves
            // it open for another attempt.
            this.OKClicked += new CompanyDefault.ButtonClickDelegate(OKClick);
            this.CancelClicked += new CompanyDefault.ButtonClickDelegate(OKCancel);
         }
        #endregion

                                    /// <summary>
        /// Needed to support Form resizing settings.                >>>>>>>>>>>>>>>
        /// </summary>
        public void InitialzeGld()
        {
           // Unlike the sibling dialog, this constructor never calls this method, so resizing
           // stays off unless a caller invokes it.
           this.BeResize = true;
        }

        #region OKClick
                                    /// <summary>
        /// OKClick: used to turn off dialog                         >>>>>>>>>>>>>>>
        /// </summary>
        private void OKClick(object sender, EventArgs e)
        {
            // The cast holds because the base constructor was given a QuickSendPanel as the info
            // area control.
            if (((QuickSendPanel)this.InfoAreaControl).QuickSendMail())
            {
                // Hide rather than Close, so the form object survives and can be shown again.
                this.Hide();
            }
         }
        #endregion

        #region OKCancel
                                    /// <summary>
        /// OKCancel: used to turn off dialog                >>>>>>>>>>>>>>>>>>>>
        /// </summary>
        private void OKCancel(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion
    }
}
