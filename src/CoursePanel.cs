/*
 * Shows the words of one course's word list in a grid, filtered by level, with a text summary of
 * how many words match. The constructor fills the course combo box from the current user's XML
 * node, and selecting an item fires the selection handler, which records the chosen course id and
 * its level letter in fields. Loading the control builds the grid columns and an empty document.
 * Each click on the Load/Refresh link reads the course file into that document when needed, then
 * rebuilds the grid and the summary from the checked level boxes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace TalbeRel
{
    public partial class CoursePanel : UserControl
    {
        /// <summary>
        /// Host form; the constructor reads the current user's node from its gVars.
        /// </summary>
        MainForm caller;
        XmlNode userNode;
        /// <summary>
        /// Word list of the loaded course. The link handler fills it and LoadDicGrid reads it; it
        /// is created in LoadDictionary, so the Load event must run before the first click.
        /// </summary>
        XmlDocument docDir;
        CourseFileHelper courseFiles;
        /// <summary>
        /// Id of the course selected in the combo box, set by the selection handler.
        /// </summary>
        string dicCourseId = "";
        /// <summary>
        /// Upper-cased level letter taken from dicCourseId; level tags in a word's code are this
        /// letter followed by a digit 1 to 5.
        /// </summary>
        string firstA = "";
        /// <summary>
        /// Id of the course whose file is in docDir. An empty value tells the link handler to read
        /// the file again on its next click.
        /// </summary>
        string currentCode = "";
        /// <summary>
        /// Builds only the designer controls, so caller, userNode and courseFiles stay null.
        /// </summary>
        public CoursePanel()
        {
            InitializeComponent();
        }
        public CoursePanel(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
            userNode = caller.gVars.curUsrNode;
            courseFiles = new CourseFileHelper(caller, (XmlElement)userNode, "course_files");
            // The user attribute holds course ids separated by '|'; only pieces exactly four
            // characters long become combo items, so empty pieces from a missing attribute or
            // doubled separators are dropped.
            string[] ss = Utilities.GetElementAttribute((XmlElement)userNode, "course_can_added", "").Split('|');
            // Item 0 is always the default course, and the selection handler treats index 0 as
            // that course.
            comboBox_course.Items.Add(new CourseCodeNameMapping(Utilities.courseId));
            for (int i = 0; i < ss.Length; i++)
            {
                if (ss[i].Length == 4)
                {
                    comboBox_course.Items.Add(new CourseCodeNameMapping(ss[i]));
                }
            }
            if (comboBox_course.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which sets dicCourseId, firstA
                // and the description before the control is shown.
                comboBox_course.SelectedIndex = 0;
            }
        }

        void CoursePanel_Load(object sender, EventArgs e)
        {
            // Runs once when the control is first loaded, after the constructor has chosen a
            // course.
            this.LoadDictionary();
        }
        private void LoadDictionary()
        {
            this.checkBox_basic.Checked = true;
            this.checkBox_level2.Checked = true;
            this.checkBox_level3.Checked = true;
            this.checkBox_level4.Checked = true;
            this.checkBox_level5.Checked = true;
            // Column names are the keys LoadDicGrid uses to fill cells, so a rename here must be
            // made there too.
            DataGridViewTextBoxColumn dgvtbc0 = new DataGridViewTextBoxColumn();
            dgvtbc0.ValueType = typeof(string);
            dgvtbc0.HeaderText = "Word";
            dgvtbc0.Visible = true;
            dgvtbc0.ReadOnly = true;
            dgvtbc0.Width = 80;
            dgvtbc0.Name = "Word";
            this.dataGridView.Columns.Add(dgvtbc0);
            DataGridViewTextBoxColumn dgvtbc1 = new DataGridViewTextBoxColumn();
            dgvtbc1.ValueType = typeof(string);
            dgvtbc1.HeaderText = "Type";
            dgvtbc1.Visible = true;
            dgvtbc1.ReadOnly = true;
            dgvtbc1.Width = 40;
            dgvtbc1.Name = "Type";
            this.dataGridView.Columns.Add(dgvtbc1);
            DataGridViewTextBoxColumn dgvtbc2 = new DataGridViewTextBoxColumn();
            dgvtbc2.ValueType = typeof(string);
            dgvtbc2.HeaderText = "Explanation";
            dgvtbc2.Visible = true;
            dgvtbc2.Width = 217;
            dgvtbc2.Name = "Explanation";
            this.dataGridView.Columns.Add(dgvtbc2);
            DataGridViewTextBoxColumn dgvtbc3 = new DataGridViewTextBoxColumn();
            dgvtbc3.ValueType = typeof(string);
            dgvtbc3.HeaderText = "Code";
            // Hidden column that keeps each row's raw code alongside the visible word data.
            dgvtbc3.Visible = false;
            dgvtbc3.Width = 21;
            dgvtbc3.Name = "Code";
            this.dataGridView.Columns.Add(dgvtbc3);
            docDir = new XmlDocument();
        }
        
        private void linkLabel_refresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The grid and the summary are cleared on every click, so each click rebuilds them
            // from scratch.
            this.linkLabel_refresh.Text = "Refresh";
            this.dataGridView.Rows.Clear();
            this.textBox_abstract.Text = "";
            // The file is read only when no course is loaded yet or the selected course has
            // changed; otherwise docDir is reused and only the filter is applied again with the
            // current check boxes.
            if (string.IsNullOrEmpty(currentCode))
            {
                currentCode = dicCourseId;
                string dicFilePath = courseFiles.GetFileNameByCode(currentCode);
                if (string.IsNullOrEmpty(dicFilePath))
                {
                    // Resetting the code makes the next click try the lookup again instead of
                    // showing an empty document.
                    currentCode = "";
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Words in Course", "You don't have course file for " + comboBox_course.Text + ".", "info");
                    return;
                }
                // The folder is built from the user name and the default course id, whatever
                // course is selected; the file name comes from the selected course's entry.
                Utilities.ReadFromXML(docDir, Utilities.defaultDataPath + "\\" + Utilities.userName + "_" + Utilities.courseId, dicFilePath, "<items />");
            }
            
            this.LoadDicGrid();
           
        }
        private void LoadDicGrid()
        {
            XmlNodeList authorNodes;
            authorNodes = docDir.DocumentElement.ChildNodes;
            int iCountI = 0;
            int iCountS = 0;
            int iCountT = 0;
            int iCountG = 0;
            int iCount = 0;
            int iCounted = 0;

            this.Cursor = Cursors.WaitCursor;
            // Each child of the root is one word element with Word, Type, Explanation and Code
            // attributes; an attribute that is not there reads as an empty string.
            for (int i = 0; i < authorNodes.Count; i++)
            {
                XmlElement aNode = (XmlElement)authorNodes[i];
                string word = aNode.GetAttribute("Word");
                string type = aNode.GetAttribute("Type");
                string explanation = aNode.GetAttribute("Explanation");
                string code = aNode.GetAttribute("Code");
                bool isRow = false;
                // A word is kept if its code holds the level letter plus the digit of any checked
                // box. For example, with firstA "S" and code "S2T1", the word is kept when Level 2
                // is checked; the first matching box decides, and no match hides the word.
                if (checkBox_basic.Checked && code.IndexOf(firstA + "1") > -1)
                {
                    isRow = true;
                }
                else if (checkBox_level2.Checked && code.IndexOf(firstA + "2") > -1)
                {
                    isRow = true;
                }
                else if (checkBox_level3.Checked && code.IndexOf(firstA + "3") > -1)
                {
                    isRow = true;
                }
                else if (checkBox_level4.Checked && code.IndexOf(firstA + "4") > -1)
                {
                    isRow = true;
                }
                else if (checkBox_level5.Checked && code.IndexOf(firstA + "5") > -1)
                {
                    isRow = true;
                }
                else
                {
                    isRow = false;
                }
                if (isRow)
                {
                    // The totals count every kept word, not only those shown in the grid.
                    iCounted += 1;
                    // Case-sensitive letter tests; a word can add to several letter counters.
                    if (code.Contains("I"))
                    {
                        iCountI += 1;
                    }
                    if (code.Contains("S"))
                    {
                        iCountS += 1;
                    }
                    if (code.Contains("T"))
                    {
                        iCountT += 1;
                    }
                    if (code.Contains("G"))
                    {
                        iCountG += 1;
                    }
                    // At most 500 rows are added, taken in document order, while counting
                    // continues past that point; so 800 matches give 500 rows and a total of 800.
                    if (iCount < 500)
                    {
                        this.dataGridView.Rows.Add();
                        DataGridViewRow r = this.dataGridView.Rows[this.dataGridView.RowCount - 1];
                        r.Cells["Word"].Value = word;
                        r.Cells["Type"].Value = type;
                        r.Cells["Explanation"].Value = explanation;
                        r.Cells["Code"].Value = code;
                        iCount += 1;
                    }
                }
            }
            // A letter's line is left out when its count equals the total. For example, with 800
            // words of which 800 carry S and 120 carry I, the S line is dropped and the text shows
            // "120 IELTS words".
            textBox_abstract.Text = "\r\nIn total " +
                Convert.ToString(iCounted) + " words, some share with other courses.\r\n\r\n" +
                (iCountI == iCounted ? "" : Convert.ToString(iCountI) + " IELTS words\r\n") +
                (iCountS == iCounted ? "" : Convert.ToString(iCountS) + " SAT words\r\n") +
                (iCountT == iCounted ? "" : Convert.ToString(iCountT) + " TOEFL words\r\n") +
                (iCountG == iCounted ? "" : Convert.ToString(iCountG) + " GRE words\r\n");
            this.Cursor = Cursors.Default;
        }
        private void RefreshDicGrid()
        {
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow r = dataGridView.Rows[i];
                string code = r.Cells["Code"].Value.ToString().ToUpper();
                if (checkBox_basic.Checked && code.IndexOf(firstA + "1") > -1)
                {
                    r.Visible = true;
                }
                else if (checkBox_level2.Checked && code.IndexOf(firstA + "2") > -1)
                {
                    r.Visible = true;
                }
                else if (checkBox_level3.Checked && code.IndexOf(firstA + "3") > -1)
                {
                    r.Visible = true;
                }
                else if (checkBox_level4.Checked && code.IndexOf(firstA + "4") > -1)
                {
                    r.Visible = true;
                }
                else if (checkBox_level5.Checked && code.IndexOf(firstA + "5") > -1)
                {
                    r.Visible = true;
                }
                else
                {
                    r.Visible = false;
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Index −1 occurs when the selection is cleared, and nothing is changed then.
        /// </summary>
        private void comboBox_course_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_course.SelectedIndex < 0)
            {
                return;
            }
            dicCourseId = Utilities.courseId;
            if (comboBox_course.SelectedIndex > 0)
            {
                // Items after the first are CourseCodeNameMapping objects whose code also gives
                // their description.
                dicCourseId = ((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode();
                label_courseDescription3.Text = courseFiles.GetDescriptionByCode(dicCourseId);
            }
            else
            {
                // Version and author of the user's content, using Utilities.defaultUrl when no
                // author is set.
                label_courseDescription3.Text = Utilities.GetElementAttribute((XmlElement)userNode, "content_version", "") + " By " + Utilities.GetElementAttribute((XmlElement)userNode, "content_author", Utilities.defaultUrl);
            }
            if (!dicCourseId.Equals(currentCode))
            { 
                // A different course invalidates docDir, so the next Load/Refresh click reads that
                // course's file.
                currentCode = "";
            }
            // Takes the text from index 3 onward; for a four-character id, this is its last
            // character.
            firstA = dicCourseId.Substring(3).ToUpper();
            // All boxes are re-checked, including those hidden below, so hidden levels still pass
            // the filter in LoadDicGrid.
            this.checkBox_basic.Checked = true;
            this.checkBox_level2.Checked = true;
            this.checkBox_level3.Checked = true;
            this.checkBox_level4.Checked = true;
            this.checkBox_level5.Checked = true;
            // Level 5 is hidden in both branches.
            if (firstA.Equals("S") || firstA.Equals("I"))
            {//SAT\IELTS是从1-3
                this.checkBox_basic.Visible = true;
                this.checkBox_level2.Visible = true;
                this.checkBox_level3.Visible = true;
                this.checkBox_level4.Visible = false;
                this.checkBox_level5.Visible = false;
            }
            else//其它的是从1-4
            {
                this.checkBox_basic.Visible = true;
                this.checkBox_level2.Visible = true;
                this.checkBox_level3.Visible = true;
                this.checkBox_level4.Visible = true;
                this.checkBox_level5.Visible = false;
            }
        }
    }
}
