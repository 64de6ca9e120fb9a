using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// Shows and edits a word's English (Explanation) and local (Explanation2) text in two boxes,
    /// laid out by the show code of its selector as LocalizedExplanationHelper.GetExplanationsByGuid
    /// orders them: 0 English and local, 1 local and English, 3 local only, otherwise English only.
    /// </summary>
    public class LocalizedExplanationPanel : UserControl
    {
        private TextBox m_english = new TextBox();
        private TextBox m_local = new TextBox();
        private ButtonLocalizedExplanationSelector selector;
        private bool readOnly;
        private bool englishShown;

        /// <summary>
        /// Set in add-word mode: the panel holds an unsaved user word.
        /// </summary>
        public bool IsNewWord { get; set; }

        public LocalizedExplanationPanel()
        {
            foreach (TextBox t in new TextBox[] { m_english, m_local })
            {
                t.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
                Controls.Add(t);
            }
            Resize += delegate { ShowByCode(); };
            ShowByCode();
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                m_english.ReadOnly = value;
                m_local.ReadOnly = value;
            }
        }

        /// <summary>
        /// multiLine wraps the text over the panel's height.
        /// </summary>
        public void InitializeLEPanel(MainForm caller, Color foreColor, Color backColor, bool readOnly, bool multiLine, float fontSize, ButtonLocalizedExplanationSelector _selector)
        {
            selector = _selector;
            foreach (TextBox t in new TextBox[] { m_english, m_local })
            {
                t.ForeColor = foreColor;
                if (!backColor.IsEmpty)
                    t.BackColor = backColor;
                t.Multiline = multiLine;
                t.Font = new Font(t.Font.FontFamily, fontSize);
            }
            ReadOnly = readOnly;
            ShowByCode();
        }

        public void SetValues(string guid, string englishExplanation, string localExplanation)
        {
            m_english.Text = englishExplanation;
            m_local.Text = localExplanation;
            ShowByCode();
        }

        public string GetExplanation(bool english)
        {
            return (english ? m_english : m_local).Text.Trim();
        }

        /// <summary>
        /// True when the English text is shown and not empty.
        /// </summary>
        public bool HasEnglishExplanation()
        {
            return englishShown && GetExplanation(true).Length > 0;
        }

        public bool HasExplanations()
        {
            return GetExplanation(true).Length > 0 || GetExplanation(false).Length > 0;
        }

        /// <summary>
        /// 1 activates the first shown box, 2 focuses it with the caret at the start.
        /// </summary>
        public void SetTextFocus(int which)
        {
            TextBox t = englishShown ? m_english : m_local;
            if (which == 1)
            {
                t.Select();
            }
            else if (which == 2)
            {
                t.Focus();
                t.Select(0, 0);
            }
        }

        /// <summary>
        /// Lays the boxes out by the selector's show code; the selector calls it when the code changes.
        /// </summary>
        public void ShowByCode()
        {
            string code = selector == null ? "2" : selector.ShowCode;
            bool both = code.Equals("0") || code.Equals("1");
            TextBox first = code.Equals("1") || code.Equals("3") ? m_local : m_english;
            TextBox other = first == m_english ? m_local : m_english;
            int w = both ? Width / 2 : Width;
            first.SetBounds(0, 0, w, Height);
            other.SetBounds(w, 0, Width - w, Height);
            first.Visible = true;
            other.Visible = both;
            englishShown = both || first == m_english;
        }
    }
}
