/*
 * Modal dialog that places an AdvancedAdjust control inside the CompanyDefault frame and hands it
 * the main form. OK asks the control to adjust the DataTable given at construction and then hides
 * the dialog; Cancel only hides it.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace TalbeRel
{
    public class DlgAdvancedAdjust : CompanyDefault
    {
        private MainForm caller;
        private DataTable mainDic;

        public DlgAdvancedAdjust(MainForm _caller,DataTable _mainDic)
            : base(false, true, "OK", true, "Cancel", true,
                Utilities.productName, "Advanced Adjust",
                Properties.Resources.property48,
                new AdvancedAdjust(), FormBorderStyle.FixedDialog)
        {
            caller = _caller;
            mainDic = _mainDic;
            (InfoAreaControl as AdvancedAdjust).InitializeParams(caller);
            OKClicked += OKClick;
            CancelClicked += OKCancel;
        }

        /// <summary>
        /// Initialize globalization parameters.
        /// </summary>
        public void InitialzeGld()
        {
            BeResize = true;
        }

        private void OKClick(object sender, EventArgs e)
        {
            (InfoAreaControl as AdvancedAdjust).AdjustWords(mainDic);
            Hide();
        }

        private void OKCancel(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
