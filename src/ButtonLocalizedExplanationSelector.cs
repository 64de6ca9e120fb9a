using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// A small button that switches the explanation language of its connected panels, or of the
    /// grid of the control it sits in, through the show codes of
    /// LocalizedExplanationHelper.GetExplanationsByGuid.
    /// </summary>
    public class ButtonLocalizedExplanationSelector : Button
    {
        private MainForm caller;
        private List<LocalizedExplanationPanel> panels = new List<LocalizedExplanationPanel>();
        private string showCode = "-1";
        private bool keepChoice;

        public ButtonLocalizedExplanationSelector()
        {
            FlatStyle = FlatStyle.Flat;
            Font = new Font(FontFamily.GenericSansSerif, 5.5f);
            Padding = new Padding(0);
        }

        /// <summary>
        /// "-1" until InitializeSelectorImage has read the user's setting.
        /// </summary>
        public string ShowCode
        {
            get { return showCode; }
            set
            {
                showCode = value;
                Text = value.Equals("0") ? "EL" : value.Equals("1") ? "LE" : value.Equals("3") ? "L" : "E";
                foreach (LocalizedExplanationPanel p in panels)
                    p.ShowByCode();
            }
        }

        /// <summary>
        /// panels null: none yet (a ReviewPanel's grid follows the switch). keep: a switch is also
        /// kept as the user's explanation_show_detail, which InitializeSelectorImage reads.
        /// </summary>
        public void InitializeLESelector(MainForm _caller, LocalizedExplanationPanel[] _panels, bool keep)
        {
            caller = _caller;
            panels = new List<LocalizedExplanationPanel>(_panels ?? new LocalizedExplanationPanel[0]);
            keepChoice = keep;
        }

        public void AddConnectedPanel(LocalizedExplanationPanel p)
        {
            panels.Add(p);
        }

        /// <summary>
        /// Takes the user's explanation_show_detail; a user with no first language, or English,
        /// sees English only.
        /// </summary>
        public void InitializeSelectorImage()
        {
            ShowCode = HasLocal() ? Utilities.GetElementAttribute(caller.gVars.curUsrNode, "explanation_show_detail", "2") : "2";
        }

        private bool HasLocal()
        {
            return caller != null && caller.gVars.curUsrNode != null && new LocalizedExplanationHelper(caller).HasLocalizedExplanation();
        }

        /// <summary>
        /// Cycles English, local, English [local], local [English].
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!HasLocal())
                return;
            ShowCode = showCode.Equals("3") ? "0" : showCode.Equals("0") ? "1" : showCode.Equals("1") ? "2" : "3";
            if (keepChoice)
                caller.gVars.curUsrNode.SetAttribute("explanation_show_detail", showCode);
            for (Control c = Parent; c != null; c = c.Parent)
            {
                if (c is ReviewPanel)
                {
                    ((ReviewPanel)c).RefreshLocalizedExplanation();
                    break;
                }
            }
        }
    }
}
