/*
 * Provides a WinForms editor for localized explanations: a grid of course words, each with an
 * explanation and an editable localized explanation, keyed by guid. Rows come from the course word
 * list, from the caller's main dictionary, or from an explanation file that is downloaded, opened
 * locally, or read from the course's stored file. Loading goes through LoadFileToTable or
 * RefreshByCurrentCourse, then the registry-key check (VerifyLEKey), then LoadFromFile, which
 * joins the file's guids onto the course words. The loaded document is held in the shared field
 * loadDoc between those steps, so a failed key check can be retried later. Edits made in the lower
 * text box go straight into the current grid row, and the grid is what gets saved, applied to the
 * content, or merged into the course.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Web;

namespace TalbeRel
{
    /// <summary>
    /// 描述 本地化解释类
    /// </summary>
    public class LocalizedExplanation : UserControl
    {
        /// <summary>
        /// The grid has four columns, added in the constructor: guid (hidden), Word, Explanation
        /// and Explanation2. Every cell lookup in this class uses those column names.
        /// </summary>
        private Label label1;
        private ComboBox comboBox_language;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private LinkLabel linkLabel_refresh;
        private LinkLabel linkLabel_loadInternet;
        private LinkLabel linkLabel_loadLocal;
        private LinkLabel linkLabel_loadDefault;
        private LinkLabel linkLabel_saveLocal;
        private LinkLabel linkLabel_apply;
        private Label label_verify;
        private LinkLabel linkLabel_verify;
        private TextBox textBox_verify;
        private TextBox textBox_vendorCode;
        private Label label_vendorCode;
        private CheckBox checkBox_vendorCode;
        /// <summary>
        /// Public, unlike the other controls, so code outside this control can reach the grid
        /// directly.
        /// </summary>
        public DataGridView m_grid;
        private Label label2;
        private Label label3;
        private TextBox textBox_word;
        private TextBox textBox_explanation;
        private TextBox textBox_explanation2;
        private Label label4;
        private Label label5;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolTip toolTip;
        private LinkLabel linkLabel_refreshByContent;
        private Label label_loadInfo;
        private LinkLabel linkLabel_merge;
        /// <summary>
        /// Last language the user accepted. comboBox_language_SelectedIndexChanged compares new
        /// picks against it and puts it back when a change is refused.
        /// </summary>
        private string localLanguage = "";
        /// <summary>
        /// Base status text, such as the word count of the last load. showCurrenRow adds the
        /// 1-based number of the shown row after it.
        /// </summary>
        private string labelInfo = "";
        private MainForm caller;
        private LinkLabel linkLabel_previous;
        private LinkLabel linkLabel_next;
        /// <summary>
        /// Maps between culture names and codes and fills the language list.
        /// </summary>
        private LocalizedExplanationHelper leHelper;
        /// <summary>
        /// Words document waiting to be shown. LoadFileToTable and RefreshByCurrentCourse set it;
        /// VerifyLEKey and LoadFromFile read it. It stays set after a failed key check, so the
        /// Verify link can retry without loading again.
        /// </summary>
        private XmlDocument loadDoc;
        private string noteMsg = "This form is designed for tutors to develop own localized explanation files of current course. \r\nIf you are student, please load or update localized explanation file through Course-Update.";
        /// <summary>
        /// Supplies the registry-key check and the guid row lookups used when joining file rows
        /// onto course words.
        /// </summary>
        private DictionaryHelper dicHelper;
        private GridHelper gridHelperLE;
        /// <summary>
        /// Both helpers are built over the current user node. The first uses "course_files" and
        /// gives the course word file; the second uses "course_files_le" and gives the course's
        /// localized-explanation file and stored key.
        /// </summary>
        private CourseFileHelper courseFiles;
        private CourseFileHelper courseFilesLE;
        private LinkLabel linkLabel_gridHelper;
        private LinkLabel linkLabel_chineseLookup;
        private LinkLabel linkLabel_chineseMerge;
        private Label label_noteMsg;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Builds only the controls. The caller, the helpers and the grid columns are set up by the
        /// other constructor, so they stay unset here.
        /// </summary>
        public LocalizedExplanation()
        {
            InitializeComponent();
        }

        public LocalizedExplanation(MainForm _caller)
        {
            // The controls must exist before anything below touches them.
            InitializeComponent();

            caller = _caller;
            // The two lookup and merge links read and write files under these back-end folders, so
            // they are shown only when all three folders exist.
            if (Directory.Exists(Utilities.defaultBackEndMGN) && Directory.Exists(Utilities.defaultBackEndDAT) && Directory.Exists(Utilities.defaultBackEndWEB))
            {
                linkLabel_chineseLookup.Visible = true;
                linkLabel_chineseMerge.Visible = true;
            }
            else
            {
                linkLabel_chineseLookup.Visible = false;
                linkLabel_chineseMerge.Visible = false;
            }

            // Both helpers keep the caller, which is why they are built after caller is assigned.
            leHelper = new LocalizedExplanationHelper(caller);
            dicHelper = new DictionaryHelper(caller);
            label_loadInfo.Text = labelInfo;

            // tooltip
            toolTip.SetToolTip(linkLabel_refresh, "Refresh localized explanations from current course, including levels beyond your learning.");
            toolTip.SetToolTip(linkLabel_refreshByContent, "Refresh localized explanations by current learn content.");
            toolTip.SetToolTip(linkLabel_loadDefault, "Load localized explanations from " + Utilities.defaultUrl);
            toolTip.SetToolTip(linkLabel_loadInternet, "Load localized explanations from third party web sites. \r\nIn general, you need special Registry Key to open the file.");
            toolTip.SetToolTip(linkLabel_loadLocal, "Load localized explanations from local computer.");
            toolTip.SetToolTip(linkLabel_apply, "Apply new localized explanations to current learn content.\r\nCurrent content's localized explanations will be updated and saved.");
            toolTip.SetToolTip(linkLabel_merge, "Apply new localized explanations to current learn content. \r\nUpdate the whole course with new localized explanations, including levels beyond your learning.");
            toolTip.SetToolTip(linkLabel_saveLocal, "Save localized explanations to a specified file at local computer. \r\nThe file can be either loaded or distributed.\r\n(But do not update current course automatically.)");
            toolTip.SetToolTip(checkBox_vendorCode, "Force consumers to open this file with special Registry Key.\r\nBefore you distribute the file, please check off the box and input vendor code.");

            // The key-entry controls start disabled and empty. A load enables them only when a
            // file needs a key and the check fails.
            CleanVerifyArea(true);

            // vendor code
            label_vendorCode.Enabled = checkBox_vendorCode.Checked;
            // CheckedChanged fires only on a change, so the initial enabled state is copied from
            // the checkbox here.
            textBox_vendorCode.Enabled = checkBox_vendorCode.Checked;

            {
                // The hidden guid column links every grid row to a course word and to the main
                // dictionary. Saving, applying and merging all match rows by this value.
                DataGridViewTextBoxColumn colLabel = new DataGridViewTextBoxColumn();
                colLabel.ValueType = typeof(string);
                colLabel.HeaderText = "guid";
                colLabel.Visible = false;
                colLabel.ReadOnly = true;
                colLabel.Name = "guid";
                colLabel.Width = 40;
                m_grid.Columns.Add(colLabel);
            }

            {
                DataGridViewTextBoxColumn colLabel = new DataGridViewTextBoxColumn();
                colLabel.ValueType = typeof(string);
                colLabel.HeaderText = "Word";
                colLabel.Visible = true;
                colLabel.ReadOnly = true;
                colLabel.Name = "Word";
                colLabel.Width = 120;
                colLabel.SortMode = DataGridViewColumnSortMode.Automatic;
                m_grid.Columns.Add(colLabel);
            }

            {
                DataGridViewTextBoxColumn colLabel = new DataGridViewTextBoxColumn();
                colLabel.ValueType = typeof(string);
                colLabel.HeaderText = "Explanation";
                colLabel.Visible = true;
                colLabel.ReadOnly = true;
                colLabel.Name = "Explanation";
                colLabel.Width = 180;
                colLabel.SortMode = DataGridViewColumnSortMode.Automatic;
                m_grid.Columns.Add(colLabel);
            }

            {
                // The column is named Explanation2 but headed "Localized Explanation". Code uses
                // the name; the header is only for display.
                DataGridViewTextBoxColumn colLabel = new DataGridViewTextBoxColumn();
                colLabel.ValueType = typeof(string);
                colLabel.HeaderText = "Localized Explanation";
                colLabel.Visible = true;
                colLabel.ReadOnly = true;
                colLabel.Name = "Explanation2";
                colLabel.Width = 200;
                colLabel.SortMode = DataGridViewColumnSortMode.Automatic;
                m_grid.Columns.Add(colLabel);
            }

            leHelper.InitializeCultureList(comboBox_language, false);
            // The grid helper is created once and reused by linkLabel_gridHelper_LinkClicked.
            if (this.gridHelperLE == null)
            {
                this.gridHelperLE = new GridHelper(this.m_grid, 1, 1, 1);
            }
            // The dialogs only pick a path. The loading and saving happen in these FileOk
            // handlers.
            openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog_FileOk);
            saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog_FileOk);
            courseFiles = new CourseFileHelper(caller, caller.gVars.curUsrNode, "course_files");
            courseFilesLE = new CourseFileHelper(caller, caller.gVars.curUsrNode, "course_files_le");
            label_noteMsg.Text = noteMsg;
        }

        /// <summary>
        /// Writes the grid as a words document into the data path under the given name. The root
        /// gets local_language, need_code ("1" when the vendor-code box is checked, otherwise
        /// empty) and vendor_code (the trimmed text, or the fixed default when blank). Each row
        /// becomes a word element holding only guid and Explanation2. Word and Explanation are left
        /// out because LoadFromFile rebuilds them from the course word list.
        /// </summary>
        private void SaveLPANNFile(string file)
        {
            XmlDocument temp = new XmlDocument();
            temp.LoadXml("<words />");
            temp.DocumentElement.SetAttribute("local_language", this.comboBox_language.Text);
            temp.DocumentElement.SetAttribute("need_code", this.checkBox_vendorCode.Checked ? "1" : "");
            temp.DocumentElement.SetAttribute("vendor_code", (String.IsNullOrEmpty(this.textBox_vendorCode.Text.Trim())) ? "PLECODE" : this.textBox_vendorCode.Text.Trim());
            for (int j = 0; j < this.m_grid.Rows.Count; j++)
            {
                DataGridViewRow dr = this.m_grid.Rows[j];
                XmlElement newEle = temp.CreateElement("word");
                newEle.SetAttribute("guid", dr.Cells["guid"].Value.ToString());
                newEle.SetAttribute("Explanation2", dr.Cells["Explanation2"].Value.ToString());
                temp.DocumentElement.AppendChild(newEle);
            }
            Utilities.SaveXML(temp, Utilities.GetDataPath(), file);
        }
        /// <summary>
        /// Writes the grid to a temporary words file, Base64-encodes its bytes, and saves them as
        /// the value attribute of an items element at the chosen path. LoadFileToTable reverses
        /// these steps.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The temporary file is written before the try block, so a failure here is not caught
            // by the warning below.
            SaveLPANNFile("tempdiclan");

            try
            {
                // Opens the temporary file under the same base name given to SaveLPANNFile.
                using (Stream SourceStream = File.OpenRead(Utilities.GetDataPath() + "\\tempdiclan.ann"))
                {
                    // buf is sized to the whole file; the loop copies it in chunks of up to 4098
                    // bytes. For a 10000-byte file the reads return 4098, 4098, 1804, then 0,
                    // which ends the loop with idx1 at 10000.
                    byte[] buf = new byte[SourceStream.Length];
                    int idx1 = 0;
                    byte[] fileContent = new byte[4098];
                    int j = 0;
                    j = SourceStream.Read(fileContent, 0, 4098);
                    while (j > 0)
                    {
                        for (int i = 0; i < j; i++)
                        {
                            buf[idx1++] = fileContent[i];
                        }
                        j = SourceStream.Read(fileContent, 0, 4098);
                    }
                    string str = System.Convert.ToBase64String(buf);
                    XmlDocument tempDoc = new XmlDocument();
                    tempDoc.LoadXml("<items />");
                    tempDoc.DocumentElement.SetAttribute("value", str);
                    tempDoc.Save(saveFileDialog.FileName);
                }
            }
            catch
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "Save failed. Please check if specified file path is available.", "warning");
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs once the user confirms a file. All loading and checking is done by LoadFileToTable.
        /// </summary>
        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            LoadFileToTable(openFileDialog.FileName);
            this.Cursor = Cursors.Default;
        }

        private void checkBox_vendorCode_CheckedChanged(object sender, EventArgs e)
        {
            // vendor code
            label_vendorCode.Enabled = checkBox_vendorCode.Checked;
            textBox_vendorCode.Enabled = checkBox_vendorCode.Checked;
        }

        /// <summary>
        /// Clicking a header gives RowIndex -1, which is skipped by the range check, so only real
        /// rows are shown.
        /// </summary>
        private void m_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (m_grid.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex>=0 && e.RowIndex<m_grid.Rows.Count)
            {
                m_grid.Rows[e.RowIndex].Selected = true;
                showCurrenRow(m_grid.Rows[e.RowIndex]);
            }
        }

        /// <summary>
        /// Handles Up and Down itself so the edit boxes follow the selection. Marking the key
        /// Handled stops the grid from moving a second time. Any exception is caught and dropped.
        /// </summary>
        private void m_grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_grid.Rows.Count == 0)
            {
                return;
            }

            try
            {
                DataGridViewRow dr = m_grid.CurrentRow;
                if (dr == null)
                {
                    // With no current row, movement is measured from the first row, so Down shows
                    // the second row.
                    dr = m_grid.Rows[0];
                }
                int i = m_grid.Rows.IndexOf(dr);
                if (e.KeyCode == Keys.Up)
                {
                    if (i - 1 >= 0)
                    {
                        dr = m_grid.Rows[i - 1];
                        dr.Selected = true;
                        showCurrenRow(dr);
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (i + 1 < (m_grid.Rows.Count))
                    {
                        dr = m_grid.Rows[i + 1];
                        dr.Selected = true;
                        showCurrenRow(dr);
                    }
                    e.Handled = true;
                }
            }
            catch(Exception ex)
            {
                string str = ex.Message;
            }
        }

        /// <summary>
        /// Shows a row in the three text boxes and makes its Word cell current. With null it shows
        /// the first row, or clears the boxes when the grid is empty. The current cell is moved
        /// before textBox_explanation2.Text is set. TextChanged writes that text into the current
        /// row, so this order makes the row's own value go back into the same row, trimmed, and not
        /// into the row shown before.
        /// </summary>
        private void showCurrenRow(DataGridViewRow row)
        {
            if (row != null)
            {
                m_grid.CurrentCell = row.Cells["Word"];
                textBox_word.Text = (string)row.Cells["Word"].Value;
                textBox_explanation.Text = (string)row.Cells["Explanation"].Value;
                textBox_explanation2.Text = (string)row.Cells["Explanation2"].Value;
                textBox_explanation2.Focus();
                // The label counts from 1: a row with Index 4 shows as "(5)".
                label_loadInfo.Text = labelInfo + " (" + System.Convert.ToString(row.Index + 1) + ")";
            }
            else
            {
                if (m_grid.Rows.Count > 0)
                {
                    row = m_grid.Rows[0];
                    row.Selected = true;
                    m_grid.CurrentCell = row.Cells["Word"];
                    textBox_word.Text = (string)row.Cells["Word"].Value;
                    textBox_explanation.Text = (string)row.Cells["Explanation"].Value;
                    textBox_explanation2.Text = (string)row.Cells["Explanation2"].Value;
                    textBox_explanation2.Focus();
                    label_loadInfo.Text = labelInfo + " (1)";
                }
                else
                {
                    textBox_word.Text = "";
                    textBox_explanation.Text = "";
                    textBox_explanation2.Text = "";
                    label_loadInfo.Text = labelInfo;
                }
            }
        }

        /// <summary>
        /// Fills the key box with the key stored for this course before reloading, so a course file
        /// that needs a key can pass the check without the key being typed again.
        /// </summary>
        private void linkLabel_refresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CleanVerifyArea(true);
            this.textBox_verify.Text = courseFilesLE.GetKeyByCode(Utilities.courseId);
            RefreshByCurrentCourse();
        }

        /// <summary>
        /// Callback given to InternetOps for after a download. It loads the downloaded temporary
        /// file only if that file exists.
        /// </summary>
        private void LoadFileToTableJob()
        {
            string localDownloadFile = Utilities.GetDataPath() + "\\tempDownload.dat";
            if (File.Exists(localDownloadFile))
            {
                LoadFileToTable(localDownloadFile);
            }
        }

        /// <summary>
        /// Downloads the default explanation file for the chosen language. If the combo box is
        /// empty, the registered first language is used; if both are empty, the user is asked to
        /// pick one. The language name is mapped to a code and checked for availability for this
        /// course. The URL is then defaultUrl/bizdata/{courseId}/{code}.xml, so course "c1" with
        /// code "fr" gives .../bizdata/c1/fr.xml.
        /// </summary>
        private void linkLabel_loadDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CleanVerifyArea(true);

            string lanName = this.comboBox_language.Text;
            if (String.IsNullOrEmpty(lanName))
            {
                lanName = Utilities.registerFirstLanguage;
            }
            if (String.IsNullOrEmpty(lanName))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "Please select your language for localized explanation.", "info");
                return;
            }

            string lanCode = leHelper.GetCodeByCultureName(lanName);
            if (leHelper.DefaultIsAvailableByCode(lanCode, Utilities.courseId) == false)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "Your specified languange is not available.", "info");
                return;
            }
            string urlLE = Utilities.defaultUrl + "/bizdata/" + Utilities.courseId + "/" + lanCode + ".xml";
            string localFile = Utilities.GetDataPath() + "\\tempDownload.dat";
            // The download goes to the same temporary file that LoadFileToTableJob reads from.
            InternetOps internetOps = new InternetOps(urlLE, localFile, 0, new AppendOKJob(this.LoadFileToTableJob), caller);
            internetOps.DownLoadFile100K();
        }

        /// <summary>
        /// Clears loadDoc so a later Verify click cannot act on a document left from an earlier
        /// load. The file itself is loaded in openFileDialog_FileOk.
        /// </summary>
        private void linkLabel_loadLocal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            loadDoc = null;
            this.openFileDialog.AddExtension = true;
            this.openFileDialog.CheckFileExists = true;
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.Title = "Load Localized Explanation File";
            this.openFileDialog.Filter = "xml files (*.xml)|*.xml";
            DialogResult dr = this.openFileDialog.ShowDialog();
        }

        /// <summary>
        /// Loads a saved explanation file: an XML document whose root value attribute holds a
        /// Base64-encoded words document. The bytes are decoded into the temporary file and read
        /// back as words. A file without a vendor_code attribute, or any failure while decoding or
        /// reading, is rejected with one message. After that, the vendor-code controls are filled
        /// from the file. If need_code is "1", the user must already be registered and must give a
        /// key that dicHelper.VerifyLEKey accepts before LoadFromFile runs.
        /// </summary>
        private void LoadFileToTable(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            {
                XmlDocument xDoc = new XmlDocument();
                try
                {
                    doc.Load(fileName);
                    byte[] bytes = System.Convert.FromBase64String(doc.DocumentElement.GetAttribute("value"));
                    // FileMode.CreateNew throws if the file exists, so any old temporary file is
                    // deleted first.
                    if (File.Exists(Utilities.GetDataPath() + "\\tempdiclan.ann"))
                    {
                        File.Delete(Utilities.GetDataPath() + "\\tempdiclan.ann");
                    }
                    using (FileStream fileStream = new FileStream(Utilities.GetDataPath() + "\\tempdiclan.ann", FileMode.CreateNew))
                    {
                        fileStream.Write(bytes, 0, bytes.Length);
                        fileStream.Close();
                    }
                    Utilities.ReadFromXML(xDoc, Utilities.GetDataPath(), "tempdiclan", "<words />");
                    // The vendor_code attribute is always written by SaveLPANNFile, so it marks a
                    // real explanation file.
                    if (xDoc.DocumentElement.HasAttribute("vendor_code") == false)
                    {
                        Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "This is not a localized explanation file. Please double check.", "info");
                        return;
                    }
                }
                catch
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "This is not a localized explanation file. Please double check.", "info");
                    return;
                }
                // loadDoc is set before any key check, so a failed check can be retried later
                // through VerifyLEKey.
                this.loadDoc = xDoc;
                // The checks touch controls. When this runs off the UI thread, as it may from the
                // download callback, the same checks are posted to the UI thread and this call
                // returns at once.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(delegate()
					{
					    checkBox_vendorCode.Checked = this.loadDoc.DocumentElement.GetAttribute("need_code").Equals("1");
                        textBox_vendorCode.Text = this.loadDoc.DocumentElement.GetAttribute("vendor_code");
                        if (xDoc.DocumentElement.GetAttribute("need_code").Equals("1"))
                        {
                            if (Utilities.registerVerify == false)
                            {
                                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "You need input Basic Key before load this localized explanation file.\r\nPlease go to Course Panel to verify Basic Key at first.", "info");
                                return;
                            }
                            // A blank key box is filled from the key stored for this course before
                            // the check.
                            if (String.IsNullOrEmpty(this.textBox_verify.Text.Trim()))
                            {
                                this.textBox_verify.Text = courseFilesLE.GetKeyByCode(Utilities.courseId);
                            }
                            if (String.IsNullOrEmpty(this.textBox_verify.Text) || dicHelper.VerifyLEKey(Utilities.courseId, Utilities.registerEmail, this.loadDoc.DocumentElement.GetAttribute("vendor_code"), this.textBox_verify.Text) == false)
                            {
                                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "This third party file needs special Registry Key to load. Please input and verify.", "info");
                                this.label_verify.Enabled = true;
                                this.textBox_verify.Enabled = true;
                                this.linkLabel_verify.Enabled = true;
                                return;
                            }
                        }
                        this.LoadFromFile();
					}));
                    // Returning here keeps the LoadFromFile call below from running on the wrong
                    // thread; the posted delegate makes that call itself.
                    return;
                }
                else
                {
                    // Same checks as in the posted delegate, run directly when already on the UI
                    // thread.
                    this.checkBox_vendorCode.Checked = this.loadDoc.DocumentElement.GetAttribute("need_code").Equals("1");
                    this.textBox_vendorCode.Text = this.loadDoc.DocumentElement.GetAttribute("vendor_code");
                    if (xDoc.DocumentElement.GetAttribute("need_code").Equals("1"))
                    {
                        if (Utilities.registerVerify == false)
                        {
                            Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "You need input Basic Key before load this localized explanation file.\r\nPlease go to Course Panel to verify Basic Key at first.", "info");
                            return;
                        }
                        if (String.IsNullOrEmpty(this.textBox_verify.Text.Trim()))
                        {
                            this.textBox_verify.Text = courseFilesLE.GetKeyByCode(Utilities.courseId);
                        }
                        if (String.IsNullOrEmpty(this.textBox_verify.Text) || dicHelper.VerifyLEKey(Utilities.courseId, Utilities.registerEmail, this.loadDoc.DocumentElement.GetAttribute("vendor_code"), this.textBox_verify.Text) == false)
                        {
                            Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "This third party file needs special Registry Key to load. Please input and verify.", "info");
                            this.label_verify.Enabled = true;
                            this.textBox_verify.Enabled = true;
                            this.linkLabel_verify.Enabled = true;
                            return;
                        }
                    }
                }
            }
            // Reached only from the direct branch, after the file was accepted.
            this.LoadFromFile();
            return;
        }

        /// <summary>
        /// Checks the typed key against the pending loadDoc and shows it when the key passes or no
        /// key is needed. A failed check enables the key-entry controls again and leaves loadDoc in
        /// place for another try. Called from the Verify link, from Enter in the key box, and from
        /// RefreshByCurrentCourse.
        /// </summary>
        private void VerifyLEKey()
        {
            if (this.loadDoc == null)
            {
                return;
            }
            if (this.loadDoc.DocumentElement.GetAttribute("need_code").Equals("1"))
            {
                if (String.IsNullOrEmpty(this.textBox_verify.Text) || dicHelper.VerifyLEKey(Utilities.courseId, Utilities.registerEmail, this.loadDoc.DocumentElement.GetAttribute("vendor_code"), this.textBox_verify.Text) == false)
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "Failed to verify registry key (for third party's localized explanation file). \r\nPlease ensure the key is for current email and selected course.\r\n\r\nContact with " + Utilities.defaultGeneralAnswer + " for any questions.", "Warning");
                    this.label_verify.Enabled = true;
                    this.textBox_verify.Enabled = true;
                    this.linkLabel_verify.Enabled = true;
                }
                else
                {
                    this.textBox_vendorCode.Text = this.loadDoc.DocumentElement.GetAttribute("vendor_code");
                    this.LoadFromFile();
                }
            }
            else
            {
                this.textBox_vendorCode.Text = this.loadDoc.DocumentElement.GetAttribute("vendor_code");
                LoadFromFile();
            }
        }

        /// <summary>
        /// Joins loadDoc onto the course word list and fills the grid. The file's guid and
        /// Explanation2 pairs go into a DataTable keyed by guid. Then each word in the course file
        /// becomes one grid row, with the explanation found for its guid or an empty one. The grid
        /// therefore follows the course's words and order, not the file's. A course with 3 words
        /// and a file matching 2 of them gives 3 rows, one with a blank localized explanation.
        /// </summary>
        private void LoadFromFile()
        {
            if (this.loadDoc == null)
            {
                return;
            }
            XmlDocument docDir = new XmlDocument();
            Utilities.ReadFromXML(docDir, Utilities.GetDataPath(), courseFiles.GetFileNameByCode(Utilities.courseId), "<items />");
            DataTable dt = new DataTable();
            dt.Columns.Add("guid", System.Type.GetType("System.String"));
            dt.Columns.Add("Explanation2", System.Type.GetType("System.String"));

            {
                XmlNodeList xnl = this.loadDoc.DocumentElement.ChildNodes;
                for (int i = 0; i < xnl.Count; i++)
                {
                    XmlElement xe = (XmlElement)xnl[i];
                    DataRow dr = dt.NewRow();
                    string value = Utilities.GetElementAttribute(xe, "Explanation2", "");
                    dr["Explanation2"] = value;
                    // A word element with no guid gets a new braced guid, so it cannot match any
                    // course word.
                    value = Utilities.GetElementAttribute(xe, "guid", Guid.NewGuid().ToString("b"));
                    dr["guid"] = value;
                    dt.Rows.Add(dr);
                }
            }
            // 设定ID为主键
            {
                // With guid as primary key, adding a second row with the same guid throws
                // ConstraintException.
                DataColumn[] keys = new DataColumn[1];
                keys[0] = dt.Columns["guid"];
                dt.PrimaryKey = keys;
            }
            // The grid is only touched on the UI thread; off it, the fill is posted with
            // BeginInvoke.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate()
				{
				    m_grid.Rows.Clear();

                    XmlNodeList xnl2 = docDir.DocumentElement.ChildNodes;
                    for (int o = 0; o < xnl2.Count; o++)
                    {
                        XmlElement xe = (XmlElement)xnl2[o];
                        DataRow drSelect = dicHelper.GetRowByGuidEx(dt, xe.GetAttribute("guid"));
                        string exp = "";
                        if (drSelect != null)
                        {
                            exp = drSelect["Explanation2"].ToString();
                        }
                        m_grid.Rows.Add();
                        DataGridViewRow row = m_grid.Rows[m_grid.RowCount - 1];
                        row.Cells["Word"].Value = xe.GetAttribute("Word");
                        row.Cells["guid"].Value = xe.GetAttribute("guid");
                        row.Cells["Explanation2"].Value = exp;
                        row.Cells["Explanation"].Value = xe.GetAttribute("Explanation");
                    }

                    // The combo box takes the language stored in the file. localLanguage is set
                    // first, so the SelectedIndexChanged handler sees matching values and does not
                    // ask.
                    localLanguage = Utilities.GetElementAttribute(this.loadDoc.DocumentElement, "local_language", "");
                    comboBox_language.Text = localLanguage;
                    // The count is the number of course words shown, not the number of entries in
                    // the file.
                    labelInfo = "Load from file: " + System.Convert.ToString(xnl2.Count) + " words";
                    label_loadInfo.Text = labelInfo;
                    showCurrenRow(null);
				}));
            }
            else
            {
                m_grid.Rows.Clear();

                XmlNodeList xnl = docDir.DocumentElement.ChildNodes;
                for (int i = 0; i < xnl.Count; i++)
                {
                    XmlElement xe = (XmlElement)xnl[i];
                    DataRow drSelect = dicHelper.GetRowByGuidEx(dt, xe.GetAttribute("guid"));
                    string exp = "";
                    if (drSelect != null)
                    {
                        exp = drSelect["Explanation2"].ToString();
                    }
                    m_grid.Rows.Add();
                    DataGridViewRow row = m_grid.Rows[m_grid.RowCount - 1];
                    row.Cells["Word"].Value = xe.GetAttribute("Word");
                    row.Cells["guid"].Value = xe.GetAttribute("guid");
                    row.Cells["Explanation2"].Value = exp;
                    row.Cells["Explanation"].Value = xe.GetAttribute("Explanation");
                }

                localLanguage = Utilities.GetElementAttribute(this.loadDoc.DocumentElement, "local_language", "");
                comboBox_language.Text = localLanguage;
                labelInfo = "Load from file: " + System.Convert.ToString(xnl.Count) + " words";
                label_loadInfo.Text = labelInfo;
                showCurrenRow(null);
            }
        }

        /// <summary>
        /// Asks for a URL and downloads it into the same temporary file and callback as the default
        /// download. The answer array holds the button result in slot 0 and the text in slot 1; a
        /// cancel or an empty URL does nothing.
        /// </summary>
        private void linkLabel_loadInternet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CleanVerifyArea(true);
            string[] InputAns;
            InputAns = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Download Third Party File", "Please input Url of localized explanation file:", "goon", 256, 0, "");
            if (InputAns[0].Equals("ok") && !String.IsNullOrEmpty(InputAns[1]))
            {
                string urlLE = InputAns[1];
                string localFile = Utilities.GetDataPath() + "\\tempDownload.dat";
                InternetOps internetOps = new InternetOps(urlLE, localFile, 0, new AppendOKJob(this.LoadFileToTableJob), caller);
                internetOps.DownLoadFile100K();
            }
        }

        /// <summary>
        /// Reads the course's stored explanation file (an empty words document if there is none),
        /// makes it the pending loadDoc, and runs it through VerifyLEKey.
        /// </summary>
        private void RefreshByCurrentCourse()
        {
            this.Cursor = Cursors.WaitCursor;
            System.Xml.XmlDocument doc = new XmlDocument();
            Utilities.ReadFromXML(doc, Utilities.GetDataPath(), courseFilesLE.GetFileNameByCode(Utilities.courseId), "<words />");
            this.loadDoc = doc;
            this.VerifyLEKey();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the grid from the caller's main dictionary, including its current localized
        /// explanations, and takes the language from the user node's register_first_language. These
        /// rows do not come from a file, so the vendor-code settings are cleared.
        /// </summary>
        private void linkLabel_refreshByContent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CleanVerifyArea(true);
            this.Cursor = Cursors.WaitCursor;
            m_grid.Rows.Clear();
            DataTable dt = caller.GetMainDic();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                m_grid.Rows.Add();
                DataGridViewRow row = m_grid.Rows[m_grid.RowCount - 1];
                row.Cells["Word"].Value = dr["Word"].ToString();
                row.Cells["guid"].Value = dr["guid"].ToString();
                row.Cells["Explanation"].Value = dr["Explanation"].ToString();
                row.Cells["Explanation2"].Value = dr["Explanation2"].ToString();
            }

            localLanguage = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "register_first_language", "");
            comboBox_language.Text = localLanguage;

            checkBox_vendorCode.Checked = false;
            textBox_vendorCode.Text = "";

            labelInfo = "Load corrent content: " + dt.Rows.Count + " words";
            label_loadInfo.Text = labelInfo;
            showCurrenRow(null);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Changes are accepted without asking when no language is set yet, when the new text is
        /// empty, or when it equals the current one. Otherwise the user is asked to confirm. A
        /// refusal puts back the old text; if that raises this event again, the values now match
        /// and the first branch returns.
        /// </summary>
        private void comboBox_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.localLanguage) || String.IsNullOrEmpty(this.comboBox_language.Text) || this.localLanguage.Equals(this.comboBox_language.Text))
            {
                this.localLanguage = this.comboBox_language.Text;
                return;
            }
            string[] InputAns = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Localized Explanation", "Do you ensure to change local language " + this.localLanguage + " to " + this.comboBox_language.Text + " ?", "ask", 0, 0);
            if (InputAns[0].Equals("ok"))
            {
                localLanguage = this.comboBox_language.Text;
            }
            else
            {
                this.comboBox_language.Text = this.localLanguage;
            }
        }

        /// <summary>
        /// Needs a language, then asks for confirmation. ApplyLocalExplanation is set as the input
        /// box's OK job only for this one ShowAsk call and reset to null after it, so it is not
        /// left attached for other prompts.
        /// </summary>
        private void linkLabel_apply_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (String.IsNullOrEmpty(this.comboBox_language.Text))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "Please select local language before apply current localized explanations", "info");
                return;
            }
            Utilities.g_AnneInputBox.appendOKJob = new AppendOKJob(ApplyLocalExplanation);
            Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Localized Explanation", "Do you ensure to update localized explanation of current content as " + this.comboBox_language.Text + " ?", "ask", 0, 0);
            Utilities.g_AnneInputBox.appendOKJob = null;
        }

        /// <summary>
        /// Runs when "Apply to Course" is confirmed. It saves the grid as the words file
        /// "le_{courseId}", reads it back, and passes its root to courseFilesLE for the course. It
        /// then stores the key from the key box for the course, copies the explanations into the
        /// main dictionary, and records the language on the user node. Any exception in these steps
        /// gives one warning.
        /// </summary>
        private void ApplyMegerJob()
        {
            this.Cursor = Cursors.WaitCursor;
            bool error = false;
            {
                string courseId = Utilities.courseId;
                string DataPath = Utilities.GetDataPath();
                string fileName = "le_" + courseId;
                try
                {
                    // The file has to be written before it is read back below.
                    this.SaveLPANNFile(fileName);
                    XmlDocument xmlDoc1 = new XmlDocument();
                    Utilities.ReadFromXML(xmlDoc1, DataPath, fileName, "<item />");
                    courseFilesLE.ModifyCourseFileLEAttribute(xmlDoc1.DocumentElement, courseId);
                    courseFilesLE.SetKeyByCode(Utilities.courseId, this.textBox_verify.Text);
                    RefreshContentLE(xmlDoc1);
                    caller.gVars.curUsrNode.SetAttribute("register_first_language", comboBox_language.Text);
                }
                catch
                {
                    error = true;
                }
            }
            if (error)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", "Failed to apply. Please check your inputting and try again.", "warning");
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies Explanation2 from each word element into the main dictionary row with the same
        /// guid. Elements with no matching row are skipped. An element without a guid falls back to
        /// the literal default given here.
        /// </summary>
        private void RefreshContentLE(XmlDocument doc)
        {
            XmlNodeList xnl = doc.DocumentElement.ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                XmlElement xe = (XmlElement)xnl[i];
                DataRow dr = caller.GetMainDicRowByGuid(Utilities.GetElementAttribute(xe, "guid", "1234"));
                if (dr != null)
                {
                    dr["Explanation2"] = Utilities.GetElementAttribute(xe, "Explanation2", "");
                }
            }
        }

        /// <summary>
        /// Same guard and OK-job pattern as the apply link, but the job is ApplyMegerJob, which
        /// also updates the course's stored explanation file.
        /// </summary>
        private void linkLabel_merge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (String.IsNullOrEmpty(this.comboBox_language.Text))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", "Please select local language before apply and merge current localized explanations", "info");
                return;
            }
            Utilities.g_AnneInputBox.appendOKJob = new AppendOKJob(ApplyMegerJob);
            Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Localized Explanation", "Do you ensure to update localized explanation of current course as " + this.comboBox_language.Text + " ?", "ask", 0, 0);
            Utilities.g_AnneInputBox.appendOKJob = null;
        }

        /// <summary>
        /// Lists every missing input under one prefix. If anything was added, the text no longer
        /// equals the bare prefix, so the message is shown and saving stops. For example, no
        /// language plus a checked vendor-code box with a blank code shows both lines. A vendor
        /// code is required only when the box is checked.
        /// </summary>
        private void linkLabel_saveLocal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string noteTxt = "Before save localized explanation file, please input: \r\n";
            if (String.IsNullOrEmpty(this.comboBox_language.Text))
            {
                noteTxt += "\r\nLocal language";
            }
            if (this.checkBox_vendorCode.Checked && String.IsNullOrEmpty(this.textBox_vendorCode.Text.Trim()))
            {
                noteTxt += "\r\nThird Party Code";
            }
            if (!noteTxt.Equals("Before save localized explanation file, please input: \r\n"))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Localized Explanation", noteTxt, "info");
                return;
            }
            this.saveFileDialog.AddExtension = true;
            this.saveFileDialog.CheckPathExists = true;
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Title = "Save Localized Explanation File";
            this.saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            this.saveFileDialog.ShowDialog();
        }

        /// <summary>
        /// Copies each grid row's Explanation2 into the main dictionary row with the same guid.
        /// Rows the dictionary lacks are skipped. The language is then recorded as the user's first
        /// language.
        /// </summary>
        private void ApplyLocalExplanation()
        {
            this.Cursor = Cursors.WaitCursor;
            for (int j = 0; j < this.m_grid.Rows.Count; j++)
            {
                DataGridViewRow dr = this.m_grid.Rows[j];
                DataRow drSource = caller.GetMainDicRowByGuid(dr.Cells["guid"].Value.ToString());
                if (drSource != null)
                {
                    drSource["Explanation2"] = dr.Cells["Explanation2"].Value.ToString();
                }
            }
            caller.gVars.curUsrNode.SetAttribute("register_first_language", comboBox_language.Text);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the grid's explanations into the "dictionary2" file in the folder named
        /// {userId}_{course_id} under the default data path. Only word elements whose guid appears
        /// in the grid are changed. The root's local_language is also set to the chosen language.
        /// </summary>
        private void MergeLocalExplanation()
        {
            this.Cursor = Cursors.WaitCursor;
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("guid", System.Type.GetType("System.String"));
            dt2.Columns.Add("Explanation2", System.Type.GetType("System.String"));

            // 设定ID为主键
            {
                // Keying by guid makes GetRowByGuid a key lookup. Duplicate guids in the grid
                // would throw when the rows are added.
                DataColumn[] keys = new DataColumn[1];
                keys[0] = dt2.Columns["guid"];
                dt2.PrimaryKey = keys;
            }

            for (int j = 0; j < this.m_grid.Rows.Count; j++)
            {
                DataGridViewRow dr = this.m_grid.Rows[j];
                DataRow dr2 = dt2.NewRow();
                dr2["guid"] = dr.Cells["guid"].Value.ToString();
                dr2["Explanation2"] = dr.Cells["Explanation2"].Value.ToString();
                dt2.Rows.Add(dr2);
            }

            XmlDocument docDir = new XmlDocument();
            Utilities.ReadFromXML(docDir, Utilities.defaultDataPath + "\\" + caller.gVars.curUserId + "_" + caller.gVars.curUsrNode.GetAttribute("course_id"), "dictionary2", "<items />");
            XmlNodeList xnl2 = docDir.DocumentElement.ChildNodes;
            for (int j = 0; j < xnl2.Count; j++)
            {
                XmlNode xe = xnl2[j];
                DataRow dr2 = dicHelper.GetRowByGuid(dt2, ((XmlElement)xe).GetAttribute("guid"));
                if (dr2 != null)
                {
                    ((XmlElement)xe).SetAttribute("Explanation2", dr2["Explanation2"].ToString());
                }
            }
            docDir.DocumentElement.SetAttribute("local_language", comboBox_language.Text);
            Utilities.SaveXML(docDir, Utilities.defaultDataPath + "\\" + caller.gVars.curUserId + "_" + caller.gVars.curUsrNode.GetAttribute("course_id"), "dictionary2");
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Enter and F3 move to the next row and F2 to the previous one, matching the Previous (F2)
        /// and Next (F3) links.
        /// </summary>
        private void textBox_explanation_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DownRecord();
            }
            else if (e.KeyCode == Keys.F2)
            {
                UpRecord();
            }
            else if (e.KeyCode == Keys.F3)
            {
                DownRecord();
            }
        }

        private void textBox_word_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DownRecord();
            }
            else if (e.KeyCode == Keys.F2)
            {
                UpRecord();
            }
            else if (e.KeyCode == Keys.F3)
            {
                DownRecord();
            }
        }

        private void textBox_explanation2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DownRecord();
            }
            else if (e.KeyCode == Keys.F2)
            {
                UpRecord();
            }
            else if(e.KeyCode==Keys.F3)
            {
                DataGridViewRow dr = m_grid.CurrentRow;
                if (dr == null)
                {
                    return;
                }
                DownRecord();
            }
        }
        private void textBox_explanation2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The grid is the only store for edits. Each keystroke is written, trimmed, into the
        /// current row's Explanation2 cell, and saving or applying reads it from there.
        /// </summary>
        private void textBox_explanation2_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow dr = m_grid.CurrentRow;
            if (dr == null)
            {
                return;
            }
            dr.Cells["Explanation2"].Value = textBox_explanation2.Text.Trim();
        }

        private void linkLabel_previous_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpRecord();
        }

        private void linkLabel_next_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DownRecord();
        }

        private void LocalizedExplanation_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Moves the selection one row down and shows that row. On the last row it does nothing,
        /// and exceptions are dropped.
        /// </summary>
        private void DownRecord()
        {
            DataGridViewRow dr = m_grid.CurrentRow;
            if (dr == null)
            {
                return;
            }

            try
            {
                int i = m_grid.Rows.IndexOf(dr);
                if (i + 1 < (m_grid.Rows.Count))
                {
                    dr = m_grid.Rows[i + 1];
                    dr.Selected = true;
                    showCurrenRow(dr);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the selection one row up and shows that row. On the first row it does nothing, and
        /// exceptions are dropped.
        /// </summary>
        private void UpRecord()
        {
            DataGridViewRow dr = m_grid.CurrentRow;
            if (dr == null)
            {
                return;
            }

            try
            {
                int i = m_grid.Rows.IndexOf(dr);
                if (i - 1 >= 0)
                {
                    dr = m_grid.Rows[i - 1];
                    dr.Selected = true;
                    showCurrenRow(dr);
                }
            }
            catch
            {
            }
        }

        private void textBox_verify_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                VerifyLEKey();
            }
        }

        private void linkLabel_verify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            VerifyLEKey();
        }

        /// <summary>
        /// Disables the key label, box and Verify link. With cleanKey true it also empties the key
        /// box, so the next check starts without a typed key.
        /// </summary>
        private void CleanVerifyArea(bool cleanKey)
        {
            label_verify.Enabled = false;
            textBox_verify.Enabled = false;
            linkLabel_verify.Enabled = false;
            if (cleanKey)
            {
                textBox_verify.Text = "";
            }
        }

        /// <summary>
        /// Calls the grid helper's header double-click handler directly, with null sender and args,
        /// to open its features from a link.
        /// </summary>
        private void linkLabel_gridHelper_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.gridHelperLE.grid_ColumnHeaderMouseDoubleClick(null, null);
        }

        private void LocalizedExplanation_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Quotes a string as an XPath literal. XPath 1.0 has no escape inside literals, so a value
        /// with no apostrophe goes in single quotes ("abc" gives 'abc'), and one with only
        /// apostrophes goes in double quotes (O'Neil gives "O'Neil"). A value with both is split at
        /// each apostrophe and joined with concat. For a'b"c the Replace gives a',"'",'b"c, and the
        /// result is concat('a',"'",'b"c').
        /// </summary>
        private static string XPathLiteral(string value)
        {
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Fills blank localized explanations from three back-end sources in turn: the languages
        /// file by guid, then two materials files by word. Each pass only touches cells that are
        /// still empty, so an earlier source wins over a later one. The second and third passes put
        /// a fixed letter before the text they copy.
        /// </summary>
        private void linkLabel_chineseLookup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int i = 0;
            {
                XmlDocument docLang = new XmlDocument();
                Utilities.ReadFromXML(docLang, Utilities.defaultBackEndMGN + "\\dic\\languages", "led_zhchs", "<item />");
                for (int j = 0; j < this.m_grid.Rows.Count; j++)
                {
                    DataGridViewRow dr = this.m_grid.Rows[j];
                    if (String.IsNullOrEmpty(dr.Cells["Explanation2"].Value.ToString()))
                    {
                        // The guid is quoted through XPathLiteral so any quote in a value cannot
                        // break the query.
                        XmlNode xe = docLang.DocumentElement.SelectSingleNode("//word[@guid=" + XPathLiteral(dr.Cells["guid"].Value.ToString()) + "]");
                        if (xe != null)
                        {
                            i++;
                            dr.Cells["Explanation2"].Value = ((XmlElement)xe).GetAttribute("Explanation2");
                        }
                    }
                }
            }
            {
                i = 0;
                XmlDocument doc = new XmlDocument();
                i = 0;
                doc.Load(Utilities.defaultBackEndDAT + "\\materials\\gre_dc.xml");
                for (int j = 0; j < this.m_grid.Rows.Count; j++)
                {
                    DataGridViewRow dr = this.m_grid.Rows[j];
                    if (String.IsNullOrEmpty(dr.Cells["Explanation2"].Value.ToString()))
                    {
                        XmlNode xe = doc.DocumentElement.SelectSingleNode("//t[@w=" + XPathLiteral(dr.Cells["Word"].Value.ToString()) + "]");
                        if (xe != null)
                        {
                            i++;
                            dr.Cells["Explanation2"].Value = "z" + ((XmlElement)xe).GetAttribute("c");
                        }
                    }
                }
            }
            {
                i = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(Utilities.defaultBackEndDAT + "\\materials\\star_dc.xml");
                for (int j = 0; j < this.m_grid.Rows.Count; j++)
                {
                    DataGridViewRow dr = this.m_grid.Rows[j];
                    if (String.IsNullOrEmpty(dr.Cells["Explanation2"].Value.ToString()))
                    {
                        XmlNode xe = doc.DocumentElement.SelectSingleNode("//w[@d=" + XPathLiteral(dr.Cells["Word"].Value.ToString()) + "]");
                        if (xe != null)
                        {
                            i++;
                            dr.Cells["Explanation2"].Value = "x" + ((XmlElement)xe).GetAttribute("t");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a word element to the back-end languages file for each grid guid not already in it,
        /// holding the row's current Explanation2, then saves the file. Guids already in the file
        /// keep their stored explanation.
        /// </summary>
        private void linkLabel_chineseMerge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int i = 0;
            XmlDocument docLang = new XmlDocument();
            Utilities.ReadFromXML(docLang, Utilities.defaultBackEndMGN + "\\dic\\languages", "led_zhchs", "<item />");
            for (int j = 0; j < this.m_grid.Rows.Count; j++)
            {
                DataGridViewRow dr = this.m_grid.Rows[j];
                XmlNode xe = docLang.DocumentElement.SelectSingleNode("//word[@guid=" + XPathLiteral(dr.Cells["guid"].Value.ToString()) + "]");
                if (xe == null)
                {
                    XmlElement xer = docLang.CreateElement("word");
                    xer.SetAttribute("guid", dr.Cells["guid"].Value.ToString());
                    xer.SetAttribute("Explanation2", dr.Cells["Explanation2"].Value.ToString());
                    docLang.DocumentElement.AppendChild(xer);
                    i++;
                }
            }
            Utilities.SaveXML(docLang, Utilities.defaultBackEndMGN + "\\dic\\languages", "led_zhchs");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are children of this
            // control and are disposed by the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The grid is read-only, single-select, and users cannot
        /// add or delete rows, so rows change only through this class's code. textBox_word and
        /// textBox_explanation are read-only, which leaves textBox_explanation2 as the one place to
        /// edit. Grid clicks, key handlers, link handlers, the combo box and the checkbox are wired
        /// here; the dialog FileOk handlers are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_language = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.linkLabel_refreshByContent = new System.Windows.Forms.LinkLabel();
            this.linkLabel_verify = new System.Windows.Forms.LinkLabel();
            this.textBox_verify = new System.Windows.Forms.TextBox();
            this.label_verify = new System.Windows.Forms.Label();
            this.linkLabel_loadInternet = new System.Windows.Forms.LinkLabel();
            this.linkLabel_loadLocal = new System.Windows.Forms.LinkLabel();
            this.linkLabel_loadDefault = new System.Windows.Forms.LinkLabel();
            this.linkLabel_refresh = new System.Windows.Forms.LinkLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.linkLabel_merge = new System.Windows.Forms.LinkLabel();
            this.checkBox_vendorCode = new System.Windows.Forms.CheckBox();
            this.textBox_vendorCode = new System.Windows.Forms.TextBox();
            this.label_vendorCode = new System.Windows.Forms.Label();
            this.linkLabel_saveLocal = new System.Windows.Forms.LinkLabel();
            this.linkLabel_apply = new System.Windows.Forms.LinkLabel();
            this.m_grid = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_word = new System.Windows.Forms.TextBox();
            this.textBox_explanation = new System.Windows.Forms.TextBox();
            this.textBox_explanation2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label_loadInfo = new System.Windows.Forms.Label();
            this.linkLabel_previous = new System.Windows.Forms.LinkLabel();
            this.linkLabel_next = new System.Windows.Forms.LinkLabel();
            this.linkLabel_gridHelper = new System.Windows.Forms.LinkLabel();
            this.linkLabel_chineseLookup = new System.Windows.Forms.LinkLabel();
            this.linkLabel_chineseMerge = new System.Windows.Forms.LinkLabel();
            this.label_noteMsg = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(441, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Local Language";
            // 
            // comboBox_language
            // 
            this.comboBox_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_language.FormattingEnabled = true;
            this.comboBox_language.Location = new System.Drawing.Point(440, 21);
            this.comboBox_language.Name = "comboBox_language";
            this.comboBox_language.Size = new System.Drawing.Size(190, 21);
            this.comboBox_language.TabIndex = 1;
            this.comboBox_language.SelectedIndexChanged += new System.EventHandler(this.comboBox_language_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(423, 74);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.linkLabel_refreshByContent);
            this.tabPage1.Controls.Add(this.linkLabel_verify);
            this.tabPage1.Controls.Add(this.textBox_verify);
            this.tabPage1.Controls.Add(this.label_verify);
            this.tabPage1.Controls.Add(this.linkLabel_loadInternet);
            this.tabPage1.Controls.Add(this.linkLabel_loadLocal);
            this.tabPage1.Controls.Add(this.linkLabel_loadDefault);
            this.tabPage1.Controls.Add(this.linkLabel_refresh);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(415, 48);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Load";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // linkLabel_refreshByContent
            // 
            this.linkLabel_refreshByContent.AutoSize = true;
            this.linkLabel_refreshByContent.Location = new System.Drawing.Point(12, 8);
            this.linkLabel_refreshByContent.Name = "linkLabel_refreshByContent";
            this.linkLabel_refreshByContent.Size = new System.Drawing.Size(78, 13);
            this.linkLabel_refreshByContent.TabIndex = 9;
            this.linkLabel_refreshByContent.TabStop = true;
            this.linkLabel_refreshByContent.Text = "Content Words";
            this.linkLabel_refreshByContent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_refreshByContent_LinkClicked);
            // 
            // linkLabel_verify
            // 
            this.linkLabel_verify.AutoSize = true;
            this.linkLabel_verify.Location = new System.Drawing.Point(375, 26);
            this.linkLabel_verify.Name = "linkLabel_verify";
            this.linkLabel_verify.Size = new System.Drawing.Size(33, 13);
            this.linkLabel_verify.TabIndex = 8;
            this.linkLabel_verify.TabStop = true;
            this.linkLabel_verify.Text = "Verify";
            this.linkLabel_verify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_verify_LinkClicked);
            // 
            // textBox_verify
            // 
            this.textBox_verify.Location = new System.Drawing.Point(281, 24);
            this.textBox_verify.Name = "textBox_verify";
            this.textBox_verify.Size = new System.Drawing.Size(87, 20);
            this.textBox_verify.TabIndex = 7;
            this.textBox_verify.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_verify_KeyUp);
            // 
            // label_verify
            // 
            this.label_verify.AutoSize = true;
            this.label_verify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_verify.Location = new System.Drawing.Point(38, 26);
            this.label_verify.Name = "label_verify";
            this.label_verify.Size = new System.Drawing.Size(239, 13);
            this.label_verify.TabIndex = 6;
            this.label_verify.Text = "This is a third party file, please input Registry Key ";
            // 
            // linkLabel_loadInternet
            // 
            this.linkLabel_loadInternet.AutoSize = true;
            this.linkLabel_loadInternet.Location = new System.Drawing.Point(300, 8);
            this.linkLabel_loadInternet.Name = "linkLabel_loadInternet";
            this.linkLabel_loadInternet.Size = new System.Drawing.Size(62, 13);
            this.linkLabel_loadInternet.TabIndex = 5;
            this.linkLabel_loadInternet.TabStop = true;
            this.linkLabel_loadInternet.Text = "Internet File";
            this.linkLabel_loadInternet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loadInternet_LinkClicked);
            // 
            // linkLabel_loadLocal
            // 
            this.linkLabel_loadLocal.AutoSize = true;
            this.linkLabel_loadLocal.Location = new System.Drawing.Point(242, 8);
            this.linkLabel_loadLocal.Name = "linkLabel_loadLocal";
            this.linkLabel_loadLocal.Size = new System.Drawing.Size(52, 13);
            this.linkLabel_loadLocal.TabIndex = 4;
            this.linkLabel_loadLocal.TabStop = true;
            this.linkLabel_loadLocal.Text = "Local File";
            this.linkLabel_loadLocal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loadLocal_LinkClicked);
            // 
            // linkLabel_loadDefault
            // 
            this.linkLabel_loadDefault.AutoSize = true;
            this.linkLabel_loadDefault.Location = new System.Drawing.Point(175, 8);
            this.linkLabel_loadDefault.Name = "linkLabel_loadDefault";
            this.linkLabel_loadDefault.Size = new System.Drawing.Size(60, 13);
            this.linkLabel_loadDefault.TabIndex = 3;
            this.linkLabel_loadDefault.TabStop = true;
            this.linkLabel_loadDefault.Text = "Default File";
            this.linkLabel_loadDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loadDefault_LinkClicked);
            // 
            // linkLabel_refresh
            // 
            this.linkLabel_refresh.AutoSize = true;
            this.linkLabel_refresh.Location = new System.Drawing.Point(94, 8);
            this.linkLabel_refresh.Name = "linkLabel_refresh";
            this.linkLabel_refresh.Size = new System.Drawing.Size(74, 13);
            this.linkLabel_refresh.TabIndex = 2;
            this.linkLabel_refresh.TabStop = true;
            this.linkLabel_refresh.Text = "Course Words";
            this.linkLabel_refresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_refresh_LinkClicked);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.linkLabel_merge);
            this.tabPage2.Controls.Add(this.checkBox_vendorCode);
            this.tabPage2.Controls.Add(this.textBox_vendorCode);
            this.tabPage2.Controls.Add(this.label_vendorCode);
            this.tabPage2.Controls.Add(this.linkLabel_saveLocal);
            this.tabPage2.Controls.Add(this.linkLabel_apply);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(415, 48);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Apply or Save";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // linkLabel_merge
            // 
            this.linkLabel_merge.AutoSize = true;
            this.linkLabel_merge.Location = new System.Drawing.Point(101, 7);
            this.linkLabel_merge.Name = "linkLabel_merge";
            this.linkLabel_merge.Size = new System.Drawing.Size(81, 13);
            this.linkLabel_merge.TabIndex = 11;
            this.linkLabel_merge.TabStop = true;
            this.linkLabel_merge.Text = "Apply to Course";
            this.linkLabel_merge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_merge_LinkClicked);
            // 
            // checkBox_vendorCode
            // 
            this.checkBox_vendorCode.AutoSize = true;
            this.checkBox_vendorCode.Location = new System.Drawing.Point(46, 26);
            this.checkBox_vendorCode.Name = "checkBox_vendorCode";
            this.checkBox_vendorCode.Size = new System.Drawing.Size(153, 17);
            this.checkBox_vendorCode.TabIndex = 10;
            this.checkBox_vendorCode.Text = "Need Registry Key to Load";
            this.checkBox_vendorCode.UseVisualStyleBackColor = true;
            this.checkBox_vendorCode.CheckedChanged += new System.EventHandler(this.checkBox_vendorCode_CheckedChanged);
            // 
            // textBox_vendorCode
            // 
            this.textBox_vendorCode.Location = new System.Drawing.Point(332, 23);
            this.textBox_vendorCode.Name = "textBox_vendorCode";
            this.textBox_vendorCode.Size = new System.Drawing.Size(74, 20);
            this.textBox_vendorCode.TabIndex = 9;
            // 
            // label_vendorCode
            // 
            this.label_vendorCode.AutoSize = true;
            this.label_vendorCode.Location = new System.Drawing.Point(205, 27);
            this.label_vendorCode.Name = "label_vendorCode";
            this.label_vendorCode.Size = new System.Drawing.Size(123, 13);
            this.label_vendorCode.TabIndex = 8;
            this.label_vendorCode.Text = "Third Party Vendor Code";
            // 
            // linkLabel_saveLocal
            // 
            this.linkLabel_saveLocal.AutoSize = true;
            this.linkLabel_saveLocal.Location = new System.Drawing.Point(185, 7);
            this.linkLabel_saveLocal.Name = "linkLabel_saveLocal";
            this.linkLabel_saveLocal.Size = new System.Drawing.Size(73, 13);
            this.linkLabel_saveLocal.TabIndex = 6;
            this.linkLabel_saveLocal.TabStop = true;
            this.linkLabel_saveLocal.Text = "Save to Local";
            this.linkLabel_saveLocal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_saveLocal_LinkClicked);
            // 
            // linkLabel_apply
            // 
            this.linkLabel_apply.AutoSize = true;
            this.linkLabel_apply.Location = new System.Drawing.Point(11, 7);
            this.linkLabel_apply.Name = "linkLabel_apply";
            this.linkLabel_apply.Size = new System.Drawing.Size(85, 13);
            this.linkLabel_apply.TabIndex = 5;
            this.linkLabel_apply.TabStop = true;
            this.linkLabel_apply.Text = "Apply to Content";
            this.linkLabel_apply.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_apply_LinkClicked);
            // 
            // m_grid
            // 
            this.m_grid.AllowUserToAddRows = false;
            this.m_grid.AllowUserToDeleteRows = false;
            this.m_grid.AllowUserToResizeRows = false;
            this.m_grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Location = new System.Drawing.Point(3, 78);
            this.m_grid.MultiSelect = false;
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 20;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_grid.Size = new System.Drawing.Size(630, 242);
            this.m_grid.TabIndex = 7;
            this.m_grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_grid_CellClick);
            this.m_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_grid_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 329);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Word";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 354);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Explanation";
            // 
            // textBox_word
            // 
            this.textBox_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_word.Location = new System.Drawing.Point(72, 326);
            this.textBox_word.Name = "textBox_word";
            this.textBox_word.ReadOnly = true;
            this.textBox_word.Size = new System.Drawing.Size(276, 26);
            this.textBox_word.TabIndex = 10;
            this.textBox_word.TabStop = false;
            this.textBox_word.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_word_KeyUp);
            // 
            // textBox_explanation
            // 
            this.textBox_explanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_explanation.Location = new System.Drawing.Point(72, 355);
            this.textBox_explanation.Multiline = true;
            this.textBox_explanation.Name = "textBox_explanation";
            this.textBox_explanation.ReadOnly = true;
            this.textBox_explanation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_explanation.Size = new System.Drawing.Size(559, 52);
            this.textBox_explanation.TabIndex = 11;
            this.textBox_explanation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_explanation_KeyUp);
            // 
            // textBox_explanation2
            // 
            this.textBox_explanation2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_explanation2.Location = new System.Drawing.Point(72, 409);
            this.textBox_explanation2.Multiline = true;
            this.textBox_explanation2.Name = "textBox_explanation2";
            this.textBox_explanation2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_explanation2.Size = new System.Drawing.Size(559, 49);
            this.textBox_explanation2.TabIndex = 13;
            this.textBox_explanation2.TextChanged += new System.EventHandler(this.textBox_explanation2_TextChanged);
            this.textBox_explanation2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_explanation2_KeyDown);
            this.textBox_explanation2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_explanation2_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 426);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Explanation";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 409);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Localized";
            // 
            // label_loadInfo
            // 
            this.label_loadInfo.AutoSize = true;
            this.label_loadInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label_loadInfo.Location = new System.Drawing.Point(441, 47);
            this.label_loadInfo.Name = "label_loadInfo";
            this.label_loadInfo.Size = new System.Drawing.Size(24, 13);
            this.label_loadInfo.TabIndex = 15;
            this.label_loadInfo.Text = "info";
            // 
            // linkLabel_previous
            // 
            this.linkLabel_previous.AutoSize = true;
            this.linkLabel_previous.Location = new System.Drawing.Point(507, 326);
            this.linkLabel_previous.Name = "linkLabel_previous";
            this.linkLabel_previous.Size = new System.Drawing.Size(69, 13);
            this.linkLabel_previous.TabIndex = 16;
            this.linkLabel_previous.TabStop = true;
            this.linkLabel_previous.Text = "Previous (F2)";
            this.linkLabel_previous.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_previous_LinkClicked);
            // 
            // linkLabel_next
            // 
            this.linkLabel_next.AutoSize = true;
            this.linkLabel_next.Location = new System.Drawing.Point(581, 326);
            this.linkLabel_next.Name = "linkLabel_next";
            this.linkLabel_next.Size = new System.Drawing.Size(50, 13);
            this.linkLabel_next.TabIndex = 17;
            this.linkLabel_next.TabStop = true;
            this.linkLabel_next.Text = "Next (F3)";
            this.linkLabel_next.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_next_LinkClicked);
            // 
            // linkLabel_gridHelper
            // 
            this.linkLabel_gridHelper.AutoSize = true;
            this.linkLabel_gridHelper.Location = new System.Drawing.Point(572, 62);
            this.linkLabel_gridHelper.Name = "linkLabel_gridHelper";
            this.linkLabel_gridHelper.Size = new System.Drawing.Size(60, 13);
            this.linkLabel_gridHelper.TabIndex = 18;
            this.linkLabel_gridHelper.TabStop = true;
            this.linkLabel_gridHelper.Text = "Grid Helper";
            this.linkLabel_gridHelper.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_gridHelper_LinkClicked);
            // 
            // linkLabel_chineseLookup
            // 
            this.linkLabel_chineseLookup.AutoSize = true;
            this.linkLabel_chineseLookup.Location = new System.Drawing.Point(357, 326);
            this.linkLabel_chineseLookup.Name = "linkLabel_chineseLookup";
            this.linkLabel_chineseLookup.Size = new System.Drawing.Size(84, 13);
            this.linkLabel_chineseLookup.TabIndex = 19;
            this.linkLabel_chineseLookup.TabStop = true;
            this.linkLabel_chineseLookup.Text = "Chinese Lookup";
            this.linkLabel_chineseLookup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_chineseLookup_LinkClicked);
            // 
            // linkLabel_chineseMerge
            // 
            this.linkLabel_chineseMerge.AutoSize = true;
            this.linkLabel_chineseMerge.Location = new System.Drawing.Point(357, 340);
            this.linkLabel_chineseMerge.Name = "linkLabel_chineseMerge";
            this.linkLabel_chineseMerge.Size = new System.Drawing.Size(81, 13);
            this.linkLabel_chineseMerge.TabIndex = 20;
            this.linkLabel_chineseMerge.TabStop = true;
            this.linkLabel_chineseMerge.Text = "Chinese Merger";
            this.linkLabel_chineseMerge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_chineseMerge_LinkClicked);
            // 
            // label_noteMsg
            // 
            this.label_noteMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label_noteMsg.Location = new System.Drawing.Point(15, 462);
            this.label_noteMsg.Name = "label_noteMsg";
            this.label_noteMsg.Size = new System.Drawing.Size(608, 28);
            this.label_noteMsg.TabIndex = 21;
            this.label_noteMsg.Text = "label6";
            this.label_noteMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LocalizedExplanation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_noteMsg);
            this.Controls.Add(this.linkLabel_chineseMerge);
            this.Controls.Add(this.linkLabel_chineseLookup);
            this.Controls.Add(this.linkLabel_gridHelper);
            this.Controls.Add(this.linkLabel_next);
            this.Controls.Add(this.linkLabel_previous);
            this.Controls.Add(this.label_loadInfo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_explanation2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_explanation);
            this.Controls.Add(this.textBox_word);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_grid);
            this.Controls.Add(this.comboBox_language);
            this.Controls.Add(this.tabControl1);
            this.Name = "LocalizedExplanation";
            this.Size = new System.Drawing.Size(637, 492);
            this.Load += new System.EventHandler(this.LocalizedExplanation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LocalizedExplanation_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
