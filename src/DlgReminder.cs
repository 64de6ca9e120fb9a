/*
 * A reminder dialog built on CompanyDefault around a ReminderPanel. Both buttons only hide it, so
 * the instance and its public fields stay readable afterwards. ExitWithSelectedWords stores the
 * chosen words and source before hiding, and PrintWithSelectedWords opens a modal print dialog for
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalbeRel
{
    public class DlgReminder : CompanyDefault
    {
        private MainForm caller;
        public Dictionary<string, string> words;
        /// <summary>
        /// Stays empty until ExitWithSelectedWords sets it; hiding through the buttons keeps
        /// whatever values were set before.
        /// </summary>
        public string exitSource = "";
        public DlgReminder(MainForm _caller)
            : base(false, true, "", false, "Close", true, Utilities.productName, "Reminder", Properties.Resources.reminder48, new ReminderPanel(_caller), FormBorderStyle.FixedDialog)
        {
            caller = _caller;
            OKClicked += new ButtonClickDelegate(OKClick);
            CancelClicked += new ButtonClickDelegate(OKCancel);
        }

        public void InitialzeGld()
        {
            BeResize = true;
        }

        private void OKClick(object sender, EventArgs e)
        {
            Hide();
        }

        private void OKCancel(object sender, EventArgs e)
        {
            Hide();
        }

        public void ExitWithSelectedWords(Dictionary<string, string> _words, string _exitSource)
        {
            words = _words;
            exitSource = _exitSource;
            Hide();
        }

        public void PrintWithSelectedWords(Dictionary<string, string> _words, bool _defaultCheck)
        {
            DlgPrint dlg = new DlgPrint(caller, _words, _defaultCheck);
            // Blocks until the print dialog closes, and the reminder stays open behind it.
            dlg.ShowDialog();
        }

    }
}
