/*
 * Modal word-selection dialog that places a SelectWords control inside the CompanyDefault frame.
 * The constructor gives the control the request number as text, the main form and a type code.
 * Submit stores the words the control returns and then hides the dialog. Callers show the dialog
 * and then read GetSelectedWords.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalbeRel
{
    public class DlgSelectWords : CompanyDefault
    {
        private MainForm caller;
        private int requestNumber;
        private Dictionary<string, string> selectedWords;

        public DlgSelectWords(MainForm _caller, int _requestNumber,int _type)
            : base(false, true, "Submit", true, "Cancel", true,
                Utilities.productName, "Select Words", 
                Properties.Resources.selectword48,
                new SelectWords(), FormBorderStyle.FixedDialog)
        {
            caller = _caller;
            requestNumber = _requestNumber;
            // Null means nothing was submitted and stays null after Cancel; GetDemos returns an
            // empty result when it reads null here.
            selectedWords = null;
            (InfoAreaControl as SelectWords).InitializeParams(System.Convert.ToString(requestNumber), caller, _type);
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

        private void OKClick(object sender, System.EventArgs e)
        {
            selectedWords = (InfoAreaControl as SelectWords).SaveSelectedWords();
            Hide();
        }

        private void OKCancel(object sender, System.EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Returns the dictionary saved by the last Submit, or null if Submit was never clicked.
        /// </summary>
        public Dictionary<string, string> GetSelectedWords()
        {
            return selectedWords;
        }
    }
}
