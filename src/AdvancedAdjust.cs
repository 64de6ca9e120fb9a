/*
 * Shows or hides rows of a word table by writing true or false into each matching row's "visible"
 * column. Criteria come from whichever tab is selected: a search text checked against chosen
 * columns, or ranges of the numeric "TryMark" value. A row matching any ticked criterion is set
 * visible with Add or hidden with Remove; rows that match nothing keep their current value, so
 * repeated calls build on each other.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Speech.Synthesis;

namespace TalbeRel {
    public partial class AdvancedAdjust : UserControl {
        private MainForm caller;
        public AdvancedAdjust() {
            InitializeComponent();
            // Starts the list on "1"; with no selection the index would be -1, and AdjustByMark
            // would then match rows whose mark is 0.
            this.m_load_review_option.SelectedIndex = 0;
        }
        public void InitializeParams(MainForm _caller) {
            this.caller = _caller;
        }
        /// <summary>
        /// The mark number is only read while "Is learned" is ticked, so the list is enabled only
        /// then.
        /// </summary>
        private void m_load_review_CheckedChanged(object sender, EventArgs e) {
            if (this.m_load_review.Checked == true) {
                this.m_load_review_option.Enabled = true;
            } else {
                this.m_load_review_option.Enabled = false;
            }
        }


        public void AdjustWords(DataTable mainDic) {
            // Branches on the tab's Name, so any tab other than "content" runs the mark filter.
            if (this.m_criteria.TabPages[this.m_criteria.SelectedIndex].Name.Equals("content")) {
                this.AdjustByContent(mainDic);
            } else {
                this.AdjustByMark(mainDic);
            }
        }
        private void AdjustByContent(DataTable mainDic) {
            // Empty or whitespace-only search text leaves the table unchanged; matching below is a
            // case-sensitive substring test on the trimmed text.
            if (this.m_loadByContent.Text.Trim().Length == 0) {
                return;
            }
            for (int i = 0; i < mainDic.Rows.Count; i++) {
                DataRow dr = mainDic.Rows[i];
                bool isValid = false;
                string wd = dr["Word"].ToString();
                string exp = dr["Explanation"].ToString();
                string exa = dr["Example"].ToString();
                if (this.m_loadByContent_word.Checked && wd.Contains(this.m_loadByContent.Text.Trim())) {
                    isValid = true;
                }
                if (this.m_loadByContent_explanation.Checked && exp.Contains(this.m_loadByContent.Text.Trim())) {
                    isValid = true;
                }
                if (this.m_loadByContent_example.Checked && exa.Contains(this.m_loadByContent.Text.Trim())) {
                    isValid = true;
                }
                
                if (isValid) {
                    dr["visible"] = this. radioButton_add.Checked;
                }
            }
        }
        private void AdjustByMark(DataTable mainDic) {
            for (int i = 0; i < mainDic.Rows.Count; i++) {
                DataRow dr = mainDic.Rows[i];
                bool isValid = false;
                string wd = dr["Word"].ToString();
                string exp = dr["Explanation"].ToString();
                string exa = dr["Example"].ToString();
                double mark = Convert.ToDouble(dr["TryMark"]);
                // Marks below -0.1 count as locked, and marks strictly between -0.1 and 0.1 count
                // as new.
                if (this.m_load_locked.Checked && mark < -0.1) {
                    isValid = true;
                }
                if (this.m_load_new.Checked && mark < 0.1 && mark > -0.1) {
                    isValid = true;
                }
                if (this.m_load_review.Checked) {
                    int match = this.m_load_review_option.SelectedIndex;
                    // Index i matches a mark exactly equal to i + 1, so index 2 matches 3; index 7
                    // ("&gt;7") matches any mark above 7, and a fractional mark such as 2.5
                    // matches no review option.
                    if (match < 7) {
                        if (match + 1 == mark) {
                            isValid = true;
                        }
                    } else {
                        if (mark > 7) {
                            isValid = true;
                        }
                    }
                }
                if (isValid) {
                    dr["visible"] = this.radioButton_add.Checked;
                }
            }
        }
    }
}
