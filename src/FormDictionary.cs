/*
 * Edits a word dictionary kept in an XML file and runs a set of export tools over the same data.
 * On load the items are copied into the workDic table, whose default view hides rows with visible
 * set to false, and the grid is bound to that view. Selecting a row copies it into the edit boxes
 * through ShowRow, and typing in any box writes every box back through RefreshRow; the inUpdate
 * flag keeps these two from feeding each other. Refresh recomputes visible from the chosen course
 * letter and level, so the exports that walk the grid see only the filtered words. Save writes
 * every row back to the dictionary file, while the publish and lookup links write course files,
 * translation files and base64-wrapped copies of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;


namespace TalbeRel
{
    public partial class FormDictionary : Form
    {
        /// <summary>
        /// True while ShowRow is copying a row into the edit boxes. RefreshRow returns at once
        /// while it is set, so the TextChanged events raised by that copy do not write half-loaded
        /// box values back into a row.
        /// </summary>
        private bool inUpdate;
        /// <summary>
        /// Holds every dictionary item, including rows hidden by the filter. The grid is bound to
        /// its DefaultView, so a value written through a grid cell and one written to the DataRow
        /// reach the same data.
        /// </summary>
        private DataTable workDic;
        /// <summary>
        /// Passed to both helpers when the form loads; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Course list from channels.xml, kept for the form's lifetime because the CourseItem
        /// entries in comboBox_course wrap its elements; SetVersion edits therefore land in this
        /// document, and l_makeShortDic saves it back.
        /// </summary>
        XmlDocument xCourses = new XmlDocument();
        /// <summary>
        /// Language list from languages.xml; its elements are wrapped by the LanguageItem entries
        /// of the two language list boxes.
        /// </summary>
        XmlDocument xLanguages = new XmlDocument();
        /// <summary>
        /// Turns a language caption into the code that names that language's translation files, as
        /// in led_ plus code plus .ann.
        /// </summary>
        LocalizedExplanationHelper leHelper;
        /// <summary>
        /// Supplies GetRowByGuid, used to find rows by guid in workDic and in the translation
        /// tables built below.
        /// </summary>
        DictionaryHelper dicHelper;
        /// <summary>
        /// One shared generator, so the distractor draws in AvailableExplanations continue a single
        /// sequence across words instead of starting a new one per call.
        /// </summary>
        Random RandomClass = new Random();

        /// <summary>
        /// Leaves caller null, and the helpers created at load then receive null.
        /// </summary>
        public FormDictionary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the calling main form so it can be handed to the helpers in FormDictionary_Load.
        /// </summary>
        public FormDictionary(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
        }

        /// <summary>
        /// Builds the table, reads the dictionary, binds the grid, fills the course, level and
        /// language lists, creates the helpers and shows the first row. Only the dictionary read is
        /// guarded; a channels.xml or languages.xml that cannot be read throws out of the load
        /// before the helpers are created.
        /// </summary>
        private void FormDictionary_Load(object sender, EventArgs e)
        {
            // The grid generates its columns from these, and AdjustGridColumns then addresses them
            // by name, so a renamed column must be renamed there as well. freq is a double and
            // visible a boolean; all the others are strings.
            workDic = new DataTable();
            workDic.Columns.Add("Word", Type.GetType("System.String"));
            workDic.Columns.Add("Pronounce", Type.GetType("System.String"));
            workDic.Columns.Add("Type", Type.GetType("System.String"));
            workDic.Columns.Add("Explanation", Type.GetType("System.String"));
            workDic.Columns.Add("Example", Type.GetType("System.String"));

            workDic.Columns.Add("Synonym", Type.GetType("System.String"));
            workDic.Columns.Add("Code", Type.GetType("System.String"));
            workDic.Columns.Add("guid", Type.GetType("System.String"));
            // Save writes freq with Convert.ToString, and the HandleFreq methods compare it with 0
            // and 1, so it must stay numeric.
            workDic.Columns.Add("freq", Type.GetType("System.Double"));
            workDic.Columns.Add("visible", Type.GetType("System.Boolean"));

            XmlDocument xdoc = new XmlDocument();
            try
            {
                // A genDic.xml that cannot be read or parsed ends the load silently and leaves the
                // list empty.
                xdoc.Load(Utilities.defaultBackEndMGN + "\\dic\\genDic.xml");
                // Only item children of a general_dictionary root are read, which is the shape
                // l_save writes.
                XmlNodeList xitems = xdoc.SelectNodes("/general_dictionary/item");
                workDic.Clear();
                foreach (XmlNode xn in xitems)
                {
                    XmlElement xItem = (XmlElement)xn;
                    AddXMLNodeToWorkDic(workDic, xItem);
                }
            }
            catch { }

            DataView dataView = workDic.DefaultView;
            // A boolean column name used as a filter expression keeps just the rows whose visible
            // is true; rows it hides stay in workDic and are still saved.
            dataView.RowFilter = "visible";
            // Because the grid shows the filtered view, dataGridView.Rows are the visible rows in
            // view order, and a grid index is not a workDic index.
            dataGridView.DataSource = workDic.DefaultView;

            // Columns are generated when the source is bound, so titles, widths and read-only
            // flags can only be applied afterwards.
            AdjustGridColumns();

            xCourses.Load(Utilities.defaultBackEndWEB + "\\puredata\\channels.xml");
            comboBox_course.Items.Clear();
            // The blank CourseItem(null) at index 0 stands for no course: its getters return empty
            // strings, and the publishing links refuse SelectedIndex below 1.
            comboBox_course.Items.Add(new CourseItem(null));
            XmlNodeList courseNodes = xCourses.DocumentElement.ChildNodes;
            for (int i = 0; i < courseNodes.Count; i++)
            {
                // Only course elements whose name starts with "exb" are offered; GetFlag(false)
                // later takes the fourth character of that name as the course letter, so "exbt"
                // gives "T".
                if (((XmlElement)courseNodes[i]).GetAttribute("name").StartsWith("exb"))
                    comboBox_course.Items.Add(new CourseItem((XmlElement)courseNodes[i]));
            }

            comboBox_course.SelectedIndex = 0;

            // Level choices appended to the course letter to form the filter; the empty entry
            // means every level of the course.
            comboBox_level.Items.Clear();
            comboBox_level.Items.Add("");
            comboBox_level.Items.Add("1");
            comboBox_level.Items.Add("2");
            comboBox_level.Items.Add("3");
            comboBox_level.Items.Add("4");
            comboBox_level.SelectedIndex = 0;

            xLanguages.Load(Utilities.defaultBackEndMGN + "\\dic\\languages\\languages.xml");
            listBox_chinese.Items.Clear();
            listBox_english.Items.Clear();
            XmlNodeList lanNodes = xLanguages.DocumentElement.ChildNodes;
            for (int i = 0; i < lanNodes.Count; i++)
            {
                // Languages are sorted by their source attribute: "en" goes to the English list
                // and "zh" to the Chinese list, and any other value is not listed at all.
                if (((XmlElement)lanNodes[i]).GetAttribute("source").Equals("en"))
                    listBox_english.Items.Add(new LanguageItem((XmlElement)lanNodes[i]));
                else if (((XmlElement)lanNodes[i]).GetAttribute("source").Equals("zh"))
                    listBox_chinese.Items.Add(new LanguageItem((XmlElement)lanNodes[i]));
            }

            // Created only here, after caller is known; the lookup and publish links depend on
            // both helpers.
            leHelper = new LocalizedExplanationHelper(caller);
            dicHelper = new DictionaryHelper(caller);
            // Selects the first row so the edit boxes show it as soon as the form opens.
            RefreshGrid();

        }

        /// <summary>
        /// Puts the count of grid rows in label_guid, selects the first row and copies it into the
        /// edit boxes. With an empty grid nothing is selected and ShowRow clears the boxes.
        /// </summary>
        private void RefreshGrid()
        {
            dataGridView.Refresh();
            // Counts grid rows, that is the rows passing the current filter, not the size of
            // workDic.
            label_guid.Text = Convert.ToString(dataGridView.Rows.Count);
            if (dataGridView.Rows.Count > 0)
                dataGridView.Rows[0].Selected = true;

            ShowRow();
        }

        /// <summary>
        /// Copies one &lt;item&gt; element into a new row. Missing attributes become empty text and
        /// freq defaults to 0, as does a freq that is not a number. An item without a guid gets a
        /// fresh braced guid, which changes on every load until the dictionary is saved.
        /// </summary>
        private void AddXMLNodeToWorkDic(DataTable dic, XmlElement listingNode)
        {
            DataRow newRow = dic.NewRow();
            string n = Utilities.GetElementAttribute(listingNode, "Word", "");
            newRow["Word"] = n;
            n = Utilities.GetElementAttribute(listingNode, "Pronounce", "");
            newRow["Pronounce"] = n;
            n = Utilities.GetElementAttribute(listingNode, "Explanation", "");
            newRow["Explanation"] = n;
            n = Utilities.GetElementAttribute(listingNode, "Example", "");
            newRow["Example"] = n;
            n = Utilities.GetElementAttribute(listingNode, "Synonym", "");
            newRow["Synonym"] = n;
            n = Utilities.GetElementAttribute(listingNode, "code", "");
            newRow["Code"] = n;
            newRow["visible"] = true;
            n = Utilities.GetElementAttribute(listingNode, "guid", System.Guid.NewGuid().ToString("b"));
            newRow["guid"] = n;
            n = Utilities.GetElementAttribute(listingNode, "Type", "");
            newRow["Type"] = n;
            n = Utilities.GetElementAttribute(listingNode, "freq", "0");
            newRow["freq"] = Utilities.getSafeDouble(n);
            dic.Rows.Add(newRow);
        }

        /// <summary>
        /// Word through Synonym are read-only in the grid, so they change only through the edit
        /// boxes and the trimming in RefreshRow; Code, guid, freq and visible can be typed straight
        /// into the grid. Must run after every rebinding, since each one generates the columns
        /// afresh.
        /// </summary>
        private void AdjustGridColumns()
        {
            AdjustGridColumn("Word", "Word", true, true, 100, 0);
            AdjustGridColumn("Pronounce", "Pronounce", true, true, 100, 0);
            AdjustGridColumn("Type", "Type", true, true, 40, 0);
            AdjustGridColumn("Explanation", "Explanation", true, true, 260, 0);
            AdjustGridColumn("Example", "Example", true, true, 380, 0);
            AdjustGridColumn("Synonym", "Synonym", true, true, 100, 0);
            AdjustGridColumn("Code", "Code", true, false, 100, 0);
            AdjustGridColumn("guid", "guid", true, false, 100, 0);
            AdjustGridColumn("freq", "freq", true, false, 100, 0);
            AdjustGridColumn("visible", "Visible", true, false, 100, 0);
            
        }

        /// <summary>
        /// sortType 0 lets a header click sort the column, 1 leaves sorting to code, and any other
        /// value turns sorting off. Every call shown passes 0, so all columns sort on a header
        /// click. A name with no matching column throws.
        /// </summary>
        private void AdjustGridColumn(string name, string title, bool visible, bool readOnly, int width, int sortType)
        {
            dataGridView.Columns[name].HeaderText = title;
            dataGridView.Columns[name].Visible = visible;
            dataGridView.Columns[name].ReadOnly = readOnly;
            dataGridView.Columns[name].Width = width;
            if (sortType == 0)
                dataGridView.Columns[name].SortMode = DataGridViewColumnSortMode.Automatic;
            else if (sortType == 1)
                dataGridView.Columns[name].SortMode = DataGridViewColumnSortMode.Programmatic;
            else
                dataGridView.Columns[name].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Rebuilds the filter as course letter plus level, so course "exbg" with level 3 gives
        /// "G3", and sets visible on every row to match. A blank course with a blank level gives ""
        /// and shows all rows; a blank course with level 2 gives "2", which matches any code
        /// containing that digit.
        /// </summary>
        private void l_refresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (workDic == null) return;
            // Unbinding first keeps the grid out of the loop: while bound, each write to visible
            // would add a row to or drop one from the filtered view as the loop runs.
            dataGridView.DataSource = null;
            // The hidden c_filter holds the single filter string, and the loop below reads it from
            // its Text.
            c_filter.Items.Clear();
            string filter = ((CourseItem)comboBox_course.Items[comboBox_course.SelectedIndex]).GetFlag(false) + comboBox_level.Items[comboBox_level.SelectedIndex];
            c_filter.Items.Add(filter);
            c_filter.Text = filter;

            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                DataRow row = workDic.Rows[i];
                // The match is a substring test on Code: filter "T2" accepts a code such as
                // "G1|T2", and filter "T" accepts any code holding a T at all. The single-letter
                // branches test the same way as the final branch, which also trims the filter.
                if (c_filter.Text.Equals(""))
                    row["visible"] = true;
                else if (c_filter.Text.Equals("E"))
                {
                    if (row["Code"].ToString().Contains("E"))
                        row["visible"] = true;
                    else
                        row["visible"] = false;
                }
                else if (c_filter.Text.Equals("I"))
                {
                    if (row["Code"].ToString().Contains("I"))
                        row["visible"] = true;
                    else
                        row["visible"] = false;
                }
                else if (c_filter.Text.Equals("T"))
                {
                    if (row["Code"].ToString().Contains("T"))
                        row["visible"] = true;
                    else
                        row["visible"] = false;
                }
                else if (c_filter.Text.Equals("G"))
                {
                    if (row["Code"].ToString().Contains("G"))
                        row["visible"] = true;
                    else
                        row["visible"] = false;
                }
                else if (c_filter.Text.Equals("S"))
                {
                    if (row["Code"].ToString().Contains("S"))
                        row["visible"] = true;
                    else
                        row["visible"] = false;
                }
                else
                {
                    if(row["Code"].ToString().Contains(c_filter.Text.Trim()))
                        row["visible"] = true;
                    else
                        row["visible"] = false;
                }
            }

            // Rebinding to the same view, whose RowFilter is still "visible", shows only the rows
            // set true above.
            dataGridView.DataSource = workDic.DefaultView;

            AdjustGridColumns();
            RefreshGrid();

            // Loads the course's stored version into the version box so Make Dictionary starts
            // from it; it is empty for the blank course.
            textBox_version.Text = ((CourseItem)comboBox_course.Items[comboBox_course.SelectedIndex]).GetVersion();
        }

        /// <summary>
        /// Removes marked rows from workDic itself, hidden ones included; the dictionary file
        /// changes only when Save is clicked afterwards.
        /// </summary>
        private void l_delete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Walks backwards so removing a row does not shift the indexes of the rows still to be
            // visited.
            for (int i = workDic.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = workDic.Rows[i];
                // A row is marked for deletion by starting its Word or its Explanation with
                // "zzzz", so a word typed as "zzzzabandon" is removed.
                if (row["Word"].ToString().StartsWith("zzzz") ||
                   row["Explanation"].ToString().StartsWith("zzzz"))
                    workDic.Rows.Remove(row);
            }
            // Counted after the removals, from the grid, so only visible rows are counted.
            label_guid.Text = Convert.ToString(dataGridView.Rows.Count);
            dataGridView.Refresh();
        }

        /// <summary>
        /// Adds one row with a fresh braced guid. With Clone checked it copies the current edit
        /// boxes; otherwise it starts blank with freq 0. The new row is always visible.
        /// </summary>
        private void l_insert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string guid = Guid.NewGuid().ToString("b");

            DataRow row = workDic.NewRow();
            if (checkBox_cloneInsert.Checked)
            {
                row["Word"] = t_word.Text;
                row["Pronounce"] = textBox_pronounce.Text;
                row["Explanation"] = t_explanation.Text;
                row["Example"] = t_example.Text;
                row["Synonym"] = t_sym.Text;
                row["Code"] = t_code.Text;
                row["visible"] = true;
                row["guid"] = guid;
                row["Type"] = t_type.Text;
                // The freq column is a double, so the box text is converted by the column type
                // when stored.
                row["freq"] = t_freq.Text;
            }
            else
            {
                row["Word"] = "";
                row["Pronounce"] = "";
                row["Explanation"] = "";
                row["Example"] = "";
                row["Synonym"] = "";
                row["Code"] = "";
                row["visible"] = true;
                row["guid"] = guid;
                row["Type"] = "";
                row["freq"] = 0d;
            }
            workDic.Rows.Add(row);

            label_guid.Text = Convert.ToString(dataGridView.Rows.Count);

            dataGridView.Refresh();
            // The new row's place in the grid depends on the current sort order, so it is found by
            // its guid rather than assumed to be last.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow dgRow = dataGridView.Rows[i];
                if (dgRow.Cells["guid"].Value.ToString().Equals(guid))
                {
                    dgRow.Selected = true;
                    break;
                }
            }
            // Loads the selected new row into the edit boxes, ready for typing.
            ShowRow();
        }

        /// <summary>
        /// Shows, one per line in a message box, the Word of each visible row that breaks any
        /// format rule below; rows that pass are not listed, so an empty message means every row
        /// passed.
        /// </summary>
        private void l_checkWord_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string s = "";
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Visible)
                {
                    // Despite its name, this variable holds the Word cell.
                    string guid = dataGridView.Rows[i].Cells["Word"].Value.ToString().Trim();
                    string type = dataGridView.Rows[i].Cells["Type"].Value.ToString().Trim();
                    string exp = dataGridView.Rows[i].Cells["Explanation"].Value.ToString().Trim();
                    // The example is lowercased but the word is not, so a word containing capitals
                    // is never found in its example and is listed.
                    string ex = dataGridView.Rows[i].Cells["Example"].Value.ToString().Trim().ToLower();
                    try
                    {
                        // A word needs at least three characters and no '?', space or comma, so
                        // "ox" and "ice cream" are both listed.
                        if (guid.Length < 3 || guid.IndexOf('?') > -1 || guid.IndexOf(' ') > -1 || guid.IndexOf(',') > -1)
                        {
                            s += guid + "\n\r";
                            continue;
                        }
                        // The type must be exactly "a.", "n.", "v." or "ad."; a type written "v"
                        // or "adj." is listed.
                        if (!type.Equals("a.") && !type.Equals("n.") && !type.Equals("v.") && !type.Equals("ad."))
                        {
                            s += guid + "\n\r";
                            continue;
                        }
                        // The explanation needs at least three characters, no '?', must not start
                        // with "to ", and its first character must not sort below 'a', so one
                        // starting with a capital, digit or punctuation is listed.
                        if (exp.Length < 3 || exp.IndexOf('?') > -1 || exp.StartsWith("to ") || exp[0] < 'a')
                        {
                            s += guid + "\n\r";
                            continue;
                        }
                        // The example needs at least three characters and no "??".
                        if (ex.Length < 3 || ex.IndexOf("??") > -1)
                        {
                            s += guid + "\n\r";
                            continue;
                        }
                        // The word must occur in its lowercased example.
                        int ii = ex.IndexOf(guid);
                        if (ii == -1)
                        {
                            s += guid + "\n\r";
                            continue;
                        }
                        // The character after the first occurrence must sort below 'a': "run" in
                        // "running fast" is listed because 'n' follows, while "run." passes. When
                        // the word ends the example, reading past the end throws and the catch
                        // lists the word.
                        if (ex[ii + guid.Length] >= 'a')
                        {
                            s += guid + "\n\r";
                            continue;
                        }
                        // A second occurrence after the first also lists the word, as in "a run
                        // and a run.".
                        ii = ex.IndexOf(guid, ii + guid.Length);
                        if (ii > -1)
                        {
                            s += guid + "\n\r";
                            continue;
                        }
                    }
                    catch
                    {
                        // Any exception in the checks counts as a failure and lists the word.
                        s += guid + "\n\r";
                    }
                }
            }
            // Entries are separated by "\n\r" as built above.
            MessageBox.Show(s);
        }

        /// <summary>
        /// Writes guiddic.xml with Word, code and guid for every row, hidden ones included, whose
        /// code holds g, s, t or i in either case. A row with an empty guid, or with a code such as
        /// "E" alone, is left out.
        /// </summary>
        private void l_saveGuid_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (workDic == null) return;
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<general_dictionary_guid />");
            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                string word = (string)workDic.Rows[i]["Word"];
                string guid = (string)workDic.Rows[i]["guid"];
                if (!String.IsNullOrEmpty(guid))
                {
                    string c = ((string)workDic.Rows[i]["Code"]).ToLower();
                    // Lowercased first, so "G2" and "g2" both count; the test is a substring match
                    // anywhere in the code.
                    if (c.Contains("g") || c.Contains("s") || c.Contains("t")|| c.Contains("i"))
                    {
                        XmlNode nItem = xdoc.CreateElement("item");
                        ((XmlElement)nItem).SetAttribute("Word", (string)workDic.Rows[i]["Word"]);
                        ((XmlElement)nItem).SetAttribute("code", (string)workDic.Rows[i]["Code"]);
                        ((XmlElement)nItem).SetAttribute("guid", (string)workDic.Rows[i]["guid"]);
                        xdoc.DocumentElement.AppendChild(nItem);
                    }
                }
            }
            // Replaces the whole file on each click.
            xdoc.Save(Utilities.defaultBackEndMGN + "\\dic\\guiddic.xml");
            MessageBox.Show("Save all words!");
        }

        /// <summary>
        /// Writes every workDic row, hidden or not, to genDic.xml under the attribute names Load
        /// reads, including the lowercase "code". Guids generated at load are stored here, so after
        /// a save they stay fixed across loads.
        /// </summary>
        private void l_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (workDic == null) return;
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<general_dictionary />");
            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                string word = (string)workDic.Rows[i]["Word"];
                XmlNode nItem = xdoc.CreateElement("item");
                ((XmlElement)nItem).SetAttribute("Word", (string)workDic.Rows[i]["Word"]);
                ((XmlElement)nItem).SetAttribute("Pronounce", (string)workDic.Rows[i]["Pronounce"]);
                ((XmlElement)nItem).SetAttribute("Type", (string)workDic.Rows[i]["Type"]);
                ((XmlElement)nItem).SetAttribute("Explanation", (string)workDic.Rows[i]["Explanation"]);
                ((XmlElement)nItem).SetAttribute("Example", (string)workDic.Rows[i]["Example"]);
                ((XmlElement)nItem).SetAttribute("Synonym", (string)workDic.Rows[i]["Synonym"]);
                ((XmlElement)nItem).SetAttribute("code", (string)workDic.Rows[i]["Code"]);
                ((XmlElement)nItem).SetAttribute("guid", (string)workDic.Rows[i]["guid"]);
                ((XmlElement)nItem).SetAttribute("freq", Convert.ToString(workDic.Rows[i]["freq"]));
                xdoc.DocumentElement.AppendChild(nItem);
            }


            // Replaces the whole dictionary file; the current filter has no effect on what is
            // written.
            xdoc.Save(Utilities.defaultBackEndMGN + "\\dic\\genDic.xml");
            MessageBox.Show("Save all words!");
        }

        /// <summary>
        /// Fills freq for rows whose freq is 0 from a word list file, copying the list's number as
        /// it stands. Only the first entry for a word is used, and rows with a nonzero freq are
        /// left alone.
        /// </summary>
        private void HandleFreqA2001()
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load("C:\\pacificlavadic\\aaaa1_4_2001.xml");
            Dictionary<string, string> one42001 = new Dictionary<string, string>();
            XmlNodeList nodes = xdoc.DocumentElement.ChildNodes;
            // i holds the node count for the loop bound, and j walks the nodes.
            for (int i = nodes.Count, j = 0; j < i; j++)
            {
                string word = ((XmlElement)nodes[j]).GetAttribute("n");
                if (!one42001.ContainsKey(word))
                {
                    one42001.Add(word,
                        ((XmlElement)nodes[j]).GetAttribute("f"));
                }
            }
            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                // Only rows with freq 0 are touched, so values set earlier or by hand survive.
                if ((double)workDic.Rows[i]["freq"] == 0)
                {
                    string word = (string)workDic.Rows[i]["Word"];
                    if (one42001.ContainsKey(word))
                    {
                        double fre = Convert.ToDouble(one42001[word]);
                        workDic.Rows[i]["freq"] = fre;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as HandleFreqA2001, but the list's raw count is mapped to a 1 to 5 scale
        /// before it is stored.
        /// </summary>
        private void HandleFreqA1923()
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load("C:\\pacificlavadic\\aaaa1_4_1923.xml");
            Dictionary<string, string> one41923 = new Dictionary<string, string>();
            XmlNodeList nodes = xdoc.DocumentElement.ChildNodes;
            for (int i = nodes.Count, j = 0; j < i; j++)
            {
                string word = ((XmlElement)nodes[j]).GetAttribute("n");
                if (!one41923.ContainsKey(word))
                {
                    one41923.Add(word,
                        ((XmlElement)nodes[j]).GetAttribute("f"));
                }
            }
            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                if ((double)workDic.Rows[i]["freq"] == 0)
                {
                    string word = (string)workDic.Rows[i]["Word"];
                    if (one41923.ContainsKey(word))
                    {
                        double fre = Convert.ToDouble(one41923[word]);
                        // Bands: over 1000 gives 5, over 200 gives 4, over 20 gives 3, over 2
                        // gives 2, anything else 1; a count of 150 becomes 3 and a count of 2
                        // becomes 1.
                        if (fre > 1000)
                            fre = 5;
                        else if (fre > 200)
                            fre = 4;
                        else if (fre > 20)
                            fre = 3;
                        else if (fre > 2)
                            fre = 2;
                        else
                            fre = 1;
                        workDic.Rows[i]["freq"] = fre;
                    }
                }
            }
        }

        /// <summary>
        /// Takes only rows whose freq is exactly 1 and re-bands them from a second list with the
        /// same thresholds, so a word found there with count 300 moves from 1 to 4.
        /// </summary>
        private void HandleFreqOne()
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load("C:\\pacificlavadic\\zzzz1_4_1923.xml");
            Dictionary<string, string> one41923 = new Dictionary<string, string>();
            XmlNodeList nodes = xdoc.DocumentElement.ChildNodes;
            for (int i = nodes.Count, j = 0; j < i; j++)
            {
                string word = ((XmlElement)nodes[j]).GetAttribute("n");
                if (!one41923.ContainsKey(word))
                {
                    one41923.Add(word,
                        ((XmlElement)nodes[j]).GetAttribute("f"));
                }
            }
            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                if ((double)workDic.Rows[i]["freq"] == 1)
                {
                    string word = (string)workDic.Rows[i]["Word"];
                    if (one41923.ContainsKey(word))
                    {
                        double fre = Convert.ToDouble(one41923[word]);
                        if (fre > 1000)
                            fre = 5;
                        else if (fre > 200)
                            fre = 4;
                        else if (fre > 20)
                            fre = 3;
                        else if (fre > 2)
                            fre = 2;
                        else
                            fre = 1;
                        workDic.Rows[i]["freq"] = fre;
                    }
                }
            }
        }
        #region dataGridView actions

        /// <summary>
        /// Left empty; rows are loaded into the boxes by CellClick, KeyDown and the link handlers,
        /// which call ShowRow directly.
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the first selected grid row into the edit boxes and labels and makes it the
        /// current row. With no selection the boxes are emptied instead.
        /// </summary>
        private void ShowRow()
        {
            // The flag also stops a nested ShowRow raised by the focus and current-cell changes
            // below.
            if (inUpdate) return;
            inUpdate = true;

            if (dataGridView.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridView.SelectedRows[0];
                t_word.Text = row.Cells["Word"].Value.ToString();
                textBox_pronounce.Text = row.Cells["Pronounce"].Value.ToString();
                // The label shows the pronunciation box text converted by Respelling.GetIpaByPL.
                label_pronounce.Text = Respelling.GetIpaByPL(row.Cells["Pronounce"].Value.ToString());
                t_type.Text = row.Cells["Type"].Value.ToString();
                t_explanation.Text = row.Cells["Explanation"].Value.ToString();
                t_example.Text = row.Cells["Example"].Value.ToString();
                t_sym.Text = row.Cells["Synonym"].Value.ToString();
                t_code.Text = row.Cells["Code"].Value.ToString();
                // RefreshRow finds its row through t_guid, so without inUpdate the boxes set
                // before this line would be written into the previously shown row.
                t_guid.Text = row.Cells["guid"].Value.ToString();
                t_freq.Text = row.Cells["freq"].Value.ToString();
                t_word.Focus();
                // t_example_Leave goes on from CurrentRow, so it is set to the row shown.
                dataGridView.CurrentCell = dataGridView.SelectedRows[0].Cells[0];
                // The index is the row's position in the filtered, sorted grid.
                label_index.Text = Convert.ToString(dataGridView.CurrentRow.Index);
            }
            else
            {
                // With no row selected, the boxes and the index label are cleared.
                t_word.Text = "";
                t_type.Text = "";
                t_explanation.Text = "";
                t_example.Text = "";
                t_sym.Text = "";
                t_code.Text = "";
                t_guid.Text = "";
                t_freq.Text = "";
                label_index.Text = "";
            }

            inUpdate = false;
        }

        /// <summary>
        /// Writes the edit boxes back into the row shown as the user types. That row is found in
        /// workDic by its guid rather than taken from the grid: a sorted grid re-sorts as soon as
        /// a cell of its sort column is written, and its rows then stand for other words.
        /// </summary>
        private void RefreshRow()
        {
            if (inUpdate) return;
            // The guid is looked up in workDic itself, so the row being edited is found whatever
            // its current position in the grid.
            DataRow row = dicHelper.GetRowByGuid(workDic, t_guid.Text);
            if (row != null)
            {
                row["Word"] = t_word.Text.Trim();
                row["Pronounce"] = textBox_pronounce.Text.Trim();
                // Type loses spaces and ';' at its ends, so "n.; " becomes "n."; Code loses spaces
                // and '|' at its ends, so "|T2|G1|" becomes "T2|G1"; Explanation and Example lose
                // line breaks and spaces only at their ends.
                row["Type"] = t_type.Text.Trim(new char[] { ' ', ';' });
                row["Explanation"] = t_explanation.Text.Trim(new char[] { ' ', '\r', '\n' });
                row["Example"] = t_example.Text.Trim(new char[] { ' ', '\r', '\n' });
                row["Synonym"] = t_sym.Text.Trim(new char[] { ' ', ';' });
                row["Code"] = t_code.Text.Trim(new char[] { ' ', '|' });
                // Converted with the same helper as at load.
                row["freq"] = Utilities.getSafeDouble(t_freq.Text.Trim());
            }
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.Rows.Count == 0)
                return;
            // A header click reports RowIndex -1 and is ignored here.
            if (e.RowIndex >=0 && e.RowIndex < dataGridView.Rows.Count)
            {
                dataGridView.Rows[e.RowIndex].Selected = true;
                ShowRow();
            }
        }

        /// <summary>
        /// Up and Down are handled here instead of by the grid: the selection moves one row and
        /// e.Handled stops the grid from moving it again. ShowRow runs after every key, so the
        /// boxes always follow the selection.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView.Rows.Count == 0)
                return;
            try
            {
                // With no current row, the first row is the starting point.
                DataGridViewRow row = dataGridView.CurrentRow;
                if (row == null)
                    row = dataGridView.Rows[0];
                int ind = dataGridView.Rows.IndexOf(row);
                if (e.KeyCode == Keys.Up)
                {
                    if (ind - 1 >= 0)
                    {
                        row = dataGridView.Rows[ind - 1];
                        row.Selected = true;
                    }
                    // Marked handled even at the top or bottom edge, where the selection stays
                    // put.
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (ind + 1 < dataGridView.Rows.Count)
                    {
                        row = dataGridView.Rows[ind + 1];
                        row.Selected = true;
                    }
                    e.Handled = true;
                }
                ShowRow();
            }
            catch(Exception ex) { 
                // On any error the selected row is still shown; the message is kept in a local
                // only.
                ShowRow();
              string s = ex.Message;
            }
        }
        #endregion

        /// <summary>
        /// Each box's TextChanged writes all the boxes back through RefreshRow, so any single
        /// change rewrites the whole row from the boxes.
        /// </summary>
        private void t_word_TextChanged(object sender, EventArgs e)
        {
            RefreshRow();
        }

        private void t_type_TextChanged(object sender, EventArgs e)
        {
            RefreshRow();
        }

        private void t_sym_TextChanged(object sender, EventArgs e)
        {
            RefreshRow();
        }

        private void t_code_TextChanged(object sender, EventArgs e)
        {
            RefreshRow();
        }

        private void t_explanation_TextChanged(object sender, EventArgs e)
        {
            RefreshRow();
        }

        private void t_freq_TextChanged(object sender, EventArgs e)
        {
            RefreshRow();
        }

        private void t_example_TextChanged(object sender, EventArgs e)
        {
            RefreshRow();
        }

        private void textBox_pronounce_TextChanged(object sender, EventArgs e)
        {
            // The IPA label follows every keystroke in the pronunciation box.
            label_pronounce.Text = Respelling.GetIpaByPL(textBox_pronounce.Text.Trim());
            RefreshRow();
        }

        /// <summary>
        /// Leaving the example box selects the next grid row, so tabbing out of the example brings
        /// up the next word for entry. On the last row the same row is shown again. It starts from
        /// CurrentRow, which ShowRow keeps on the shown row.
        /// </summary>
        private void t_example_Leave(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridView.CurrentRow;
            if (row == null)
                row = dataGridView.Rows[0];
            int ind = dataGridView.Rows.IndexOf(row);
            if (ind + 1 < dataGridView.Rows.Count)
            {
                row = dataGridView.Rows[ind + 1];
                row.Selected = true;
            }
            ShowRow();
        }

        private void t_sym_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter in an empty synonym box acts; otherwise the box is left as typed.
            if (t_sym.Text.Trim().Equals("") && e.KeyCode == Keys.Return)
            {
                // Splits the explanation on ';' and keeps the trimmed parts without an inner
                // space: "big; large; of great size" gives "big; large".
                string[] expl = t_explanation.Text.Split(new char[] { ';' });
                string sym = "";
                for (int i = 0; i < expl.Length; i++)
                {
                    string s = expl[i].Trim();
                    // A trimmed part has no leading space, so a result of 0 or less means no space
                    // at all; an empty part, as after a final ';', is also added and is later
                    // trimmed away.
                    if (s.IndexOf(' ') <= 0) 
                        sym += s + "; ";
                }
                // Strips the trailing "; " and any empty entries left at the end, so "big; large;
                // ; " becomes "big; large".
                t_sym.Text = sym.Trim(new char[]{';',' '});
            }
        }

#region publish files
        /// <summary>
        /// Publishes the visible rows of the chosen course as a content XML with header attributes,
        /// stores a base64 copy of it under bizdata, and saves channels.xml with the new version.
        /// The blank course is refused; Refresh should run first so the grid holds just that
        /// course's words.
        /// </summary>
        private void l_makeShortDic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (comboBox_course.SelectedIndex < 1)
            {
                MessageBox.Show("Please select course!");
                return;
            }

            // The course's english_caption, written as content_name.
            string courseName = ((CourseItem)(comboBox_course.Items[comboBox_course.SelectedIndex])).ToString();
            // The version in the box is written into the course element and reaches channels.xml
            // when it is saved at the end.
            string version = textBox_version.Text.Trim();
            ((CourseItem)(comboBox_course.Items[comboBox_course.SelectedIndex])).SetVersion(version);

            string author = ((CourseItem)(comboBox_course.Items[comboBox_course.SelectedIndex])).GetAuthor();
            // Gives the dash pattern "-|-|-", "-|-|-|-" or "-|-|-|-|-" from the course's level
            // count.
            string courseLevel = ((CourseItem)(comboBox_course.Items[comboBox_course.SelectedIndex])).GetLevel(false);
            // The full course name, such as "exbt", used as content_code and as the publish folder
            // name.
            string xmlName = ((CourseItem)(comboBox_course.Items[comboBox_course.SelectedIndex])).GetFlag(true);
            string publishFileName = ((CourseItem)(comboBox_course.Items[comboBox_course.SelectedIndex])).GetPublishXml64NoExtension();
            publishFileName.Replace(xmlName + "64", xmlName);

            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<items />");
            xdoc.DocumentElement.SetAttribute("content_name", courseName);
            xdoc.DocumentElement.SetAttribute("content_version", version);
            xdoc.DocumentElement.SetAttribute("content_author", author);
            xdoc.DocumentElement.SetAttribute("content_levels", courseLevel);
            xdoc.DocumentElement.SetAttribute("content_code", xmlName);
            // Local time as a 14-digit yyyyMMddHHmmss string.
            xdoc.DocumentElement.SetAttribute("content_date", DateTime.Now.ToString("yyyyMMddHHmmss"));
            xdoc.DocumentElement.SetAttribute("content_number_per_test", "12");


            // Counts words per level for content_numbers; the keys are the course part plus 1 to
            // 5, such as "T1" to "T5" for "exbt".
            Dictionary<string, int> wordLevels = new Dictionary<string,int>();
            // Substring(3) keeps everything after the first three characters, so a longer course
            // name gives a longer key.
            string xx = xmlName.Substring(3).ToUpper();
            wordLevels.Add(xx + "1", 0);
            wordLevels.Add(xx + "2", 0);
            wordLevels.Add(xx + "3", 0);
            wordLevels.Add(xx + "4", 0);
            wordLevels.Add(xx + "5", 0);

            // Only grid rows are exported, and freq and visible are not written.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Visible)
                {
                    XmlNode nItem = xdoc.CreateElement("item");
                    ((XmlElement)nItem).SetAttribute("Word", dataGridView.Rows[i].Cells["Word"].Value.ToString());
                    ((XmlElement)nItem).SetAttribute("Pronounce", dataGridView.Rows[i].Cells["Pronounce"].Value.ToString());
                    ((XmlElement)nItem).SetAttribute("Type", dataGridView.Rows[i].Cells["Type"].Value.ToString());
                    ((XmlElement)nItem).SetAttribute("Explanation", dataGridView.Rows[i].Cells["Explanation"].Value.ToString());
                    ((XmlElement)nItem).SetAttribute("Example", dataGridView.Rows[i].Cells["Example"].Value.ToString());
                    ((XmlElement)nItem).SetAttribute("Synonym", dataGridView.Rows[i].Cells["Synonym"].Value.ToString());
                    ((XmlElement)nItem).SetAttribute("Code", dataGridView.Rows[i].Cells["Code"].Value.ToString());
                    ((XmlElement)nItem).SetAttribute("guid", dataGridView.Rows[i].Cells["guid"].Value.ToString());


                    xdoc.DocumentElement.AppendChild(nItem);

                    string code = dataGridView.Rows[i].Cells["Code"].Value.ToString();
                    // Each row is counted once, at the lowest level its code contains: a code
                    // "T1|T3" counts under T1 only.
                    if (code.Contains(xx + "1"))
                    {
                        wordLevels[xx + "1"] = wordLevels[xx + "1"] + 1;
                    }
                    else if (code.Contains(xx + "2"))
                    {
                        wordLevels[xx + "2"] = wordLevels[xx + "2"] + 1;
                    }
                    else if (code.Contains(xx + "3"))
                    {
                        wordLevels[xx + "3"] = wordLevels[xx + "3"] + 1;
                    }
                    else if (code.Contains(xx + "4"))
                    {
                        wordLevels[xx + "4"] = wordLevels[xx + "4"] + 1;
                    }
                    else if (code.Contains(xx + "5"))
                    {
                        wordLevels[xx + "5"] = wordLevels[xx + "5"] + 1;
                    }
                }
            }
            // The level 1 count is always written and levels 2 to 5 only when nonzero, so counts
            // 120, 0, 80, 0, 0 give "120|80".
            string content = Convert.ToString(wordLevels[xx + "1"]);
            for (int i = 2; i <= 5;i++)
            {
                if (wordLevels[xx + Convert.ToString(i)] > 0)
                    content += "|" + Convert.ToString(wordLevels[xx + Convert.ToString(i)]);
            }
            xdoc.DocumentElement.SetAttribute("content_numbers", content);


            // SaveXML is given the in folder and the base name dictionary2; the next line reads
            // dictionary2.ann from that folder.
            Utilities.SaveXML(xdoc, Utilities.defaultBackEndMGN + "\\pub\\" + xmlName + "\\in", "dictionary2");
            System.IO.Stream fs = System.IO.File.OpenRead(Utilities.defaultBackEndMGN + "\\pub\\" + xmlName + "\\in\\dictionary2.ann");
            // The array is sized to the file length and filled by copying 4098-byte chunks until
            // Read returns 0.
            byte[] bytes = new byte[fs.Length];
            int index = 0;
            byte[] btemp = new byte[4098];
            int len = 0;
            len = fs.Read(btemp, 0, 4098);
            while (len > 0)
            {
                for (int i = 0; i < len; i++)
                {
                    bytes[index++] = btemp[i];
                }
                len = fs.Read(btemp, 0, 4098);
            }
            fs.Close();
            // The whole file goes base64-encoded into the value attribute of a bare items element.
            string filebyte = Convert.ToBase64String(bytes);
            XmlDocument xdoc2 = new XmlDocument();
            xdoc2.LoadXml("<items />");
            xdoc2.DocumentElement.SetAttribute("value", filebyte);
            // The bizdata file is named from the course's parameter16 value.
            xdoc2.Save(Utilities.defaultBackEndWEB + "\\bizdata\\" + publishFileName+ ".xml");

            // Saves the whole course list, so the version set above persists for the next Refresh.
            xCourses.Save(Utilities.defaultBackEndWEB + "\\puredata\\channels.xml");
        }

        /// <summary>
        /// Asks first, because SetLevel rewrites the code of every visible row.
        /// </summary>
        private void linkLabel_toeflLevel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Re-level content?", "Re-level", MessageBoxButtons.YesNo))
            {
                SetLevel();
            }
        }

        /// <summary>
        /// Strips and then reassigns the level digits of the chosen course's letter on every
        /// visible row, 1220 rows per level in grid order. The grid writes go through to workDic
        /// and reach disk on Save.
        /// </summary>
        private void SetLevel()
        {
            if (comboBox_course.SelectedIndex < 1)
            {
                MessageBox.Show("Please select course!");
                return;
            }

            string xmlName = ((CourseItem)(comboBox_course.Items[comboBox_course.SelectedIndex])).GetFlag(true);
                // The course part after the first three characters, uppercased, such as "T".
                string code = xmlName.Substring(3).ToUpper();
                int levelToNumber = 4;
                if (code.Equals("S") || code.Equals("I")) levelToNumber = 3;
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (dataGridView.Rows[i].Visible)
                    {
                        // First pass strips digits 1 to 4 after the course letter, so "G1|T2"
                        // becomes "G1|T".
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code + "1", code);
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code + "2", code);
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code + "3", code);
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code + "4", code);
                        // Runs of the bare letter are collapsed, longest first: with "T|T" handled
                        // first, "T|T|T" would become "T|T" instead of "T". The last step then
                        // folds "||" into "|".
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code + "|" + code + "|" + code + "|" + code, code);
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code + "|" + code + "|" + code, code);
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code + "|" + code, code);
                        dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace("||", "|");
                    }
                }
                int j = 0;
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (dataGridView.Rows[i].Visible)
                    {
                        // Replace touches every occurrence of the course part in the code string,
                        // so "T|G" becomes "T1|G".
                        if (j < 1220)
                            dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code, code + "1");
                        else if (j < 2440)
                            dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code, code + "2");
                        else if (j < 3660)
                            dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code, code + "3");
                        else
                        {
                            // Past 3659 rows the level depends on the course's cap set above.
                            if(levelToNumber == 4)
                                dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code, code + "4");
                            else
                                dataGridView.Rows[i].Cells["Code"].Value = dataGridView.Rows[i].Cells["Code"].Value.ToString().Replace(code, code + "3");
                        }

                        j++;
                    }
                }
        }
#endregion

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }



        #region publish localized files
        /// <summary>
        /// List item wrapping one languages.xml child; ToString gives its caption, which the list
        /// shows and which leHelper turns into a language code. A null element gives an empty
        /// caption and no course attributes.
        /// </summary>
        private class LanguageItem
        {
            private XmlElement language;
            public LanguageItem(XmlElement _language)
            {
                language = _language;
            }
            public XmlElement GetVaule()
            {
                return language;
            }
            /// <summary>
            /// Stores a value in an attribute named after the course; ignored for a null element.
            /// </summary>
            public void SetVauleByCourse(string course, string val)
            {
                if (language == null)
                    return;
                language.SetAttribute(course, val);
            }
            public bool CheckCourse(string course)
            {
                if (language == null)
                    return false;
                return language.HasAttribute(course);
            }
            public override string ToString()
            {
                if (language == null)
                    return "";
                return language.GetAttribute("caption");
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Combo item wrapping one channels.xml child, read and written in place inside xCourses.
        /// For the blank entry the element is null: every getter returns "" and SetVersion does
        /// nothing.
        /// </summary>
        private class CourseItem
        {
            private XmlElement course;
            public CourseItem(XmlElement _course)
            {
                course = _course;
            }
            public XmlElement GetVaule()
            {
                return course;
            }
            /// <summary>
            /// full returns the whole name; otherwise the fourth character uppercased, so "exbs"
            /// gives "S".
            /// </summary>
            public string GetFlag(bool full)
            {
                if (course == null)
                    return "";
                if (full)
                    return course.GetAttribute("name");
                return course.GetAttribute("name").Substring(3, 1).ToUpper();
            }
            public string GetPublishXml64NoExtension()
            {
                if (course == null)
                    return "";
                return course.GetAttribute("parameter16");
            }
            public string GetAuthor()
            {
                if (course == null)
                    return "";
                return course.GetAttribute("parameter10");
            }
            /// <summary>
            /// With number true the raw parameter7 text is returned; otherwise "4" maps to four
            /// dashes, "5" to five, and any other value to three.
            /// </summary>
            public string GetLevel(bool number)
            {
                if (course == null)
                    return "";
                string l = course.GetAttribute("parameter7");
                if (number) return l;
                if (l.Equals("4"))
                    return "-|-|-|-";
                else if (l.Equals("5"))
                    return "-|-|-|-|-";
                else
                    return "-|-|-";
               }

            public string GetVersion()
            {
                if (course == null)
                    return "";
                return course.GetAttribute("parameter15");
            }

            public void SetVersion(string val)
            {
                if (course == null)
                    return;
                course.SetAttribute("parameter15", val);
            }
            /// <summary>
            /// The english_caption attribute, shown in the combo and written as content_name.
            /// </summary>
            public override string ToString()
            {
                if (course == null)
                    return "";
                return course.GetAttribute("english_caption");
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Quotes a value for an XPath equality test. Without a double quote it is wrapped in
        /// double quotes, else without an apostrophe in single quotes; with both, the double quotes
        /// are split out into concat, so a"b'c becomes concat("a", '"', "b'c").
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            if (!value.Contains("'"))
                return "'" + value + "'";
            return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
        }

        /// <summary>
        /// On Enter, looks up the typed word among the w elements of phonetic.xml whose d attribute
        /// equals it and puts the first match's t attribute into the pronunciation box, whose
        /// TextChanged then updates the IPA label and the row. No match leaves the box unchanged.
        /// The file is read on every Enter.
        /// </summary>
        private void textBox_refer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                XmlDocument d = new XmlDocument();
                d.Load(Utilities.defaultBackEndDAT + "\\materials\\phonetic.xml");
                XmlNodeList list = d.DocumentElement.SelectNodes("//w[@d=" + ToXPathLiteral(textBox_refer.Text.Trim()) + "]");
                if (list.Count > 0)
                {
                    textBox_pronounce.Text = ((XmlElement)list[0]).GetAttribute("t");
                }
            }        
        }

        /// <summary>
        /// Chinese lookups pass "zhchs" as the source, and any error is shown in a message box.
        /// </summary>
        private void l_lookupChinese_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                MakeDefaultLocalizedFile("zhchs");
            }
            catch (Exception ss)
            {
                MessageBox.Show(ss.Message);
            }
        }

        /// <summary>
        /// English lookups pass "en"; no bridge table is built for them.
        /// </summary>
        private void l_lookupEnglish_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MakeDefaultLocalizedFile("en");
        }
        /// <summary>
        /// Returns the bridge explanation for a guid, or null when there is no bridge table or the
        /// guid is not in it; an empty string can also come back.
        /// </summary>
        private string GetSourceByBridge(string guid, DataTable bridgeTable)
        {
            if (bridgeTable == null)
                return null;
            DataRow row = dicHelper.GetRowByGuid(bridgeTable, guid);
            if (row != null)
                return row["Explanation2"].ToString();
            return null;
        }
        /// <summary>
        /// For each selected target language, sends untranslated visible words of the course to the
        /// Translator dialog in batches and saves the results in that language's led_ file.
        /// Existing translations are kept; only missing ones are sent.
        /// </summary>
        private void MakeDefaultLocalizedFile(string sourceLan)
        {
            #region
            if (comboBox_course.SelectedIndex < 1)
            {
                MessageBox.Show("Please select course!");
                return;
            }
            // Refresh is applied first, so the visible rows are exactly the chosen course and
            // level.
            l_refresh_LinkClicked(null, null);
            
            ListBox lbSelectLanguages;
            // Only the selected items of the list matching the source language are processed.
            if (sourceLan.Equals("zhchs"))
                lbSelectLanguages = listBox_chinese;
            else
                lbSelectLanguages = listBox_english;

            DataTable bridgeTable=null;
            // For a non-English source, the led_ file of that source is loaded as a bridge, and
            // its explanation is sent to the translator in place of the English word.
            if (!sourceLan.Equals("en"))
            {
                    XmlDocument xdoc = new XmlDocument();
                    Utilities.ReadFromXML(xdoc, Utilities.defaultBackEndMGN + "\\dic\\languages", "led_" + sourceLan, "<words />");
                    bridgeTable = new DataTable();
                    bridgeTable.Columns.Add("guid", Type.GetType("System.String"));
                    bridgeTable.Columns.Add("Explanation2", Type.GetType("System.String"));
                    XmlNodeList xwords = xdoc.DocumentElement.ChildNodes;
                    for (int i = 0; i < xwords.Count; i++)
                    {
                        XmlElement xeWord = (XmlElement)xwords[i];
                        DataRow newRow = bridgeTable.NewRow();
                        // An entry without a guid gets a random one and so never matches a
                        // dictionary row.
                        newRow["guid"] = Utilities.GetElementAttribute(xeWord, "guid", Guid.NewGuid().ToString("b"));
                        newRow["Explanation2"] = Utilities.GetElementAttribute(xeWord, "Explanation2", "").Trim();
                        bridgeTable.Rows.Add(newRow);
                    }
            }
            // get languages which we will lookup explanation for.
            for (int i = 0; i < lbSelectLanguages.SelectedItems.Count; i++)
            {
                // Counts the rows sent for this language, for the log line.
                int updatedNumber = 0;
                using (DataTable leTable = new DataTable())
                {
                    // Each target language has its own led_ file, named by the code leHelper gives
                    // for its caption.
                    string existingFile = Utilities.defaultBackEndMGN + "\\dic\\languages\\led_" + leHelper.GetCodeByCultureName(((LanguageItem)lbSelectLanguages.SelectedItems[i]).ToString()) + ".ann";
                    leTable.Columns.Add("guid", Type.GetType("System.String"));
                    leTable.Columns.Add("Explanation2", Type.GetType("System.String"));
                    // fetch existing data from existing translation file if exists
                    if (System.IO.File.Exists(existingFile))
                    {
                        XmlDocument xdoc = new XmlDocument();
                        Utilities.ReadFromXML(xdoc, System.IO.Path.GetDirectoryName(existingFile), System.IO.Path.GetFileNameWithoutExtension(existingFile), "<words />");
                        XmlNodeList xwords = xdoc.DocumentElement.ChildNodes;
                        for (int j = 0; j < xwords.Count; j++)
                        {
                            XmlElement xeWord = (XmlElement)xwords[j];
                            DataRow newRow = leTable.NewRow();
                            newRow["guid"] = Utilities.GetElementAttribute(xeWord, "guid", Guid.NewGuid().ToString("b"));
                            newRow["Explanation2"] = Utilities.GetElementAttribute(xeWord, "Explanation2", "").Trim();
                            leTable.Rows.Add(newRow);
                        }
                    }

                    //next loop for translation until all data have been done.
                    bool needLoop = true;
                    int loops = 0;
                    // Each pass collects the next batch of untranslated visible rows; needLoop is
                    // set only when a batch reaches its limit, so a pass with a partial batch is
                    // the last. The loop counter ends the work after at most 32 passes, and each
                    // pass pauses one second.
                    while (needLoop)
                    {
                        needLoop = false;
                        using (DataTable needWords = new DataTable())
                        {
                            needWords.Columns.Add("guid", Type.GetType("System.String"));
                            needWords.Columns.Add("Word", Type.GetType("System.String"));
                            needWords.Columns.Add("Explanation2", Type.GetType("System.String"));
                            // fetch words which were not done from working table(all words in selected course, which were not removed by code selection)
                            for (int j = 0; j < dataGridView.Rows.Count; j++)
                            {
                                if (dataGridView.Rows[j].Visible)
                                {
                                    string word = dataGridView.Rows[j].Cells["Word"].Value.ToString();
                                    string guid = dataGridView.Rows[j].Cells["guid"].Value.ToString();
                                    // check if translation done, if not fetch them into a word table
                                    DataRow doneRow = dicHelper.GetRowByGuid(leTable, guid);
                                    // A row needs translation when it has no entry, an empty
                                    // entry, or an entry identical to the word itself.
                                    if (doneRow == null || string.IsNullOrEmpty(doneRow["Explanation2"].ToString()) || doneRow["Explanation2"].ToString().Equals(word))
                                    {
                                        DataRow newRow = needWords.NewRow();
                                        newRow["guid"] = guid;
                                        //try to search existing words from selected translation which only change explanation
                                        //if not found we will use it refer by en.
                                        string source = GetSourceByBridge(guid, bridgeTable);
                                        // The bridge text is sent when there is one, otherwise the
                                        // word.
                                        newRow["Word"] = source == null ? word : source;
                                        newRow["Explanation2"] = "";
                                        needWords.Rows.Add(newRow);
                                        // stop after a batch (50 words from English, 10 otherwise) so the translator is not called too often
                                        if (needWords.Rows.Count > (sourceLan.Equals("en") ? 50 : 10))
                                        {
                                            needLoop = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // translate the collected batch
                            if (needWords.Rows.Count > 0)
                            {
                                // With the batch limits, a full batch holds 51 rows for an English
                                // source and 11 otherwise.
                                updatedNumber += needWords.Rows.Count;
                                // The dialog is shown modally with the batch, the target code and
                                // the source language; afterwards the translations are read back
                                // from needWords' Explanation2 column.
                                using (Translator api = new Translator(needWords, leHelper.GetCodeByCultureName(((LanguageItem)lbSelectLanguages.SelectedItems[i]).ToString()), sourceLan))
                                {
                                    try
                                    {
                                        api.ShowDialog();
                                        for (int j = 0; j < needWords.Rows.Count; j++)
                                        {
                                            DataRow row = needWords.Rows[j];
                                            // The "%%%%%%" prefix makes each returned entry
                                            // non-empty and unequal to the word, so rows just sent
                                            // are not collected again on the next pass, even when
                                            // the result came back empty; SaveExistingWords strips
                                            // it.
                                            string explanation = "%%%%%%" + row["Explanation2"].ToString().Trim();
                                            DataRow foundRow = dicHelper.GetRowByGuid(leTable, row["guid"].ToString());
                                            if (foundRow == null)
                                            {
                                                DataRow newRow = leTable.NewRow();
                                                newRow["guid"] = row["guid"].ToString();
                                                newRow["Explanation2"] = explanation;
                                                leTable.Rows.Add(newRow);
                                            }
                                            else
                                            {
                                                foundRow["Explanation2"] = explanation;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // A failing dialog is handled the same way, so the batch
                                        // still counts as done and the loop moves on.
                                        for (int j = 0; j < needWords.Rows.Count; j++)
                                        {
                                            DataRow row = needWords.Rows[j];
                                            string explanation = "%%%%%%" + row["Explanation2"].ToString().Trim();
                                            DataRow foundRow = dicHelper.GetRowByGuid(leTable, row["guid"].ToString());
                                            if (foundRow == null)
                                            {
                                                DataRow newRow = leTable.NewRow();
                                                newRow["guid"] = row["guid"].ToString();
                                                newRow["Explanation2"] = explanation;
                                                leTable.Rows.Add(newRow);
                                            }
                                            else
                                            {
                                                foundRow["Explanation2"] = explanation;
                                            }
                                        }
                                    }                                    
                                }
                            }
                            // we had better to put a loop limit
                            if (loops++ > 30)
                                break;
                            //wait for 1 s in each loop 
                            System.Threading.Thread.Sleep(1000);

                        }
                    }
                    // Saved once after all passes, with every entry of leTable, including those
                    // for words of other courses.
                    SaveExistingWords(leTable, ((LanguageItem)lbSelectLanguages.SelectedItems[i]).ToString(), existingFile);
                    // Appends a line such as "Lookup 51 for " plus the language caption.
                    textBox_log.Text += "Lookup " + Convert.ToString(updatedNumber) + " for " + ((LanguageItem)lbSelectLanguages.SelectedItems[i]).ToString() + "\r\n";
                }
            }
            #endregion
        }

        /// <summary>
        /// Writes a words root with language and code attributes and one word element per row, guid
        /// plus Explanation2 with the lookup marker removed, through SaveXML using the directory
        /// and base name of fileName.
        /// </summary>
        private void SaveExistingWords(DataTable existingWords, string language, string fileName)
        {
            #region
            XmlDocument xdoc;
            xdoc = new XmlDocument();
            xdoc.LoadXml("<words />");
            xdoc.DocumentElement.SetAttribute("local_language", language);
            xdoc.DocumentElement.SetAttribute("need_code", "");
            xdoc.DocumentElement.SetAttribute("vendor_code", "PLECODE");
            for (int i = 0; i < existingWords.Rows.Count; i++)
            {
                DataRow row = existingWords.Rows[i];
                XmlElement newWordElement = xdoc.CreateElement("word");
                newWordElement.SetAttribute("guid", row["guid"].ToString());
                newWordElement.SetAttribute("Explanation2", row["Explanation2"].ToString().Replace("%%%%%%", ""));
                xdoc.DocumentElement.AppendChild(newWordElement);
            }

            Utilities.SaveXML(xdoc, System.IO.Path.GetDirectoryName(fileName), System.IO.Path.GetFileNameWithoutExtension(fileName));
            #endregion
        }

        /// <summary>
        /// Publishes every language listed in both boxes, selected or not; languages without a led_
        /// file are skipped inside PublishLanguageFiles.
        /// </summary>
        private void l_publishLanguageFiles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (comboBox_course.SelectedIndex < 1)
            {
                MessageBox.Show("Please select course!");
                return;
            }
            l_refresh_LinkClicked(null, null);
            for (int i = 0; i < listBox_english.Items.Count; i++)
            {
                PublishLanguageFiles(((CourseItem)comboBox_course.Items[comboBox_course.SelectedIndex]).GetFlag(true), ((LanguageItem)listBox_english.Items[i]).ToString());    
            }
            for (int i = 0; i < listBox_chinese.Items.Count; i++)
            {
                PublishLanguageFiles(((CourseItem)comboBox_course.Items[comboBox_course.SelectedIndex]).GetFlag(true), ((LanguageItem)listBox_chinese.Items[i]).ToString());
            }
        }

        /// <summary>
        /// Cuts a language's translation file down to the visible rows of the course, writes it as
        /// an .ann file in the course's bizdata folder, wraps it base64 into an .xml beside it and
        /// deletes the .ann.
        /// </summary>
        private void PublishLanguageFiles(string course, string lan)
        {
            #region
            using (DataTable existingTable = new DataTable())
            {

                string existingFile = Utilities.defaultBackEndMGN + "\\dic\\languages\\led_" + leHelper.GetCodeByCultureName(lan) + ".ann";
                // With no translation file nothing is written and no log line is added.
                if (!System.IO.File.Exists(existingFile))
                {
                    return;
                }

                existingTable.Columns.Add("guid", Type.GetType("System.String"));
                existingTable.Columns.Add("Explanation2", Type.GetType("System.String"));
                // fetch existing data from existing translation file if exists
                XmlDocument xdoc = new XmlDocument();
                Utilities.ReadFromXML(xdoc, System.IO.Path.GetDirectoryName(existingFile), System.IO.Path.GetFileNameWithoutExtension(existingFile), "<words />");
                XmlNodeList xwords = xdoc.DocumentElement.ChildNodes;
                for (int j = 0; j < xwords.Count; j++)
                {
                    XmlElement xeWord = (XmlElement)xwords[j];
                    DataRow newRow = existingTable.NewRow();
                    newRow["guid"] = Utilities.GetElementAttribute(xeWord, "guid", Guid.NewGuid().ToString("b"));
                    newRow["Explanation2"] = Utilities.GetElementAttribute(xeWord, "Explanation2", "").Trim();
                    existingTable.Rows.Add(newRow);
                }
                using (DataTable existingWords = new DataTable())
                {
                    existingWords.Columns.Add("guid", Type.GetType("System.String"));
                    existingWords.Columns.Add("Explanation2", Type.GetType("System.String"));
                    // Keeps only guids that are visible in the grid and have an entry, in grid
                    // order.
                    for (int j = 0; j < dataGridView.Rows.Count; j++)
                    {
                        if (dataGridView.Rows[j].Visible)
                        {
                            string guid = dataGridView.Rows[j].Cells["guid"].Value.ToString();
                            DataRow drow = dicHelper.GetRowByGuid(existingTable, guid);
                            if (drow != null)
                            {
                                DataRow newRow = existingWords.NewRow();
                                newRow["guid"] = guid;
                                newRow["Explanation2"] = drow["Explanation2"].ToString();
                                existingWords.Rows.Add(newRow);
                            }
                        }
                    }

                    // The .ann exists only until the .xml copy is made below.
                    string fileName = Utilities.defaultBackEndWEB + "\\bizdata\\" + course + "\\" + leHelper.GetCodeByCultureName(lan) + ".ann";
                    SaveExistingWords(existingWords, lan, fileName);

                    // Read back in 4098-byte chunks into an array sized to the file and encoded as
                    // base64.
                    using (System.IO.Stream fs = System.IO.File.OpenRead(fileName))
                    {
                        byte[] bytes = new byte[fs.Length];
                        int index = 0;
                        byte[] btemp = new byte[4098];
                        int len = 0;
                        len = fs.Read(btemp, 0, 4098);
                        while (len > 0)
                        {
                            for (int i = 0; i < len; i++)
                            {
                                bytes[index++] = btemp[i];
                            }
                            len = fs.Read(btemp, 0, 4098);
                        }
                        string filebyte = Convert.ToBase64String(bytes);
                        XmlDocument xdoc2 = new XmlDocument();
                        xdoc2.LoadXml("<items />");
                        xdoc2.DocumentElement.SetAttribute("value", filebyte);
                        xdoc2.Save(Utilities.defaultBackEndWEB + "\\bizdata\\" + course + "\\" + leHelper.GetCodeByCultureName(lan) + ".xml");
                    }
                    try
                    {
                        // A failed delete is ignored; the .xml copy is already written.
                        System.IO.File.Delete(fileName);
                    }
                    catch
                    {
                    }
                }
                textBox_log.Text += "Publish " + lan + "\r\n";
            }
            #endregion
        }

        /// <summary>
        /// Decodes the base64 value attribute of a chosen XML file into the bytes of a chosen .ann
        /// file. Any failure, such as unreadable XML or bad base64, is swallowed.
        /// </summary>
        private void linkLabel_64XmlAnn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = "xml";
            openFileDialog.Title = "Load 64Xml File";
            openFileDialog.Filter = "xml files (*.xml)|*.xml";
            DialogResult rs = openFileDialog.ShowDialog();
            if (rs != System.Windows.Forms.DialogResult.OK)
                return;
            saveFileDialog.AddExtension = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "Ann";
            saveFileDialog.Title = "Save Ann File";
            saveFileDialog.Filter = "Ann files (*.ann)|*.ann";
            rs = saveFileDialog.ShowDialog();
            if (rs == System.Windows.Forms.DialogResult.OK)
            {
                XmlDocument xdoc = new XmlDocument();
                try
                {
                    xdoc.Load(openFileDialog.FileName);
                    byte[] bytes = Convert.FromBase64String(xdoc.DocumentElement.GetAttribute("value"));
                    // The target is deleted first because FileMode.CreateNew throws when the file
                    // already exists.
                    if (System.IO.File.Exists(saveFileDialog.FileName))
                    {
                        System.IO.File.Delete(saveFileDialog.FileName);
                    }
                    using (System.IO.FileStream fs = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.CreateNew))
                    {
                        fs.Write(bytes, 0, bytes.Length);
                        fs.Close();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Reverse of the above: reads a chosen .ann file whole and writes it base64-encoded into
        /// the value attribute of a new XML file.
        /// </summary>
        private void linkLabel_Ann64Xml_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = "ann";
            openFileDialog.Title = "Load Ann File";
            openFileDialog.Filter = "Ann files (*.ann)|*.ann";
            DialogResult rs = openFileDialog.ShowDialog();
            if (rs != System.Windows.Forms.DialogResult.OK)
                return;
            saveFileDialog.AddExtension = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "xml";
            saveFileDialog.Title = "Save 64Xml File";
            saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            rs = saveFileDialog.ShowDialog();
            if (rs == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.Stream fs = System.IO.File.OpenRead(openFileDialog.FileName);
                byte[] bytes = new byte[fs.Length];
                int index = 0;
                byte[] btemp = new byte[4098];
                int len = 0;
                len = fs.Read(btemp, 0, 4098);
                while (len > 0)
                {
                    for (int i = 0; i < len; i++)
                    {
                        bytes[index++] = btemp[i];
                    }
                    len = fs.Read(btemp, 0, 4098);
                }
                string filebyte = Convert.ToBase64String(bytes);
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml("<items />");
                xdoc.DocumentElement.SetAttribute("value", filebyte);
                xdoc.Save(saveFileDialog.FileName);
            }
        }
        #endregion

        /// <summary>
        /// From the selected row down, compares each visible row's Word with the one before it and
        /// selects the first row equal to its predecessor. Only adjacent duplicates are found, so
        /// the grid should be sorted by Word. Because the scan starts at the selected row, clicking
        /// again from a found row moves on to the next pair; with no match nothing changes.
        /// </summary>
        private void linkLabel_nextdup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string lastWord = "";
            int i = 0;
            if (dataGridView.SelectedRows.Count > 0)
            {
                i = dataGridView.SelectedRows[0].Index;
            }
            for (; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Visible)
                {
                    DataGridViewRow row = dataGridView.Rows[i];
                    string curWord = row.Cells["Word"].Value.ToString();
                    if (lastWord.Equals(curWord))
                    {
                        // When the match is off screen the grid scrolls so the first row of the
                        // pair is at the top.
                        if (!row.Displayed)
                             dataGridView.FirstDisplayedScrollingRowIndex = i - 1;
                        row.Selected = true;
                        ShowRow();
                        return;
                    }
                    lastWord = curWord;

                }
            }

        }

        /// <summary>
        /// Fills the empty Pronounce of each visible row from the first matching w element in
        /// phonetic.xml; rows that already have a pronunciation are left alone.
        /// </summary>
        private void linkLabel_loadphonetic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XmlDocument d = new XmlDocument();
            d.Load(Utilities.defaultBackEndDAT + "\\materials\\phonetic.xml");
            
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Visible)
                {
                    DataGridViewRow row = dataGridView.Rows[i];
                    string p = row.Cells["Pronounce"].Value.ToString();
                    if (string.IsNullOrEmpty(p))
                    {
                        // The word is quoted with ToXPathLiteral, so apostrophes and quotes in it
                        // are matched literally.
                        XmlNodeList list = d.DocumentElement.SelectNodes("//w[@d=" + ToXPathLiteral(row.Cells["Word"].Value.ToString()) + "]");
                        if (list.Count > 0)
                        {
                            row.Cells["Pronounce"].Value = ((XmlElement)list[0]).GetAttribute("t");
                        }
                        else
                        {
                            // With no match the cell is set to an empty string.
                            row.Cells["Pronounce"].Value = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects rows whose code holds G2 or G3 and also S2 or S3, the first row per word, and
        /// writes one word element per line, sorted by word, to a text file.
        /// </summary>
        private void l_tempAction_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SortedDictionary<string, DataGridViewRow> rows = new SortedDictionary<string, DataGridViewRow>();
            for(int i = 0;i < dataGridView.Rows.Count ;i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                // Both conditions must hold: "G2|S3" qualifies, "G2|T1" does not.
                if(row.Cells["Code"].Value.ToString().Contains("G2")||row.Cells["Code"].Value.ToString().Contains("G3"))
                    if(row.Cells["Code"].Value.ToString().Contains("S2")||row.Cells["Code"].Value.ToString().Contains("S3"))
                    {
                        string w = row.Cells["Word"].Value.ToString();
                        if(!rows.ContainsKey(w))
                            rows.Add(w,row);
                    }
            }
            StringBuilder sb = new StringBuilder();
            foreach(string w in rows.Keys)
            {
                string code = rows[w].Cells["Code"].Value.ToString();
                string id = rows[w].Cells["guid"].Value.ToString();
                if (code.Contains("S"))
                    code = "s";
                else if (code.Contains("G"))
                    code = "g";
                else
                    code = "t";

                // The id is a one-letter prefix followed by the row's braced guid.
                sb.Append("<word w='" + w + "' e='' id='" + code+id + "' />\r\n");
            }
            System.IO.StreamWriter sw = new System.IO.StreamWriter("c:\\temp\\zzz1.txt");
            sw.Write(sb.ToString());
            sw.Close();
        }

        /// <summary>
        /// Returns the text before the first '|' when that bar is past position 0, so "He ran.|x"
        /// gives "He ran."; with no bar, or one at the start, the text is returned unchanged.
        /// </summary>
        private string GetPureExample(string s)
        {
            int ind = s.IndexOf("|");
            if (ind > 0)
            {
                s = s.Substring(0, ind);
            }
            return s;
        }

        private void ExportToTXT()
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter("c:\\dic.txt");
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Visible)
                {
                    if (!dataGridView.Rows[i].Cells["Code"].Value.ToString().Contains("S") &&
                        !dataGridView.Rows[i].Cells["Code"].Value.ToString().Contains("I") &&
                        !dataGridView.Rows[i].Cells["Code"].Value.ToString().Contains("T"))
                    {
                        DataGridViewRow row = dataGridView.Rows[i];
                        sw.WriteLine("GUID:" + row.Cells["guid"].Value);
                        sw.WriteLine(row.Cells["Code"].Value);
                        sw.WriteLine(row.Cells["Word"].Value);
                        sw.WriteLine(row.Cells["Type"].Value);
                        sw.WriteLine(row.Cells["Explanation"].Value);
                        sw.WriteLine(row.Cells["Example"].Value);
                        sw.WriteLine(row.Cells["Synonym"].Value);
                        sw.WriteLine();
                    }
                }
            }
            sw.Close();
        }
        /// <summary>
        /// Reads blocks in the ExportToTXT layout and writes type, explanation, example and synonym
        /// back into the rows with matching guids.
        /// </summary>
        private void ImportFromTXT(string file)
        {
            List<string> lines = new List<string>();
            string line;
            using (System.IO.StreamReader reader = new System.IO.StreamReader(file))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith("GUID:"))
                    {
                        // The code and word lines are read and dropped; only the four fields after
                        // them are used.
                        reader.ReadLine();
                        reader.ReadLine();
                        string type = reader.ReadLine();
                        string exp = reader.ReadLine();
                        string ex = reader.ReadLine();
                        string sym = reader.ReadLine();
                        // A block is dropped when the file ends early or when one of its four
                        // lines begins with "GUID:", so the next block's header is never stored as
                        // a field.
                        if (type == null || exp == null || ex == null || sym == null ||
                            type.StartsWith("GUID:") || exp.StartsWith("GUID:") || ex.StartsWith("GUID:") || sym.StartsWith("GUID:"))
                        {
                        }
                        else
                        {
                            // Strips the "GUID:" prefix, leaving the guid itself.
                            line = line.Substring(5);
                            // Joined with line breaks, which no line read here holds, so a '|' in
                            // the text stays inside its field.
                            string s = line + "\n" + type + "\n" + exp + "\n" + ex + "\n" + sym;
                            lines.Add(s);
                        }
                    }
                }
            }
            try
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    // Splits the joined block back into guid, type, explanation, example and
                    // synonym.
                    string[] states = lines[i].Split(new char[] { '\n' });
                    string guid = states[0];
                    string type = states[1];
                    string exp = states[2];
                    string ex = states[3];
                    string sym = states[4];
                    if (!type.Contains("S") && !type.Contains("I") && !type.Contains("T"))
                    {
                        // Matched by guid against all workDic rows, hidden ones included; unknown
                        // guids are ignored. An exception ends the import silently, keeping the
                        // rows already updated.
                        DataRow w = GetExistRow(guid, "guid");
                        if (w != null)
                        {
                            w["Explanation"] = exp;
                            w["Example"] = ex;
                            w["Synonym"] = sym;
                            w["Type"] = type;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads a word list text file and tags each word with a code letter taken from the file
        /// name, adding a row for words not in the dictionary.
        /// </summary>
        private void LoadSubTxt(string file)
        {
            // The code letter is the file name's first character uppercased, so a file named
            // "g_list.txt" gives "G".
            string s = file.ToUpper().Substring(0, 1);

            List<string> lines = new List<string>();
            string line;
            using (System.IO.StreamReader reader = new System.IO.StreamReader("C:\\pacificlavadic\\" + file))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }
            try
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    // A line needs at least two fields separated by space or tab, and a non-empty
                    // first field, which is taken as the word.
                    string[] words = lines[i].Split(new char[] { ' ', '\n', '\t' });
                    if (words.Length >= 2 && !string.IsNullOrEmpty(words[0]))
                    {
                        string word = words[0];
                        // type and syn stay empty here, so Synonym and Type are only ever filled
                        // with empty text.
                        string type = "";
                        string syn = "";
                        DataRow w = GetExistRowByWordType(word, type);
                        if (w != null)
                        {
                            string ss = w["Synonym"].ToString();
                            if (string.IsNullOrEmpty(ss))
                                w["Synonym"] = syn;
                            string ss2 = w["Type"].ToString();
                            if (string.IsNullOrEmpty(ss2))
                                w["Type"] = type.Replace("vi", "v").Replace("vt", "v");
                            // The letter is appended to the existing code, so "T1" becomes "T1|G".
                            w["Code"] = w["Code"].ToString() + "|" + s;
                        }
                        else
                        {
                            w = workDic.NewRow();
                            w["Word"] = word;
                            w["Explanation"] = "";
                            w["Example"] = "";
                            w["Synonym"] = syn;
                            w["Code"] = s;
                            w["visible"] = true;
                            w["guid"] = Guid.NewGuid().ToString("b");
                            w["Type"] = type.Replace("vi", "v").Replace("vt", "v");
                            w["freq"] = 0;
                            workDic.Rows.Add(w);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// XML version of LoadSubTxt: reads the word attribute of each child element, and for files
        /// whose name starts with "to" also its ty and sy attributes.
        /// </summary>
        private void LoadSubDic(string file)
        {
            string s = file.ToUpper().Substring(0, 1);
            XmlDocument xdoc = new XmlDocument();
            try
            {
                xdoc.Load("C:\\pacificlavadic\\" + file);
                XmlNodeList wlist = xdoc.DocumentElement.ChildNodes;
                for (int l = 0; l < wlist.Count; l++)
                {
                    XmlElement e = (XmlElement)wlist[l];
                    string word = e.GetAttribute("word");
                    // For other files type and synonyms stay empty.
                    string type = file.StartsWith("to") ? e.GetAttribute("ty") : "";
                    string syn = file.StartsWith("to") ? e.GetAttribute("sy") : "";
                    if(!string.IsNullOrEmpty(syn))
                    {
                        // '?' becomes ';' and each ';' gains a space, so "big?large" becomes "big;
                        // large".
                        syn = syn.Replace("?", ";");
                        syn = syn.Replace(";", "; ");
                    }
                    DataRow w = GetExistRowByWordType(word, type);
                    if (w != null)
                    {
                        string ss = w["Synonym"].ToString();
                        if (string.IsNullOrEmpty(ss))
                            w["Synonym"] = syn;
                        string ss2 = w["Type"].ToString();
                        // Type is filled only when the row has none, with "vi" and "vt" turned
                        // into "v", so "vt." becomes "v.".
                        if (string.IsNullOrEmpty(ss2))
                            w["Type"] = type.Replace("vi", "v").Replace("vt", "v");
                        // The file's letter is appended to the existing code, as in LoadSubTxt.
                        w["Code"] = w["Code"].ToString() + "|" + s;
                    }
                    else
                    {
                        w = workDic.NewRow();
                        w["Word"] = word;
                        w["Explanation"] = "";
                        w["Example"] = "";
                        w["Synonym"] = syn;
                        w["Code"] = s;
                        w["visible"] = true;
                        w["guid"] = Guid.NewGuid().ToString("b");
                        w["Type"] = type.Replace("vi", "v").Replace("vt", "v");
                        w["freq"] = 0;
                        workDic.Rows.Add(w);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the first row whose Word equals the argument exactly, case-sensitive, searching
        /// all rows, or null when none does.
        /// </summary>
        private DataRow GetExistRowByWordType(string word, string type)
        {
            DataRow row = null;
            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                string w = workDic.Rows[i]["Word"].ToString();
                string t = workDic.Rows[i]["Type"].ToString();
                // The type text is normalized on each iteration, while the match itself uses Word
                // alone.
                type = type.Replace("vi", "v").Replace("vt", "v");
                if(w.Equals(word))
                {
                    return workDic.Rows[i];
                }
            }
            return row;
        }

        /// <summary>
        /// Returns the first row whose given column, as text, equals val, or null when none does.
        /// </summary>
        private DataRow GetExistRow(string val, string col)
        {
            DataRow row = null;
            for (int i = 0; i < workDic.Rows.Count; i++)
            {
                string v = workDic.Rows[i][col].ToString();
                if (v.Equals(val))
                {
                    return workDic.Rows[i];
                }
            }
            return row;
        }

        /// <summary>
        /// Gives each element of xdoc an attribute named after the language code that holds its
        /// translation, taken from the course's published base64 file for that language. Nothing
        /// happens when that file does not exist.
        /// </summary>
        private void AddLanguageByCode(XmlDocument xdoc, string code)
        {
            string xmlName = ((CourseItem)(comboBox_course.SelectedItem)).GetFlag(true);
            using (DataTable existingTable = new DataTable())
            {

                string existingFile = Utilities.defaultBackEndWEB + "\\bizdata\\" + xmlName + "\\" + code + ".xml";
                if (!System.IO.File.Exists(existingFile))
                {
                    return;
                }
                XmlDocument xdocx = new XmlDocument();
                xdocx.Load(existingFile);
                // The base64 value is decoded into temp64.ann in the data folder, which is then
                // read through ReadFromXML.
                byte[] bytes = Convert.FromBase64String(xdocx.DocumentElement.GetAttribute("value"));
                if (System.IO.File.Exists(Utilities.defaultBackEndDAT + "\\temp64.ann"))
                {
                    System.IO.File.Delete(Utilities.defaultBackEndDAT + "\\temp64.ann");
                }
                using (System.IO.FileStream fs = new System.IO.FileStream(Utilities.defaultBackEndDAT + "\\temp64.ann", System.IO.FileMode.CreateNew))
                {
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Close();
                }
                existingTable.Columns.Add("guid", Type.GetType("System.String"));
                existingTable.Columns.Add("Explanation2", Type.GetType("System.String"));
                DataColumn[] keys = new DataColumn[1];
                keys[0] = existingTable.Columns["guid"];
                // guid is the primary key, so Select below can use it; a guid repeated in the file
                // makes Rows.Add throw.
                existingTable.PrimaryKey = keys;
                XmlDocument xdoc2 = new XmlDocument();
                Utilities.ReadFromXML(xdoc2, Utilities.defaultBackEndDAT, "temp64", "<items />");
                XmlNodeList xwords = xdoc2.DocumentElement.ChildNodes;
                for (int j = 0; j < xwords.Count; j++)
                {
                    XmlElement xeWord = (XmlElement)xwords[j];
                    DataRow newRow = existingTable.NewRow();
                    // Guids lose braces and dashes and are lowercased, so "{AB-12}" becomes
                    // "ab12"; the elements in xdoc must carry guids in the same form to match.
                    newRow["guid"] =  Utilities.GetElementAttribute(xeWord, "guid", Guid.NewGuid().ToString("b")).Replace("{","").Replace("}","").Replace("-","").ToLower();
                    newRow["Explanation2"] = Utilities.GetElementAttribute(xeWord, "Explanation2", "").Trim();
                    existingTable.Rows.Add(newRow);
                }
                xwords = xdoc.DocumentElement.ChildNodes;
                for (int i = 0; i < xwords.Count; i++)
                {
                    XmlElement xeWord = (XmlElement)xwords[i];
                    string guid = xeWord.GetAttribute("guid");
                    // Quotes in the guid are doubled for the Select expression.
                    DataRow[] rs = existingTable.Select("guid = '" + guid.Replace("'", "''") + "'");
                    if (rs != null && rs.Length > 0)
                        xeWord.SetAttribute(code, rs[0]["Explanation2"].ToString());
                }
            }
        }

        /// <summary>
        /// Reads listroot.xml entries whose date attribute starts with one of six fixed prefixes,
        /// collects the words tagged with the course letter, and writes them as an HTML table
        /// sorted by word to a text file.
        /// </summary>
        private void linkLabel_hotWords_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string xmlName = ((CourseItem)(comboBox_course.SelectedItem)).GetFlag(true);
            // The lowercase course letter, such as "t", matched as a substring of each entry's tag
            // fields.
            string code = ((CourseItem)(comboBox_course.SelectedItem)).GetFlag(false).ToLower();
            List<string> wList = new List<string>();

            DataTable wTable = new DataTable();
            wTable.Columns.Add("wo", Type.GetType("System.String"));
            wTable.Columns.Add("id", Type.GetType("System.String"));
            wTable.Columns.Add("id2", Type.GetType("System.String"));
            wTable.Columns.Add("ty", Type.GetType("System.String"));
            wTable.Columns.Add("ex", Type.GetType("System.String"));
            wTable.Columns.Add("ex2", Type.GetType("System.String"));

            {
                XmlDocument xdocx = new XmlDocument();
                xdocx.Load(Utilities.defaultBackEndMGN + "\\dic\\listroot.xml");
                XmlNodeList node2 = xdocx.DocumentElement.ChildNodes;
                for (int i1 = 0; i1 < node2.Count; i1++)
                {
                    XmlElement e2 = (XmlElement)node2[i1];
                    // The date test is a plain prefix match on the attribute text.
                    string d = e2.GetAttribute("date");
                    if (d.StartsWith("201301") ||
                        d.StartsWith("201302") ||
                        d.StartsWith("201303") ||
                        d.StartsWith("201304") ||
                        d.StartsWith("201305") ||
                        d.StartsWith("201306")
                        )
                    {
                        // The words attribute splits on '|' into two triples: tags, word and
                        // "type. explanation" for the first word, then the same for the second. An
                        // entry with fewer than six fields makes the indexing throw.
                        string[] ws = e2.GetAttribute("words").Split(new char[] { '|' });
                        if (ws[0].Contains(code))
                        {
                            if (!wList.Contains(ws[1]))
                            {
                                wList.Add(ws[1]);
                                // "n. a dog" gives tyPos 1, so ty is "n." and ex is "a dog";
                                // without a '.', tyPos is -1, ty is empty and ex is the whole
                                // text.
                                int tyPos = ws[2].IndexOf('.');
                                DataRow nw = wTable.NewRow();
                                nw["id"] = "";
                                nw["wo"] = ws[1];
                                nw["id2"] = e2.GetAttribute("id");
                                nw["ty"] = ws[2].Substring(0, tyPos + 1);
                                nw["ex"] = ws[2].Substring(tyPos + 1).Trim();
                                nw["ex2"] = e2.GetAttribute("sentence");
                                wTable.Rows.Add(nw);
                            }
                        }
                        if (ws[3].Contains(code))
                        {
                            if (!wList.Contains(ws[4]))
                            {
                                wList.Add(ws[4]);
                                int tyPos = ws[5].IndexOf('.');
                                DataRow nw = wTable.NewRow();
                                nw["id"] = "";
                                nw["wo"] = ws[4];
                                nw["id2"] = e2.GetAttribute("id");
                                nw["ty"] = ws[5].Substring(0, tyPos + 1);
                                nw["ex"] = ws[5].Substring(tyPos + 1).Trim();
                                nw["ex2"] = e2.GetAttribute("sentence");
                                wTable.Rows.Add(nw);
                            }
                        }
                    }
                }
            }
            // Sorting the view orders the rows by word for the table below.
            wTable.DefaultView.Sort = "wo ASC";
            DataView wView = wTable.DefaultView;


            StringBuilder sb = new StringBuilder();
            sb.Append("<div class='ewnormaltext'><table>");
            for (int i = 0; i < wView.Count; i++)
            {
                DataRowView row = wView[i];
                // The picture path is built from the entry's id attribute.
                sb.Append("<tr><td valign='top'><img src='../v9363/n/"+row["id2"].ToString()+"/pic1.jpeg' width='250px' align='left' title='' alt='' /></td>");
                sb.Append("<td valign='top'>");
                sb.Append("<span class='newWordWord'>" + row["wo"].ToString() + "</span><br />");
                sb.Append("<span class='newWordExplanation'>" + row["ty"].ToString() + " " + row["ex"].ToString() + "</span><br />");
                sb.Append("<span class='newWordExample'>" + row["ex2"].ToString() + "</span></td></tr>");
            }
            sb.Append("</table></div>");
            {
                // The file is named hot1 plus the course name.
                System.IO.StreamWriter sw = new System.IO.StreamWriter("c:\\\\temp\\hot1" + xmlName + ".txt");
                sw.Write(sb.ToString());
                sw.Close();
            }
        }

        /// <summary>
        /// Gathers every listroot.xml entry tagged with the course letter, with no date test, adds
        /// visible dictionary words not already gathered, sorts all by word and writes them in
        /// groups of 30.
        /// </summary>
        private void linkLabel_make10002013_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string xmlName = ((CourseItem)(comboBox_course.SelectedItem)).GetFlag(true);
            string code = ((CourseItem)(comboBox_course.SelectedItem)).GetFlag(false).ToLower();
            List<string> wList = new List<string>();

            DataTable wTable = new DataTable();
            wTable.Columns.Add("wo", Type.GetType("System.String"));
            wTable.Columns.Add("id", Type.GetType("System.String"));
            wTable.Columns.Add("id2", Type.GetType("System.String"));
            wTable.Columns.Add("ty", Type.GetType("System.String"));
            wTable.Columns.Add("ex", Type.GetType("System.String"));
            wTable.Columns.Add("ex2", Type.GetType("System.String"));

            {
                XmlDocument xdocx = new XmlDocument();
                xdocx.Load(Utilities.defaultBackEndMGN + "\\dic\\listroot.xml");
                XmlNodeList node2 = xdocx.DocumentElement.ChildNodes;
                for (int i1 = 0; i1 < node2.Count; i1++)
                {
                    XmlElement e2 = (XmlElement)node2[i1];
                    string d = e2.GetAttribute("date");
                    // Same two-triple layout of the words attribute as in the hot words export.
                    string[] ws = e2.GetAttribute("words").Split(new char[] { '|' });
                    if (ws[0].Contains(code))
                    {
                        if (!wList.Contains(ws[1]))
                        {
                            wList.Add(ws[1]);
                            int tyPos = ws[2].IndexOf('.');
                            DataRow nw = wTable.NewRow();
                            nw["id"] = "";
                            nw["wo"] = ws[1];
                            nw["id2"] = e2.GetAttribute("id");
                            nw["ty"] = ws[2].Substring(0, tyPos + 1);
                            nw["ex"] = ws[2].Substring(tyPos + 1).Trim();
                            nw["ex2"] = e2.GetAttribute("sentence");
                            wTable.Rows.Add(nw);
                        }
                    }
                    if (ws[3].Contains(code))
                    {
                        if (!wList.Contains(ws[4]))
                        {
                            wList.Add(ws[4]);
                            int tyPos = ws[5].IndexOf('.');
                            DataRow nw = wTable.NewRow();
                            nw["id"] = "";
                            nw["wo"] = ws[4];
                            nw["id2"] = e2.GetAttribute("id");
                            nw["ty"] = ws[5].Substring(0, tyPos + 1);
                            nw["ex"] = ws[5].Substring(tyPos + 1).Trim();
                            nw["ex2"] = e2.GetAttribute("sentence");
                            wTable.Rows.Add(nw);
                        }
                    }
                }
            }
            // Dictionary rows carry their guid in id, while listroot rows leave it empty; a word
            // already taken from listroot is not added again.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                bool b = (bool)row.Cells["visible"].Value;
                if (b)
                {
                    string w = row.Cells["Word"].Value.ToString();
                    string id = row.Cells["guid"].Value.ToString();
                    if (!wList.Contains(w))
                    {
                        wList.Add(w);
                        DataRow nw = wTable.NewRow();
                        nw["id"] = id;
                        nw["wo"] = w;
                        nw["id2"] = "";
                        nw["ty"] = row.Cells["Type"].Value.ToString();
                        nw["ex"] = row.Cells["Explanation"].Value.ToString();
                        nw["ex2"] = row.Cells["Example"].Value.ToString();
                        wTable.Rows.Add(nw);
                    }
                }
            }
            wTable.DefaultView.Sort = "wo ASC";
            DataView wView = wTable.DefaultView;
            // c starts at 30 so the first word opens group 1; 65 words give groups of 30, 30 and
            // 5.
            int c = 30;
            int j = 0;
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<items />");
            XmlElement xItem = null;
            for (int i = 0; i < wView.Count; i++)
            {
                DataRowView row = wView[i];

                if (c == 30)
                {
                    j++;
                    c = 0;
                    xItem = xdoc.CreateElement("item");
                    xItem.SetAttribute("group_number", Convert.ToString(j));
                    xItem.SetAttribute("first_word", row["wo"].ToString());
                    xdoc.DocumentElement.AppendChild(xItem);
                }
                c++;
                XmlElement nw = xdoc.CreateElement("w");
                string id = row["id"].ToString();
                // Listroot words get "y" plus a new guid, which differs on every run, and
                // dictionary words get "g" plus their own guid; braces and dashes are removed
                // below.
                if (string.IsNullOrEmpty(id))
                    id = "y"+System.Guid.NewGuid().ToString().ToLower();
                else
                    id = "g"+id;
                nw.SetAttribute("wo", row["wo"].ToString());
                nw.SetAttribute("ex", row["ex"].ToString());
                nw.SetAttribute("ex2", row["ex2"].ToString());
                nw.SetAttribute("id", id.Replace("{","").Replace("}","").Replace("-",""));
                nw.SetAttribute("ty", row["ty"].ToString());
                nw.SetAttribute("id2", row["id2"].ToString());
                xItem.AppendChild(nw);
            }
            xdoc.Save("c:\\\\temp\\toplevelwords2014" + xmlName + ".xml");
        }


        /// <summary>
        /// Writes every visible row as a w element with its IPA pronunciation and a guid stripped
        /// of braces and dashes and lowercased.
        /// </summary>
        private void linkLabel_new1000words_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string xmlName = ((CourseItem)(comboBox_course.SelectedItem)).GetFlag(true);
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<ws />");
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                bool b = (bool)row.Cells["visible"].Value;
                if (b)
                {
                    string w = row.Cells["Word"].Value.ToString();
                    string exp = row.Cells["Explanation"].Value.ToString();
                    string ex2 = row.Cells["Example"].Value.ToString();
                    string ty = row.Cells["Type"].Value.ToString();
                    string sym = row.Cells["Synonym"].Value.ToString();
                    string id = row.Cells["guid"].Value.ToString();
                    // The pronunciation is converted to IPA before it is written.
                    string pro = Respelling.GetIpaByPL(row.Cells["Pronounce"].Value.ToString());
                    XmlElement xItem = xdoc.CreateElement("w");
                    xItem.SetAttribute("word", w);
                    xItem.SetAttribute("example", ex2);
                    xItem.SetAttribute("type", ty);
                    xItem.SetAttribute("guid", id.Replace("{", "").Replace("}", "").Replace("-", "").ToLower());
                    xItem.SetAttribute("s", sym);
                    xItem.SetAttribute("p", pro);
                    xItem.SetAttribute("exp", exp);
                    xdoc.DocumentElement.AppendChild(xItem);
                }
            }
            xdoc.Save(Utilities.defaultBackEndWEB + "\\qanw1000\\toplevelwords" + xmlName + ".xml");
        }

        /// <summary>
        /// Walks the visible rows in days of 40 words, builds multiple-choice options for each
        /// word, and saves a file of days listing each word with its compact guid.
        /// </summary>
        private void linkLabel_1200In30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RichTextBox rich_file = new RichTextBox();
            string xmlName = ((CourseItem)(comboBox_course.SelectedItem)).GetFlag(true);
            int listNumber = 1;
            int listStep = 1;

            StringBuilder sb = new StringBuilder();
            sb.Append("var sLesson= new Array();\r\n");
            string lWords = "";
            StringBuilder lWords2 = new StringBuilder();
            lWords2.Append("");
            string tWords = "";

            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<ws />");
            XmlDocument xdoc2 = new XmlDocument();
            xdoc2.LoadXml("<items />");
            XmlElement xDay = xdoc2.CreateElement("day");
            xdoc2.DocumentElement.AppendChild(xDay);
            xDay.SetAttribute("d", listNumber.ToString());
            
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                bool b = (bool)row.Cells["visible"].Value;
                if (b)
                {
                    // A new day starts at the 41st word of the current one. The day number is
                    // checked before it is raised, so day 31 is still created and the walk stops
                    // at the first word after it: at most 31 days, 1240 words.
                    if (listStep > 40)
                    {
                        if (listNumber > 30)
                            break;
                        listStep = 1;
                        listNumber++;
                        xdoc = new XmlDocument();
                        xdoc.LoadXml("<ws />");
                        xDay = xdoc2.CreateElement("day");
                        xdoc2.DocumentElement.AppendChild(xDay);
                        xDay.SetAttribute("d", listNumber.ToString());
                    }
                    string w = row.Cells["Word"].Value.ToString();
                    string exp = row.Cells["Explanation"].Value.ToString();
                    string ex2 = row.Cells["Example"].Value.ToString();
                    string ty = row.Cells["Type"].Value.ToString();
                    string sym = row.Cells["Synonym"].Value.ToString();
                    string id = row.Cells["guid"].Value.ToString();
                    string pro = Respelling.GetIpaByPL(row.Cells["Pronounce"].Value.ToString());
                    // Options for this word, drawn from other grid rows.
                    List<string> explanations = AvailableExplanations(id, w, exp, sym, ty);
                    if (listStep == 1)
                    {
                        lWords = w;
                        tWords = w;
                        AddDayList(rich_file, "List " + Convert.ToString(listNumber));
                    }
                    else if (listStep == 40)
                    {
                        lWords = lWords + "|" + w;
                        tWords = tWords + "|" + w;
                    }

                    XmlElement xItem = xdoc.CreateElement("w");
                    xItem.SetAttribute("word", w);
                    xItem.SetAttribute("example", ex2);
                    xItem.SetAttribute("type", ty);
                    xItem.SetAttribute("guid", id.Replace("{", "").Replace("}", "").Replace("-", "").ToLower());
                    xItem.SetAttribute("s", sym);
                    xItem.SetAttribute("p", pro);
                    for (int j = 0; j < explanations.Count; j++)
                    {
                        string ss = explanations[j];
                        // answer is the 1-based position of the word's own explanation in the
                        // shuffled options; the options are stored as option1, option2 and so on.
                        if (ss.Equals(exp))
                            xItem.SetAttribute("answer", Convert.ToString(j + 1));
                        xItem.SetAttribute("option" + Convert.ToString(j + 1), explanations[j]);
                    }
                    xdoc.DocumentElement.AppendChild(xItem);

                    listStep++;
                    AddNewWord(rich_file, w, pro, ty, exp, ex2);

                    // Each word goes into the current day with its guid stripped of braces and
                    // dashes and lowercased.
                    XmlElement xw = xdoc2.CreateElement("word");
                    xDay.AppendChild(xw);
                    xw.SetAttribute("w", w);
                    xw.SetAttribute("g", id.Replace("{", "").Replace("}", "").Replace("-", "").ToLower());

                }
            }
            xdoc2.Save("c:\\temp\\blueappdatax" + xmlName + ".xml");
        }

        /// <summary>
        /// Returns the given explanation plus up to four others from randomly drawn grid rows, in
        /// shuffled order. Because the grid is filtered, distractors come only from visible words.
        /// </summary>
        List<string> AvailableExplanations(string guid, string word, string explanation, string synonym, string type)
        {
            List<string> expList = new List<string>();
            expList.Add(explanation);
            int c = 1;
            string[] expWords = explanation.Split(new char[] { ' ', ',', ';', '-', '\r', '\n' });
            // Types are compared by first character only, so "n." matches "n" and "a." matches
            // "ad.".
            if (string.IsNullOrEmpty(type)) type = "";
            else type = type.Substring(0,1);
            int tryNumber = 0;
            while (c < 5)
            {
                // Random.Next excludes its upper bound, so the index runs from 0 to two less than
                // the row count.
                int rn = RandomClass.Next(0, dataGridView.Rows.Count - 1);
                DataGridViewRow drow = dataGridView.Rows[rn];
                if (drow != null)
                {
                    guid = drow.Cells["guid"].Value.ToString();
                    string w = drow.Cells["Word"].Value.ToString();
                    string exp = drow.Cells["Explanation"].Value.ToString();
                    string syn = drow.Cells["Synonym"].Value.ToString();
                    string t = drow.Cells["Type"].Value.ToString();
                    if (string.IsNullOrEmpty(t)) t = ""; else t = t.Substring(0, 1);
                    // A candidate is rejected for a different type letter, an explanation already
                    // chosen, a word found in the other's synonyms, one word containing the other,
                    // a shared synonym, or a shared long explanation word.
                    if (!type.Equals(t) || expList.Contains(exp) || synonym.Contains(w) || syn.Contains(word) || word.Contains(w) || w.Contains(word) || ShareSynonym(synonym, syn) || ShareExplanationWords(expWords, exp))
                    {
                        // After 100 rejections in a row the search ends with fewer than five
                        // options; the counter resets whenever one is accepted.
                        tryNumber++;
                        if (tryNumber <= 100)
                        {
                            continue;
                        }
                        else
                            break;
                    }

                    expList.Add(exp);
                    tryNumber = 0;
                    c++;
                }
            }

            // ProduceRandom supplies an index order that is used to reorder the options.
            int[] ns = new int[expList.Count];
            ns = Utilities.ProduceRandom(ns, expList.Count);
            List<string> ret = new List<string>();
            for (int i = 0; i < expList.Count; i++)
            {
                ret.Add(expList[ns[i]]);
            }
            return ret;
        }

        /// <summary>
        /// True when any non-empty entry of the first ';' list appears as a substring of the second
        /// list: "big; large" against "huge; large" shares "large".
        /// </summary>
        private bool ShareSynonym(string synonym, string syn)
        {
            if (string.IsNullOrEmpty(synonym))
                return false;
            if (string.IsNullOrEmpty(syn))
                return false;
            // Entries are trimmed before the substring test, so "big; large" tests "big" and
            // "large".
            string[] syms = synonym.Split(new char[] { ';' });
            for (int i = 0; i < syms.Length; i++)
            {
                if (!string.IsNullOrEmpty(syms[i]))
                    if (syn.Contains(syms[i].Trim()))
                        return true;
            }
            return false;
        }
        /// <summary>
        /// True, meaning reject, when the candidate is empty, when there are no words, or when any
        /// word of five or more characters from the own explanation appears in the candidate: "a
        /// large animal" against "an animal that flies" shares "animal".
        /// </summary>
        private bool ShareExplanationWords(string[] words, string exp)
        {
            if (words == null || words.Length == 0)
                return true;
            if (string.IsNullOrEmpty(exp))
                return true;
            for (int i = 0; i < words.Length; i++)
            {
                // A word of exactly five characters such as "large" counts; shorter ones such as
                // "dog" never do.
                if (words[i].Trim().Length >= 5 && exp.Contains(words[i]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Appends a heading line in bold 13.8-point Arial; color and font set before AppendText
        /// apply to the appended text.
        /// </summary>
        private void AddDayList(RichTextBox rich_file, string s)
        {
            FontFamily fontFamily = new FontFamily("Arial");
            rich_file.SelectionColor = Color.Black;
            rich_file.SelectionFont = new Font(fontFamily, 13.8F, FontStyle.Bold);
            rich_file.AppendText(Environment.NewLine + s + Environment.NewLine);
        }

        /// <summary>
        /// Appends a word in bold blue, its type and explanation in regular black, and its example
        /// in italics with the first occurrence of the word in bold dark green.
        /// </summary>
        private void AddNewWord(RichTextBox rich_file, string w, string p, string t, string e1, string e2)
        {
            FontFamily fontFamily = new FontFamily("Arial");
            rich_file.SelectionColor = Color.Blue;
            rich_file.SelectionFont = new Font(fontFamily, 12F, FontStyle.Bold);
            rich_file.AppendText(Environment.NewLine + Environment.NewLine + w);
            rich_file.SelectionColor = Color.Black;
            rich_file.SelectionFont = new Font(fontFamily, 12F, FontStyle.Regular);
            rich_file.AppendText(Environment.NewLine + t + "  " + e1);
            // The search is case-sensitive, so a capitalized word at the start of a sentence is
            // not found and the example is written plain.
            int i = e2.IndexOf(w);
            if (i == -1)
            {
                rich_file.SelectionColor = Color.Black;
                rich_file.SelectionFont = new Font(fontFamily, 11F, FontStyle.Italic);
                rich_file.AppendText(Environment.NewLine + e2);
            }
            else
            {
                rich_file.SelectionColor = Color.Black;
                rich_file.SelectionFont = new Font(fontFamily, 11F, FontStyle.Italic);
                rich_file.AppendText(Environment.NewLine + e2.Substring(0, i));
                rich_file.SelectionColor = Color.DarkGreen;
                rich_file.SelectionFont = new Font(fontFamily, 11F, FontStyle.Bold);
                rich_file.AppendText(e2.Substring(i, w.Length));
                rich_file.SelectionColor = Color.Black;
                rich_file.SelectionFont = new Font(fontFamily, 11F, FontStyle.Italic);
                rich_file.AppendText(e2.Substring(i + w.Length));
            }
        }

        /// <summary>
        /// Makes a wave file of each visible word not yet recorded in sound_done.xml, then rewrites
        /// that file with all recorded words.
        /// </summary>
        private void linkLabel_soundMake_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XmlDocument xdoc = new XmlDocument();

            // Every child's w attribute counts as done, whatever the element is named.
            xdoc.Load(Utilities.defaultBackEndMGN + "\\dic\\sound_done.xml");
            XmlNodeList xNodes = xdoc.DocumentElement.ChildNodes;
            List<string> existedWords = new List<string>();
            for (int i = 0; i < xNodes.Count; i ++)
            {
                XmlElement ex = (XmlElement)xNodes[i];
                string sWord = ex.GetAttribute("w");
                if (!existedWords.Contains(sWord))
                {
                    existedWords.Add(sWord);
                }
            }
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Visible)
                {
                    DataGridViewRow row = dataGridView.Rows[i];
                    string word = row.Cells["Word"].Value.ToString();
                    // Words already listed as done are skipped.
                    if (!existedWords.Contains(word))
                    {
                        string fileName = GetSoundFileName(word);
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // The word is recorded before synthesis, so a failed synthesis still
                            // counts as done and is not retried on the next run.
                            existedWords.Add(word);
                            try
                            {
                                System.Speech.Synthesis.SpeechSynthesizer sa = new System.Speech.Synthesis.SpeechSynthesizer();
                                sa.SetOutputToWaveFile(fileName);
                                sa.Speak(word);
                                // Output is moved off the wave file before Dispose.
                                sa.SetOutputToDefaultAudioDevice();
                                sa.Dispose();
                            }
                            catch (Exception ss)
                            {
                                string s2 = ss.Message;
                            }
                        }
                    }
                }
            }
            // The list is rebuilt from existedWords: old entries plus new ones, all as word
            // elements.
            xdoc.DocumentElement.RemoveAll();
            foreach (string w in existedWords)
            {
                XmlElement ex = xdoc.CreateElement("word");
                ex.SetAttribute("w", w);
                xdoc.DocumentElement.AppendChild(ex);
            }   
            xdoc.Save(Utilities.defaultBackEndMGN + "\\dic\\sound_done.xml");
        }

        private string GetSoundFileName(string word)
        {
            if (string.IsNullOrEmpty(word)) return "";
            StringBuilder sb = new StringBuilder();
            char c;
            for (int i = 0; i < word.Length; i++)
            { 
                c =  word[i];
                // Letters A to Z in either case are kept and anything else becomes a space, so
                // "Ice-cream" gives "Ice cream".
                if(c >= 'A' && c <= 'Z' || c >= 'a' && c <= 'z')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append(" ");
                }
            }
            string s = sb.ToString();

            // Names shorter than two characters, such as "a", give no file and the word is
            // skipped.
            if (s.Length < 2) return "";

            // The first two characters, lowercased, name the subfolder: "Ice cream" goes in "ic"
            // as "Ice cream.wav".
            string f = s.Substring(0, 2).ToLower();
            string p = "c:\\temp\\puredata\\sound\\" + f;
            if (!System.IO.Directory.Exists(p))
            {
                System.IO.Directory.CreateDirectory(p);
            }
            return p + "\\"+s+".wav";

        }

        /// <summary>
        /// Loads four fixed course word files in turn and saves each through SaveXML to a temp
        /// folder under the same base name.
        /// </summary>
        private void linkLabel_makeAnnfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XmlDocument xdoc = new XmlDocument();
            string xmlName = "C:\\WebSite2008\\webappdata\\toplevelwords2013exbt.xml";
            // The same document is reused, since Load replaces its content; a missing file throws
            // and the later files are not processed.
            xdoc.Load(xmlName);
            Utilities.SaveXML(xdoc, "C:\\temp", "toplevelwords2013exbt");
            xmlName = "C:\\WebSite2008\\webappdata\\toplevelwords2013exbi.xml";
            xdoc.Load(xmlName);
            Utilities.SaveXML(xdoc, "C:\\temp", "toplevelwords2013exbi");
            xmlName = "C:\\WebSite2008\\webappdata\\toplevelwords2013exbg.xml";
            xdoc.Load(xmlName);
            Utilities.SaveXML(xdoc, "C:\\temp", "toplevelwords2013exbg");
            xmlName = "C:\\WebSite2008\\webappdata\\toplevelwords2013exbs.xml";
            xdoc.Load(xmlName);
            Utilities.SaveXML(xdoc, "C:\\temp", "toplevelwords2013exbs");
        }

        /// <summary>
        /// Reads a word list, one entry per line, and writes two spoken wave files per word into
        /// its own folder, s1 in a female child voice and s2 in a male child voice.
        /// </summary>
        private void linkLabel_makesound2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string fileRoot = "c:\\\\enk12\\\\fry\\source_fry.txt";
            // The whole list is read at once; blank lines and lines starting with '#' are skipped
            // below.
            string[] lines = System.IO.File.ReadAllLines(fileRoot);
            char[] separator = new char[] { ' ', '\t', '\r', '\n' };
            foreach (string line in lines)
            {
                string word = line.Trim(separator);
                if (word.Length == 0 || word.StartsWith("#")) continue;
                // Spaces, apostrophes and hyphens become underscores in the lowercased folder
                // name, so "Don't stop" gives "don_t_stop".
                string wordFile = word.ToLower().Replace(" ", "_").Replace("'", "_").Replace("-", "_");
                string path1 = "c:\\\\enk12\\\\fry\\words\\" + wordFile + "\\s1.wav";
                string path2 = "c:\\\\enk12\\\\fry\\words\\" + wordFile + "\\s2.wav";
                try
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path1));
                    System.Speech.Synthesis.SpeechSynthesizer sa = new System.Speech.Synthesis.SpeechSynthesizer();
                    // SelectVoiceByHints picks the installed voice closest to the hints, so the
                    // voice used depends on the machine.
                    sa.SelectVoiceByHints(System.Speech.Synthesis.VoiceGender.Female, System.Speech.Synthesis.VoiceAge.Child);
                    sa.SetOutputToWaveFile(path1);
                    sa.Speak(word);
                    sa.SetOutputToDefaultAudioDevice();
                    sa.Dispose();

                    System.Speech.Synthesis.SpeechSynthesizer sa2 = new System.Speech.Synthesis.SpeechSynthesizer();
                    sa2.SelectVoiceByHints(System.Speech.Synthesis.VoiceGender.Male, System.Speech.Synthesis.VoiceAge.Child);
                    sa2.SetOutputToWaveFile(path2);
                    sa2.Speak(word);
                    sa2.SetOutputToDefaultAudioDevice();
                    sa2.Dispose();
                }
                catch (Exception ss)
                {
                    string s2 = ss.Message;
                }
            }
       }



    }
}
