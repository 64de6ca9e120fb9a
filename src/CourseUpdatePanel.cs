/*
 * Provides a three-tab account panel: the first tab edits the user's registration details, the
 * second downloads and applies course word data, and the third loads and applies localized
 * explanation files. Every account value is read from and written back as attributes on one shared
 * user XML element (caller.gVars.curUsrNode). Download clicks run SyncMain inside the waiting box;
 * it checks the channel list for a newer version, then writes the decoded course payload to a .ann
 * file in the account folder. Apply clicks run LoadWordData, which reads that file and merges its
 * words into the caller's main dictionary table. Each click handler first sets contentCode,
 * contentName and contentVersion (or tempCode for explanation files), so the shared worker methods
 * act on whichever course that click chose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Windows.Forms;


namespace TalbeRel
{
    /// <summary>
    /// The control is hosted in a parent form: SubmitUser hides ParentForm after a successful save,
    /// so ParentForm must be non-null by then.
    /// </summary>
    public class CourseUpdatePanel : System.Windows.Forms.UserControl
    {
        #region register fields
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_general;
        private System.Windows.Forms.TabPage tabPage_course;
        private System.Windows.Forms.TabPage tabPage_le;
        private System.Windows.Forms.Label label_localLanguage;
        private System.Windows.Forms.TextBox m_registerEmailUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_password;
        private System.Windows.Forms.TextBox textBox_password2;
        private System.Windows.Forms.Label label_password2;
        private System.Windows.Forms.TextBox textBox_password;
        private System.Windows.Forms.Label label_password1;
        private System.Windows.Forms.Label label_userNameExplanation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox m_registerCountry;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox m_registerPostcode;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox m_registerAddress;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox m_registerName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox_localLanguage;
        private System.Windows.Forms.LinkLabel linkLabel_resetGeneral;
        private System.Windows.Forms.Label label_localNameValue;
        private System.Windows.Forms.Label label_courseName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label_courseName2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        #endregion
        private System.Windows.Forms.LinkLabel linkLabel_downloadcore;
        private System.Windows.Forms.Label label_courseDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel linkLabel_updatecore;
        private System.Windows.Forms.RadioButton m_merge;
        private System.Windows.Forms.RadioButton m_append;
        private System.Windows.Forms.RadioButton m_replace;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton m_merge2;
        private System.Windows.Forms.RadioButton m_append2;
        private System.Windows.Forms.RadioButton m_replace2;
        private System.Windows.Forms.LinkLabel linkLabel_updatecourseaddition;
        private System.Windows.Forms.LinkLabel linkLabel_downloadcourseAddition;
        private System.Windows.Forms.Label label_CourseDescription2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_additioncourse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_courseDescription3;
        private System.Windows.Forms.ComboBox comboBox_course;
        private System.Windows.Forms.TextBox textBox_verify;
        private System.Windows.Forms.Label label_verify;
        private System.Windows.Forms.LinkLabel linkLabel_loadInternet;
        private System.Windows.Forms.LinkLabel linkLabel_loadLocal;
        private System.Windows.Forms.LinkLabel linkLabel_loadDefault;
        private System.Windows.Forms.LinkLabel linkLabel_applyLanguageFile;
        private System.Windows.Forms.LinkLabel linkLabel_languageUpdate;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

        /// <summary>
        /// These three fields name the course the download and apply paths work on. They start as
        /// the core course values, and every download or apply click overwrites them before
        /// SyncMain or LoadWordData reads them.
        /// </summary>
        private string contentName = Utilities.contentName;
        private string contentCode = Utilities.courseId;
        private string contentVersion = Utilities.contentVersion;
        /// <summary>
        /// Holds the channel version once a newer one is found. It is reset to "Error" when a
        /// download is cancelled or fails, and SyncMain passes it to ModifyCourseFileAttribute
        /// after a successful download.
        /// </summary>
        private string newVersion = "Error";
        /// <summary>
        /// Set from parameter16 of the matching channel entry and used to build the payload address
        /// "/bizdata/&lt;dicFileName&gt;.xml". If no entry matches, it keeps the value from the
        /// previous download.
        /// </summary>
        private string dicFileName = "";
        #region self var
        /// <summary>
        /// The current user's element, taken by reference from caller.gVars, so attribute changes
        /// made here are seen through gVars by other code without any copying.
        /// </summary>
        private System.Xml.XmlNode userNode;
        private System.Xml.XmlDocument paraDoc;
        private MainForm caller;
        private LocalizedExplanationHelper leHelper;
        /// <summary>
        /// Course data files are tracked under the "course_files" key and localized explanation
        /// files under "course_files_le". Both helpers wrap the same user element.
        /// </summary>
        private CourseFileHelper courseFiles;
        private CourseFileHelper courseFilesLE;
        private DictionaryHelper dicHelper;
        private System.ComponentModel.IContainer components;
        #endregion

        #region construct part

        /// <summary>
        /// This constructor only builds the controls; caller, userNode and the helpers stay null.
        /// </summary>
        public CourseUpdatePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the controls must exist before any text is set, and userNode and
        /// leHelper must be assigned before ShowUserDetail, InitCourseTab and InitLEFileTab, which
        /// read them.
        /// </summary>
        public CourseUpdatePanel(MainForm _caller)
        {
            InitializeComponent();
            caller = _caller;
            userNode = caller.gVars.curUsrNode;
            paraDoc = caller.gVars.paraDoc;
            
            // Both tabs show the same course name, taken from the user element's content_name
            // attribute; if the attribute is missing, the name is empty.
            label_courseName.Text = Utilities.GetElementAttribute((XmlElement)userNode, "content_name", "");
            label_courseName2.Text = label_courseName.Text;
            leHelper = new LocalizedExplanationHelper(caller);
            ShowUserDetail();
            InitCourseTab();
            InitLEFileTab();
        }

        /// <summary>
        /// "Restore" drops unsaved edits by reloading every general field from the user element.
        /// </summary>
        private void linkLabel_resetGeneral_Click(object sender, System.EventArgs e)
        {
            ShowUserDetail();
        }
        /// <summary>
        /// Missing attributes show as empty text. The first-language value here is display only; it
        /// is changed on the localized explanation tab.
        /// </summary>
        private void ShowUserDetail()
        {
            label_userNameExplanation.Text = Utilities.GetElementAttribute((XmlElement)userNode, "user_id", "anne007");

            m_registerName.Text = Utilities.GetElementAttribute((XmlElement)userNode, "register_name", "");
            m_registerEmailUser.Text = Utilities.GetElementAttribute((XmlElement)userNode, "register_email_user", "");

            m_registerAddress.Text = Utilities.GetElementAttribute((XmlElement)userNode, "register_address", "");
            m_registerCountry.Text = Utilities.GetElementAttribute((XmlElement)userNode, "register_country", "");
            m_registerPostcode.Text = Utilities.GetElementAttribute((XmlElement)userNode, "register_post_code", "");

            label_localNameValue.Text = (Utilities.GetElementAttribute((XmlElement)userNode, "register_first_language", ""))
                + "  [Update at Localized Explanation tab]";


            // Setting Checked to false when it is already false raises no CheckedChanged event, so
            // the handler is called directly to make sure both password boxes end up disabled.
            checkBox_password.Checked = false;
            this.checkBox_password_CheckedChanged(null, null);

        }

        /// <summary>
        /// SaveUserInfo tests the same checkbox, so a password is written only while these boxes
        /// are enabled.
        /// </summary>
        private void checkBox_password_CheckedChanged(object sender, System.EventArgs e)
        {
            textBox_password.Enabled = checkBox_password.Checked;
            textBox_password2.Enabled = checkBox_password.Checked;
        }
        /// <summary>
        /// validate general tab
        /// </summary>
        private bool GeneralValidate()
        {
            bool retVal = true;

            if (!ValidateString.IsOK(m_registerEmailUser.Text, ValidateString.EMAIL))
            {
                retVal = false;
                m_registerEmailUser.BackColor = System.Drawing.Color.Orange;
            }
            return retVal;
        }
        /// <summary>
        /// Any edit clears the orange invalid marker that GeneralValidate set.
        /// </summary>
        private void m_registerEmailUser_TextChanged(object sender, System.EventArgs e)
        {
            m_registerEmailUser.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Saves the general tab in three steps: email validation, a password match check, then the
        /// save itself. The two passwords are compared after trimming, so "abc " and "abc" match.
        /// If gVars.setInitOver is false, nothing is saved and the parent form stays open.
        /// </summary>
        public void SubmitUser()
        {
            if (!GeneralValidate())
            {
                return;
            }

            // A mismatch clears only the verify box and moves focus there, so the user can retype
            // it.
            if (checkBox_password.Checked && !textBox_password.Text.Trim().Equals(textBox_password2.Text.Trim()))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", "Verify Password is not as same as first one.", "info");
                textBox_password2.Text = "";
                textBox_password2.Focus();
                return;
            }

            
            // The shared flag is cleared around SaveUserInfo and set back afterwards, so anything
            // reading it during the save sees false. The parent form is hidden only after the
            // save.
            if (caller.gVars.setInitOver)
            {
                caller.gVars.setInitOver = false;
                SaveUserInfo((XmlElement)userNode);
                caller.gVars.setInitOver = true;
                this.ParentForm.Hide();
            }
        }

        /// <summary>
        /// A password is written only when "Update Password" is ticked. Otherwise an existing
        /// password attribute is kept and a missing one is created empty, so the attribute always
        /// exists afterwards. Every value is trimmed before it is stored.
        /// </summary>
        private void SaveUserInfo(XmlElement xle)
        {
            if (checkBox_password.Checked)
            {
                xle.SetAttribute("password", textBox_password.Text.Trim());
            }
            else if(!xle.HasAttribute("password"))
            {
                xle.SetAttribute("password", "");
            }
            //user info tab
            xle.SetAttribute("register_name", m_registerName.Text.Trim());
            xle.SetAttribute("register_email_user", m_registerEmailUser.Text.Trim());

            xle.SetAttribute("register_address", m_registerAddress.Text.Trim());
            xle.SetAttribute("register_country", m_registerCountry.Text.Trim());
            xle.SetAttribute("register_post_code", m_registerPostcode.Text.Trim());
        }
        #endregion


        #region tab course tab

        /// <summary>
        /// init course tab
        /// </summary>
        private void InitCourseTab()
        {
            // The core group and the additional-course group use the same three tooltip texts.
            // LoadWordData reads the core group only when contentCode is the core course id.
            toolTip.SetToolTip(m_replace, "Replace existing content, all existing data, including notes or any modification will be cleaned.");
            toolTip.SetToolTip(m_append, "Update content by latest version, keep words of old vresion unchanged.");
            toolTip.SetToolTip(m_merge, " Merge existing data to new version, remove words not in new version.");

            toolTip.SetToolTip(m_replace2, "Replace existing content, all existing data, including notes or any modification will be cleaned.");
            toolTip.SetToolTip(m_append2, "Update content by latest version, keep words of old vresion unchanged.");
            toolTip.SetToolTip(m_merge2, " Merge existing data to new version, remove words not in new version.");
            // Builds the text "<version> By <author>" and uses defaultUrl as the author when
            // content_author is missing.
            label_courseDescription.Text = Utilities.GetElementAttribute((XmlElement)userNode, "content_version", "") + " By "
                + Utilities.GetElementAttribute((XmlElement)userNode, "content_author", Utilities.defaultUrl);

            courseFiles = new CourseFileHelper(caller, (XmlElement)userNode, "course_files");

            comboBox_additioncourse.Items.Clear();
            // course_can_added is a '|'-separated list, and only 4-character entries are kept. For
            // example, "AB12|X|CD34" gives AB12 and CD34. An empty attribute splits into one empty
            // string, so the list stays empty.
            string[] addedCourseCodes = Utilities.GetElementAttribute((XmlElement)userNode, "course_can_added","").Split('|');
            for (int i = 0; i < addedCourseCodes.Length; i++)
			{
                if(addedCourseCodes[i].Length==4)
			    {
			        comboBox_additioncourse.Items.Add(new CourseCodeNameMapping(addedCourseCodes[i]));
			    }
			}
            // Selecting index 0 raises SelectedIndexChanged, which fills label_CourseDescription2.
            // With no items, the label keeps its designer text.
            if(comboBox_additioncourse.Items.Count>0)
            {
                comboBox_additioncourse.SelectedIndex=0;
            }
        }

        /// <summary>
        /// Resets the course fields to the core course, because an earlier additional-course click
        /// may have left them pointing at another code. The appended message is cleared so the byte
        /// count from a previous run does not show.
        /// </summary>
        private void linkLabel_downloadcore_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            contentName = Utilities.contentName;
            contentCode = Utilities.courseId;
            contentVersion = Utilities.contentVersion;
            Utilities.g_anneWaitingBox.SetAppendMsg("");
            Utilities.g_anneWaitingBox.ShowProgress(Utilities.productName, "Download Course", 0, 100, 0, new ProgressJob(SyncMain), GetParaToProgressJobForPaste());
        }
        /// <summary>
        /// Maps each returnType value SyncMain can set to the message the waiting box shows; 0
        /// means success and has no entry. SyncMain itself sets only 0, 1, 4, 5 and 6.
        /// </summary>
        private ParaToProgressJob GetParaToProgressJobForPaste()
        {
            Dictionary<int, object> pars = new Dictionary<int, object>();
            Dictionary<int, string> returns = new Dictionary<int, string>();
            returns.Add(1, @"Quit by client request.");
            returns.Add(2, @"One or more errors appear. Download has been terminated.");
            returns.Add(3, @"Download is finished with some exceptions. Please double check if data is good.");
            returns.Add(4, @"Failed to download file. Please ensure your Internet works.");
            returns.Add(5, @"No new course version to update.");
            returns.Add(6, "Failed to get available version number. \r\nPlease ensure your Internet works and " + Utilities.defaultUrl + @" is accessible.");
            ParaToProgressJob paraToProgressJob = new ParaToProgressJob(pars, returns, "Update Course Account");
            return paraToProgressJob;
        }

        /// <summary>
        /// Works in two phases that report through brInfo.returnType. The first phase finds the
        /// server version for contentCode and stops with 5 when there is nothing newer, or 6 when
        /// that lookup fails. The second phase downloads the payload, decodes it and writes the
        /// local .ann file, then records the new version. The method may run off the UI thread,
        /// which is why the last step checks InvokeRequired.
        /// </summary>
        public void SyncMain(BatchReturnInfo brInfo)
        {
            brInfo.returnType = 0;
            string price = "";
            try
            {
                // The channel list is fetched only when no cached copy exists. The cache is
                // dropped on "no new version" and on failure, so the next click fetches it again;
                // after a successful check it stays cached.
                if (Utilities.channelDoc == null)
			    {
                    System.Threading.Thread.Sleep(500);
                    StringBuilder strb1 = new StringBuilder(1024 * 512);
                    System.Net.WebRequest SyncRequest1 = System.Net.WebRequest.Create(Utilities.defaultUrl +"/puredata/channels.xml");
                    System.Net.HttpWebResponse myResponse1 = (System.Net.HttpWebResponse)SyncRequest1.GetResponse();
                    Stream stream1 = myResponse1.GetResponseStream();
                    Encoding encode1 = System.Text.Encoding.GetEncoding("utf-8");
                    StreamReader Reader1 = new StreamReader(stream1, encode1);
                    // Reads the response in 1024-character chunks and appends each chunk until
                    // Read returns 0.
                    Char[] read1 = new Char[1024];
                    int count1 = Reader1.Read(read1, 0, 1024);
                    while (count1 > 0)
                    {
                        String str1 = new String(read1, 0, count1);
                        strb1 = strb1.Append(str1);
                        count1 = Reader1.Read(read1, 0, 1024);
                    }
                    myResponse1.Close();
                    stream1.Close();
                    Reader1.Close();
                    if (Utilities.versionType.ToLower().Contains("T"))
                    {
                        strb1.Replace("build", "work");
                    }
                    Utilities.channelDoc = new XmlDocument();
                    // With a null resolver, the parsed XML gets no DTD or external resource
                    // resolution.
                    Utilities.channelDoc.XmlResolver = null;
                    Utilities.channelDoc.LoadXml(strb1.ToString());
			    }
                XmlNodeList xnlAll = Utilities.channelDoc.DocumentElement.ChildNodes;
                string ver = "";
                // The first child whose name attribute equals contentCode supplies the price
                // (parameter10), version (parameter15) and payload file name (parameter16). Each
                // child is cast to XmlElement, so any other node type throws and ends up as code
                // 6.
                for (int i = 0; i < xnlAll.Count; i++)
                {
                    XmlElement xle = (XmlElement)xnlAll[i];
                    if(contentCode.Equals(xle.GetAttribute("name")))
                    {
                        price = xle.GetAttribute("parameter10");
                        ver = xle.GetAttribute("parameter15");
                        dicFileName = xle.GetAttribute("parameter16");
                        break;
                    }
                }
                // Only the number after the last dot of each version is compared. For example,
                // current "2.1.7" and server "2.1.9" compare 7 with 9, so the download goes ahead.
                // An empty server version stops with code 5. When the current version contains
                // "error" in any case, this check is skipped.
                if(!contentVersion.ToLower().Contains("error"))
                {
                    if(ver=="" || Utilities.getSafeInt(contentVersion.Substring(contentVersion.LastIndexOf(".") + 1)) >= Utilities.getSafeInt(ver.Substring(ver.LastIndexOf(".") + 1)))
                    {
                        Utilities.channelDoc = null;
                        brInfo.returnType = 5;
                        return;
                    }
                }
                newVersion = ver; 
            }
            catch
            {
                Utilities.channelDoc = null;
                brInfo.returnType = 6;
                return;
            }

            try
            {
                System.Threading.Thread.Sleep(500);
                StringBuilder strb = new StringBuilder(1024 * 1024 * 2);
                System.Net.WebRequest SyncRequest = System.Net.WebRequest.Create(Utilities.defaultUrl + @"/bizdata/" + this.dicFileName + ".xml");
                System.Net.HttpWebResponse myResponse = (System.Net.HttpWebResponse)SyncRequest.GetResponse();
                Stream stream = myResponse.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                StreamReader Reader = new StreamReader(stream, encode);
                Char[] read = new Char[1024];
                int count = Reader.Read(read, 0, 1024);
                int waitingTimes = 0;
                // The quit flag is polled once per chunk. On quit, the streams are closed,
                // newVersion is reset and code 1 is returned before any file is written.
                while (count > 0)
                {
                    if (Utilities.g_anneWaitingBox.GetBeQuit())
                    { 
                        brInfo.returnType = 1;
                        myResponse.Close();
                        stream.Close();
                        Reader.Close();
                        newVersion = "Error";
                        return; 
                    }
                    String str1 = new String(read, 0, count);
                    strb = strb.Append(str1);
                    count = Reader.Read(read, 0, 1024);
                    // The counter is pre-incremented, so the appended message updates every 18
                    // loop passes and shows the total characters read so far. With full chunks,
                    // that is 18432 at the first update.
                    if ((++waitingTimes) > 17)
                    {
                        waitingTimes = 0;
                        Utilities.g_anneWaitingBox.SetAppendMsg(strb.Length.ToString());
                    }
                }
                myResponse.Close();
                stream.Close();
                Reader.Close();

                XmlDocument dicDoc = new XmlDocument();
                dicDoc.XmlResolver = null;
                dicDoc.LoadXml(strb.ToString());

                // The payload is base64 text in the root element's "value" attribute. The decoded
                // bytes are written to disk unchanged.
                byte[] buffer2 = Convert.FromBase64String(dicDoc.DocumentElement.GetAttribute("value"));

                string accountFolder = GetAccountFolder();

                // The core course is saved as "dictionary2.ann" and any other course as
                // "course_<code>.ann" (see GetLocalCourseFileName). An existing file is deleted
                // first because FileMode.CreateNew throws if the file exists.
                string localName = GetLocalCourseFileName(contentCode, 0);
                if (File.Exists(accountFolder + "\\" + localName + ".ann"))
                {
                    File.Delete(accountFolder + "\\" + localName + ".ann");
                }
                FileStream nwf1 = new FileStream(accountFolder + "\\" + localName + ".ann", FileMode.CreateNew);
                nwf1.Write(buffer2, 0, buffer2.Length);
                nwf1.Close();

            }
            catch
            {
                brInfo.returnType = 4;
                System.Threading.Thread.Sleep(500);
                newVersion = "Error";
                return; 
            }
            // Records price, version and local file name for contentCode, then refreshes
            // label_CourseDescription2 with that code's description, including after a core
            // download. BeginInvoke moves the label update onto the UI thread when needed.
            courseFiles.ModifyCourseFileAttribute(contentCode, price, newVersion, GetLocalCourseFileName(contentCode, 0));
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { label_CourseDescription2.Text = courseFiles.GetDescriptionByCode(contentCode); }));
            }
            else
                label_CourseDescription2.Text = courseFiles.GetDescriptionByCode(contentCode);
        }

        /// <summary>
        /// Points the course fields back at the core course before applying its downloaded file.
        /// </summary>
        private void linkLabel_updatecore_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            contentName = Utilities.contentName;
            contentCode = Utilities.courseId;
            contentVersion = Utilities.contentVersion;
            LoadWordData();
        }

        /// <summary>
        /// Merges the course file into the main dictionary table. First, every row whose Antonym
        /// contains the course tag is marked with an "OP#" prefix. Each file word is then updated
        /// in place by guid or added as a new row. Rows still marked afterwards did not appear in
        /// the file, and the selected mode decides what happens to them.
        /// </summary>
        private void LoadWordData()
        {
            this.Cursor = Cursors.WaitCursor;
            string accountFolder = GetAccountFolder();
            string localName = GetLocalCourseFileName(contentCode, 0);
            DataTable dt = caller.GetMainDic();
            XmlDocument newFile = new XmlDocument();
            // The core course reads the first radio group and additional courses read the second
            // group; exactly one mode in a group is checked at a time.
            bool isCore = contentCode.Equals(Utilities.courseId);
            bool replaceMode = isCore ? m_replace.Checked : m_replace2.Checked;
            bool mergeMode = isCore ? m_merge.Checked : m_merge2.Checked;
            bool appendMode = isCore ? m_append.Checked : m_append2.Checked;
            try
            {
                Utilities.ReadFromXML(newFile, accountFolder, localName, "<items/>");
                // The tag is the fourth character of the code, uppercased; for example, "ABCD"
                // gives "D". A code shorter than 4 characters throws, which shows the data error
                // message.
                string proTag = contentCode.Substring(3, 1).ToUpper();
                // A row whose Antonym is "D1" becomes "OP#D1" here. The marker is what later steps
                // look for.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    if (dt.Rows[i]["Antonym"].ToString().Contains(proTag))
                    {
                        dt.Rows[i]["Antonym"] = "OP#" + dt.Rows[i]["Antonym"].ToString();
                    }
                }
                XmlNodeList allWord = newFile.DocumentElement.ChildNodes;
                for (int i = 0; i < allWord.Count; i++)
                {
                    if (CheckCode((XmlElement)allWord[i]))
                    {
                        string guid = ((XmlElement)allWord[i]).GetAttribute(@"guid");
                        string wordtype = ((XmlElement)allWord[i]).GetAttribute(@"Type");
                        string synonym = ((XmlElement)allWord[i]).GetAttribute(@"Synonym");
                        string word = ((XmlElement)allWord[i]).GetAttribute(@"Word");
                        string explanation = ((XmlElement)allWord[i]).GetAttribute(@"Explanation");
                        string example = ((XmlElement)allWord[i]).GetAttribute(@"Example");
                        string sound = Utilities.GetElementAttribute((XmlElement)allWord[i], @"Pronounce", "");
                        string antonym = Utilities.GetElementAttribute((XmlElement)allWord[i], @"Code", "");


                        // A matched row whose Antonym contains "M" keeps its content unless
                        // Replace mode is chosen; it is only deselected and unmarked. Every other
                        // matched row is overwritten from the file, with the file's Code attribute
                        // stored in Antonym, and Replace also clears Note.
                        DataRow dr = caller.GetMainDicRowByGuid(guid);
                        if (dr != null)
                        {
                            if (dr["Antonym"].ToString().Contains("M") && (!replaceMode))
                            {
                                dr["select"] = false;
                                dr["Antonym"] = dr["Antonym"].ToString().Replace("OP#", "");
                            }
                            else
                            {
                                dr["Word"] = word;
                                dr["Type"] = wordtype;
                                dr["Synonym"] = synonym;
                                dr["Explanation"] = explanation;
                                dr["Example"] = example;
                                dr["sound"] = sound;
                                dr["select"] = false;
                                dr["Antonym"] = antonym;
                                if (replaceMode)
                                {
                                    dr["Note"] = "";
                                }
                            }
                        }
                        else
                        {
                            // New words are appended. The last row is taken to be the one just
                            // added, and its Antonym is set to the word's Code.
                            Utilities.AddXMLNodeToMainDic(dt, (XmlElement)allWord[i]);
                            dt.Rows[dt.Rows.Count - 1]["Antonym"] = antonym;
                        }
                    }
                }
                // Rows still marked belong to this course but are missing from the new file.
                // Replace removes all of them. Merge removes them unless the guid ends with "U",
                // in which case the row is kept and unmarked. The loop runs backwards so RemoveAt
                // does not skip rows.
                if (replaceMode || mergeMode)
                {
                    {
                        for (int i = dt.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dt.Rows[i]["Antonym"].ToString().StartsWith("OP#"))
                            {
                                if (replaceMode)
                                {
                                    dt.Rows.RemoveAt(i);
                                }
                                else
                                {
                                    if (!dt.Rows[i]["guid"].ToString().EndsWith("U"))
                                    {
                                        dt.Rows.RemoveAt(i);
                                    }
                                    else
                                    {
                                        dt.Rows[i]["Antonym"] = dt.Rows[i]["Antonym"].ToString().Replace("OP#", "");
                                    }
                                }
                            }
                        }
                    }
                }

                // Append keeps every old row and only strips the marker, so no "OP#" prefix stays
                // in the table.
                if (appendMode)
                {
                    {
                        for (int i = dt.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dt.Rows[i]["Antonym"].ToString().StartsWith("OP#"))
                            {
                                dt.Rows[i]["Antonym"] = dt.Rows[i]["Antonym"].ToString().Replace("OP#", "");
                            }
                        }
                    }
                }
                // Copies the file's header values into the account, but only when the core course
                // was applied.
                UpdateAccountCourse(newFile);
            }
            catch
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", "Data error, please try later or contact with vendors", "info");
            }
            // Restored after the try/catch, so the cursor resets on both success and error.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// if new course only create user course with reference to license level book ids
        /// </summary>
        private bool CheckCode(XmlElement ele)
        {
            if (contentCode.Equals(Utilities.courseId))
            {
                string bookIds = Utilities.GetElementAttribute(ele, "Code", "");

                string[] levelBookIds = Utilities.registerLevels.Split('|');
                string proTag = Utilities.courseId.Substring(3, 1).ToUpper();

                for (int i = 0; i < levelBookIds.Length; i++)
                {
                    if (i == 0)
                    {
                        levelBookIds[0] = @"basic";
                    }
                    if (levelBookIds[i].Length > 1 && bookIds.Contains(proTag + Convert.ToString(i + 1)))
                    {
                        return true;
                    }
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Copies the root attributes into the Utilities statics, keeping the current value for
        /// each one that is missing, then writes them to the user element. Note that
        /// content_numbers is stored as content_total_number, and word_number_per_test gets the
        /// per-test count.
        /// </summary>
        private void UpdateAccountCourse(XmlDocument newFile)
        {
            if (Utilities.courseId.Equals(contentCode))
            {
                Utilities.contentVersion = Utilities.GetElementAttribute(newFile.DocumentElement, "content_version", Utilities.contentVersion);
                Utilities.contentAuthor = Utilities.GetElementAttribute(newFile.DocumentElement, "content_author", Utilities.contentAuthor);
                Utilities.contentNumberPerTest = Utilities.GetElementAttribute(newFile.DocumentElement, "content_number_per_test", Utilities.contentNumberPerTest);
                Utilities.contentTotalNumber = Utilities.GetElementAttribute(newFile.DocumentElement, "content_numbers", Utilities.contentTotalNumber);

                caller.gVars.curUsrNode.SetAttribute("content_version", Utilities.contentVersion);
                caller.gVars.curUsrNode.SetAttribute("content_author", Utilities.contentAuthor);
                caller.gVars.curUsrNode.SetAttribute("content_number_per_test", Utilities.contentNumberPerTest);
                caller.gVars.curUsrNode.SetAttribute("content_total_number", Utilities.contentTotalNumber);
                caller.gVars.curUsrNode.SetAttribute("word_number_per_test", Utilities.contentNumberPerTest);
            }
        }
        #endregion

        #region Addition Study Course 
        /// <summary>
        /// Shows the description recorded for the newly chosen additional course.
        /// </summary>
        private void comboBox_additioncourse_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_CourseDescription2.Text = courseFiles.GetDescriptionByCode(((CourseCodeNameMapping)comboBox_additioncourse.SelectedItem).GetCourseCode());
        }
        /// <summary>
        /// Sets the course fields from the selection, taking the version from courseFiles, so
        /// SyncMain compares the server version against the locally recorded one.
        /// </summary>
        private void linkLabel_downloadcourseAddition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            contentName = ((CourseCodeNameMapping)comboBox_additioncourse.SelectedItem).ToString();
            contentCode = ((CourseCodeNameMapping)comboBox_additioncourse.SelectedItem).GetCourseCode();
            contentVersion = courseFiles.GetVersionByCode(contentCode);
            Utilities.g_anneWaitingBox.SetAppendMsg("");
            Utilities.g_anneWaitingBox.ShowProgress(Utilities.productName, "Download Course", 0, 100, 0, new ProgressJob(SyncMain), GetParaToProgressJobForPaste());
        }
        /// <summary>
        /// An additional course can be applied only after a key has been saved for its code.
        /// Without one, the user gets a message and no data changes.
        /// </summary>
        private void linkLabel_updatecourseaddition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            contentName = ((CourseCodeNameMapping)comboBox_additioncourse.SelectedItem).ToString();
            contentCode = ((CourseCodeNameMapping)comboBox_additioncourse.SelectedItem).GetCourseCode();
            contentVersion = courseFiles.GetVersionByCode(contentCode);
            if (string.IsNullOrEmpty(courseFiles.GetKeyByCode(contentCode)))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", "Before load or update " + contentName +" as additional study content, \r\nyou should apply its register key of basic level.", "info");
                return;
            }
            LoadWordData();
        }

        #endregion

        private string GetAccountFolder()
        {
            return Utilities.defaultDataPath + "\\" + Utilities.userName + "_" + Utilities.courseId;
        }
        /// <summary>
        /// Type 0 is course word data and type 1 is a localized explanation file. The core course
        /// maps to "dictionary2" or "le_&lt;code&gt;", and other courses map to
        /// "course_&lt;code&gt;" or "le_&lt;code&gt;". Callers add the ".ann" extension.
        /// </summary>
        private string GetLocalCourseFileName(string code, int type)
        {
            if (Utilities.courseId.Equals(code))
            {
                if (type == 0)
                {
                    return @"dictionary2";
                }
                else
                {
                    return @"le_" + code;
                }
            }
            else
            {
                if (type == 0)
                {
                    return @"course_" + code;
                }
                else
                {
                    return @"le_" + code;
                }
            }
        }












        #region le tab function
        /// <summary>
        /// FileOk is attached here, so choosing a file in the dialog runs openFileDialog_FileOk.
        /// The course list always starts with the core course, so index 0 always exists. Selecting
        /// it raises comboBox_course_SelectedIndexChanged, which fills the description and the
        /// saved key. The third-party key entry starts disabled and is enabled only when a file
        /// requires a key.
        /// </summary>
        private void InitLEFileTab()
        {
            this.openFileDialog.FileOk +=new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);

            courseFilesLE = new CourseFileHelper(caller, (XmlElement)userNode, "course_files_le");
            leHelper.InitializeCultureList(comboBox_localLanguage, false);
            comboBox_localLanguage.Text = Utilities.GetElementAttribute((XmlElement)userNode, "register_first_language", "");

            comboBox_course.Items.Clear();
            string[] addedCourseCodes = Utilities.GetElementAttribute((XmlElement)userNode, "course_can_added", "").Split('|');
            comboBox_course.Items.Add(new CourseCodeNameMapping(Utilities.courseId));
            for (int i = 0; i < addedCourseCodes.Length; i++)
            {
                if (addedCourseCodes[i].Length == 4)
                {
                    comboBox_course.Items.Add(new CourseCodeNameMapping(addedCourseCodes[i]));
                }
            }
            if (comboBox_course.Items.Count > 0)
            {
                comboBox_course.SelectedIndex = 0;
            }

            dicHelper = new DictionaryHelper(caller);
            EnableThirdPartyKey(false);
        }
        /// <summary>
        /// The label and the text box are always switched together.
        /// </summary>
        private void EnableThirdPartyKey(bool val)
        {
            label_verify.Enabled = val;
            textBox_verify.Enabled = val;
        }
        /// <summary>
        /// Shows the explanation file description and any saved key for the selected course.
        /// </summary>
        private void comboBox_course_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_courseDescription3.Text = courseFilesLE.GetDescriptionByCode(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode());
            textBox_verify.Text = courseFilesLE.GetKeyByCode(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode());
        }
        /// <summary>
        /// Does nothing if the chosen language already matches the stored one. Otherwise it clears
        /// Explanation2 on every row and forgets the recorded explanation file names, because files
        /// loaded for the old language no longer fit. It then stores the new language and reruns
        /// both handlers, which refresh the description and key and turn the language box white.
        /// </summary>
        private void linkLabel_languageUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string trueChoice = Utilities.GetElementAttribute((XmlElement)userNode, "register_first_language", "");
            if (trueChoice.Equals(comboBox_localLanguage.Text))
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            DataTable dic = caller.GetMainDic();
            for (int j = 0; j < dic.Rows.Count; j++)
            {
                dic.Rows[j]["Explanation2"] = "";
            }
            courseFilesLE.CleanFileNames();

            ((XmlElement)userNode).SetAttribute("register_first_language", comboBox_localLanguage.Text);
            comboBox_course_SelectedIndexChanged(null, null);
            comboBox_localLanguage_SelectedIndexChanged(null, null);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Orange marks a chosen language that has not yet been stored with "Update"; white means
        /// the two match.
        /// </summary>
        private void comboBox_localLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            string trueChoice = Utilities.GetElementAttribute((XmlElement)userNode, "register_first_language", "");
            if (trueChoice.Equals(comboBox_localLanguage.Text))
            {
                comboBox_localLanguage.BackColor = System.Drawing.Color.White;
            }
            else
            {
                comboBox_localLanguage.BackColor = System.Drawing.Color.Orange;
            }
        }
        /// <summary>
        /// After validation, this checks that a default file exists for this language and course.
        /// It then downloads "/bizdata/&lt;code&gt;/&lt;culture code&gt;.xml" to
        /// "le_&lt;code&gt;.ann". tempCode is set before the download starts so the completion
        /// callback knows which course the file belongs to.
        /// </summary>
        private void linkLabel_loadDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            string bad = ValudatingCourseFile();
            if (!string.IsNullOrEmpty(bad))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", bad, "info");
                return;
            }
            if(!leHelper.DefaultIsAvailable(comboBox_localLanguage.Text, ((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode()))
            {
                bad = "Right now, there is no " + comboBox_localLanguage.Text + " localizied explanation file of \r\n" 
                    + ((CourseCodeNameMapping)comboBox_course.SelectedItem).ToString() + " to download at "+Utilities.defaultUrl+".";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", bad, "info");
                return;
            }


            string url = Utilities.defaultUrl + @"/bizdata/" + ((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode() + @"/" + leHelper.GetCodeByCultureName(comboBox_localLanguage.Text) + @".xml";
            string folder = GetAccountFolder();
            string name = GetLocalCourseFileName(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode(), 1);
            string fullName = folder + "\\" + name + ".ann";
            tempCode = ((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode();
            InternetOps ops = new InternetOps(url, fullName, 1, new AppendOKJob(LoadFileLEJob), caller);
            ops.DownLoadFile100K();
        }

        /// <summary>
        /// Runs as InternetOps' completion job. It reads the saved file and records its root
        /// attributes under tempCode. The label, however, uses the current selection and is updated
        /// on the UI thread when needed.
        /// </summary>
        private void LoadFileLEJob()
        {
            string folder = GetAccountFolder();
            string name = GetLocalCourseFileName(tempCode, 1);

            XmlDocument doc = new XmlDocument();
            Utilities.ReadFromXML(doc, folder, name, "<item />");

            courseFilesLE.ModifyCourseFileLEAttribute(doc.DocumentElement, tempCode);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { label_courseDescription3.Text = courseFilesLE.GetDescriptionByCode(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode()); }));
            }
            else
                label_courseDescription3.Text = courseFilesLE.GetDescriptionByCode(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode());
        }

        /// <summary>
        /// Uses any address the user types. Nothing is downloaded unless the input box returns "ok"
        /// and the address is not empty.
        /// </summary>
        private void linkLabel_loadInternet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string bad = ValudatingCourseFile();
            if (!string.IsNullOrEmpty(bad))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", bad, "info");
                return;
            }
            string[] res = Utilities.g_AnneInputBox.ShowAsk(Utilities.productName, "Update Course Account", "Please input Url of localized explanation file:", "goon", 256, 0, "");
            if (res[0].Equals("ok") && !string.IsNullOrEmpty(res[1]))
            {
                string url = res[1];
                string folder = GetAccountFolder();
                string name = GetLocalCourseFileName(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode(), 1);
                string fullName = folder + "\\" + name + ".ann";
                tempCode = ((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode();
                InternetOps ops = new InternetOps(url, fullName, 1, new AppendOKJob(LoadFileLEJob), caller);
                ops.DownLoadFile100K();
            }
        }

        /// <summary>
        /// The chosen file's root element must carry base64 data in "value". The decoded bytes
        /// replace "le_&lt;code&gt;.ann", and the file is read back and recorded under tempCode. A
        /// missing attribute or any exception shows the warning. This path runs synchronously, so
        /// the label is set directly.
        /// </summary>
        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string folder = GetAccountFolder();
            string name = GetLocalCourseFileName(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode(), 1);
            string fullName = folder + "\\" + name + ".ann";
            tempCode = ((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode();

            bool bad = false;
            try
            {
                XmlDocument newDoc = new XmlDocument();
                newDoc.XmlResolver = null;
                newDoc.Load(openFileDialog.FileName);
                if (newDoc.DocumentElement.HasAttribute("value"))
                {
                    Byte[] anndata = Convert.FromBase64String(newDoc.DocumentElement.GetAttribute("value"));
                    if (File.Exists(fullName))
                    {
                        File.Delete(fullName);
                    }
                    using (FileStream targetFile = new FileStream(fullName, FileMode.CreateNew))
                    {
                        targetFile.Write(anndata, 0, anndata.Length);
                        targetFile.Close();
                    }
                    XmlDocument doc = new XmlDocument();
                    Utilities.ReadFromXML(doc, folder, name, "<item />");
                    courseFilesLE.ModifyCourseFileLEAttribute(doc.DocumentElement, tempCode);
                    label_courseDescription3.Text = courseFilesLE.GetDescriptionByCode(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode());
                }
                else
                {
                    bad = true;
                }
            }
            catch
            {
                bad = true;
            }
            if (bad)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", "Failed to load, please check if you specified right file.", "warning");
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The dialog is configured again on every click. The file itself is processed in
        /// openFileDialog_FileOk once the user confirms.
        /// </summary>
        private void linkLabel_loadLocal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string bad = ValudatingCourseFile();
            if (!string.IsNullOrEmpty(bad))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", bad, "info");
                return;
            }

            this.openFileDialog.AddExtension = true;
            this.openFileDialog.CheckFileExists = true;
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.Title = "Load Localized Explanation File";
            this.openFileDialog.Filter = "xml files (*.xml)|*.xml";
            DialogResult dr = this.openFileDialog.ShowDialog();
        }

        /// <summary>
        /// return error message
        /// </summary>
        private string ValudatingCourseFile()
        {
            string trueChoice = Utilities.GetElementAttribute((XmlElement)userNode, "register_first_language", "");
            if (!trueChoice.Equals(comboBox_localLanguage.Text))
            {
                return "You changed local languange but not updated.\r\nPlease update before download or load any localized explanation file.";
            }
            if (string.IsNullOrEmpty(trueChoice))
            {
                return "Please select and update your local language.";
            }
            string curName = courseFiles.GetFileNameByCode(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode());
            if (string.IsNullOrEmpty(curName))
            {
                return "Before download or load any localized explanation file,\r\nplease download course file of " + ((CourseCodeNameMapping)comboBox_course.SelectedItem).ToString() + " at first.";
            }
            return "";
        }

        /// <summary>
        /// Repeats the two language checks, then requires an explanation file recorded for the
        /// course. A root need_code of "1" requires a key, which is verified against registerEmail
        /// and the file's vendor_code. A failed check enables key entry and stops. A key that
        /// passes is saved and hidden, and the explanations are then applied.
        /// </summary>
        private void linkLabel_applyLanguageFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string trueChoice = Utilities.GetElementAttribute((XmlElement)userNode, "register_first_language", "");
            string info = "";
            if (!trueChoice.Equals(comboBox_localLanguage.Text))
            {
                info = "You changed local languange but not updated.\r\nPlease update, or back to " + trueChoice +".";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", info, "info");
                return;
            }
            if (string.IsNullOrEmpty(trueChoice))
            {
                info = "Please select and update your local language.";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", info, "info");
                return;
            }
            string folder = GetAccountFolder();
            string name = GetLocalCourseFileName(((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode(), 1);
            string fullName = folder + "\\" + name + ".ann";
            tempCode = ((CourseCodeNameMapping)comboBox_course.SelectedItem).GetCourseCode();
            string curName = courseFilesLE.GetFileNameByCode(tempCode);
            if (string.IsNullOrEmpty(curName))
            {
                info = "No " + comboBox_localLanguage.Text + " localized explanation file has been downloaded for\r\n" + ((CourseCodeNameMapping)comboBox_course.SelectedItem).ToString() +".";
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", info, "info");
                return;
            }

            XmlDocument doc = new XmlDocument();
            Utilities.ReadFromXML(doc, folder, name, "<items />");

            string needKey = Utilities.GetElementAttribute(doc.DocumentElement, "need_code", "");
            if (needKey.Equals("1"))
            {
                string savedKey = courseFilesLE.GetKeyByCode(tempCode);

                if (string.IsNullOrEmpty(textBox_verify.Text) 
                        || !this.dicHelper.VerifyLEKey(tempCode, Utilities.registerEmail, doc.DocumentElement.GetAttribute("vendor_code"), textBox_verify.Text))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Update Course Account", "This third party file needs special Registry Key to load. Please input and apply.", "info");
                    EnableThirdPartyKey(true);
                    return;
                }
                else
                {
                    EnableThirdPartyKey(false);
                    courseFilesLE.SetKeyByCode(tempCode, this.textBox_verify.Text);
                    RefreshContentLE(doc);
                }
            }
            else
            {
                RefreshContentLE(doc);
            }
        }

        /// <summary>
        /// Copies each element's Explanation2 onto the dictionary row with the same guid. Elements
        /// with no matching row are skipped, and elements without a guid look up a fixed fallback
        /// value.
        /// </summary>
        private void RefreshContentLE(XmlDocument doc)
        {
            this.Cursor = Cursors.WaitCursor;
            // update attribute Explanation2 of dic
            XmlNodeList xnl1 = doc.DocumentElement.ChildNodes;
            for (int i = 0; i < xnl1.Count; i++)
            {
                XmlElement xle = (XmlElement)xnl1[i];
                DataRow dr = caller.GetMainDicRowByGuid(Utilities.GetElementAttribute(xle, "guid", "1234"));
                if (dr != null)
                {
                    dr["Explanation2"] = Utilities.GetElementAttribute(xle, "Explanation2", "");
                }
            }
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region component
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the tooltip before the base class releases the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_general = new System.Windows.Forms.TabPage();
            this.label_courseName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.linkLabel_resetGeneral = new System.Windows.Forms.LinkLabel();
            this.label_localNameValue = new System.Windows.Forms.Label();
            this.label_localLanguage = new System.Windows.Forms.Label();
            this.m_registerEmailUser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_password = new System.Windows.Forms.CheckBox();
            this.textBox_password2 = new System.Windows.Forms.TextBox();
            this.label_password2 = new System.Windows.Forms.Label();
            this.textBox_password = new System.Windows.Forms.TextBox();
            this.label_password1 = new System.Windows.Forms.Label();
            this.label_userNameExplanation = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_registerCountry = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.m_registerPostcode = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_registerAddress = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.m_registerName = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPage_course = new System.Windows.Forms.TabPage();
            this.comboBox_additioncourse = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_merge2 = new System.Windows.Forms.RadioButton();
            this.m_append2 = new System.Windows.Forms.RadioButton();
            this.m_replace2 = new System.Windows.Forms.RadioButton();
            this.linkLabel_updatecourseaddition = new System.Windows.Forms.LinkLabel();
            this.linkLabel_downloadcourseAddition = new System.Windows.Forms.LinkLabel();
            this.label_CourseDescription2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_merge = new System.Windows.Forms.RadioButton();
            this.m_append = new System.Windows.Forms.RadioButton();
            this.m_replace = new System.Windows.Forms.RadioButton();
            this.linkLabel_updatecore = new System.Windows.Forms.LinkLabel();
            this.linkLabel_downloadcore = new System.Windows.Forms.LinkLabel();
            this.label_courseDescription = new System.Windows.Forms.Label();
            this.label_courseName2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage_le = new System.Windows.Forms.TabPage();
            this.linkLabel_languageUpdate = new System.Windows.Forms.LinkLabel();
            this.linkLabel_applyLanguageFile = new System.Windows.Forms.LinkLabel();
            this.textBox_verify = new System.Windows.Forms.TextBox();
            this.label_verify = new System.Windows.Forms.Label();
            this.linkLabel_loadInternet = new System.Windows.Forms.LinkLabel();
            this.linkLabel_loadLocal = new System.Windows.Forms.LinkLabel();
            this.linkLabel_loadDefault = new System.Windows.Forms.LinkLabel();
            this.label_courseDescription3 = new System.Windows.Forms.Label();
            this.comboBox_course = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_localLanguage = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            this.tabPage_course.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_le.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_general);
            this.tabControl.Controls.Add(this.tabPage_course);
            this.tabControl.Controls.Add(this.tabPage_le);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(486, 303);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage_general
            // 
            this.tabPage_general.Controls.Add(this.label_courseName);
            this.tabPage_general.Controls.Add(this.label12);
            this.tabPage_general.Controls.Add(this.linkLabel_resetGeneral);
            this.tabPage_general.Controls.Add(this.label_localNameValue);
            this.tabPage_general.Controls.Add(this.label_localLanguage);
            this.tabPage_general.Controls.Add(this.m_registerEmailUser);
            this.tabPage_general.Controls.Add(this.label2);
            this.tabPage_general.Controls.Add(this.checkBox_password);
            this.tabPage_general.Controls.Add(this.textBox_password2);
            this.tabPage_general.Controls.Add(this.label_password2);
            this.tabPage_general.Controls.Add(this.textBox_password);
            this.tabPage_general.Controls.Add(this.label_password1);
            this.tabPage_general.Controls.Add(this.label_userNameExplanation);
            this.tabPage_general.Controls.Add(this.label1);
            this.tabPage_general.Controls.Add(this.label28);
            this.tabPage_general.Controls.Add(this.m_registerCountry);
            this.tabPage_general.Controls.Add(this.label25);
            this.tabPage_general.Controls.Add(this.m_registerPostcode);
            this.tabPage_general.Controls.Add(this.label24);
            this.tabPage_general.Controls.Add(this.m_registerAddress);
            this.tabPage_general.Controls.Add(this.label23);
            this.tabPage_general.Controls.Add(this.m_registerName);
            this.tabPage_general.Controls.Add(this.label22);
            this.tabPage_general.Location = new System.Drawing.Point(4, 22);
            this.tabPage_general.Name = "tabPage_general";
            this.tabPage_general.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_general.Size = new System.Drawing.Size(478, 277);
            this.tabPage_general.TabIndex = 0;
            this.tabPage_general.Text = "General Information";
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // label_courseName
            // 
            this.label_courseName.AutoSize = true;
            this.label_courseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_courseName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label_courseName.Location = new System.Drawing.Point(91, 18);
            this.label_courseName.Name = "label_courseName";
            this.label_courseName.Size = new System.Drawing.Size(52, 15);
            this.label_courseName.TabIndex = 86;
            this.label_courseName.Text = "Course";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(52, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 85;
            this.label12.Text = "Course";
            // 
            // linkLabel_resetGeneral
            // 
            this.linkLabel_resetGeneral.AutoSize = true;
            this.linkLabel_resetGeneral.Location = new System.Drawing.Point(391, 13);
            this.linkLabel_resetGeneral.Name = "linkLabel_resetGeneral";
            this.linkLabel_resetGeneral.Size = new System.Drawing.Size(44, 13);
            this.linkLabel_resetGeneral.TabIndex = 84;
            this.linkLabel_resetGeneral.TabStop = true;
            this.linkLabel_resetGeneral.Text = "Restore";
            this.linkLabel_resetGeneral.Click += new System.EventHandler(this.linkLabel_resetGeneral_Click);
            // 
            // label_localNameValue
            // 
            this.label_localNameValue.AutoSize = true;
            this.label_localNameValue.Location = new System.Drawing.Point(92, 116);
            this.label_localNameValue.Name = "label_localNameValue";
            this.label_localNameValue.Size = new System.Drawing.Size(84, 13);
            this.label_localNameValue.TabIndex = 83;
            this.label_localNameValue.Text = "Local Language";
            // 
            // label_localLanguage
            // 
            this.label_localLanguage.AutoSize = true;
            this.label_localLanguage.Location = new System.Drawing.Point(8, 115);
            this.label_localLanguage.Name = "label_localLanguage";
            this.label_localLanguage.Size = new System.Drawing.Size(84, 13);
            this.label_localLanguage.TabIndex = 82;
            this.label_localLanguage.Text = "Local Language";
            // 
            // m_registerEmailUser
            // 
            this.m_registerEmailUser.Location = new System.Drawing.Point(294, 163);
            this.m_registerEmailUser.MaxLength = 256;
            this.m_registerEmailUser.Name = "m_registerEmailUser";
            this.m_registerEmailUser.Size = new System.Drawing.Size(147, 20);
            this.m_registerEmailUser.TabIndex = 81;
            this.m_registerEmailUser.TextChanged += new System.EventHandler(this.m_registerEmailUser_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(256, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 80;
            this.label2.Text = "Email";
            // 
            // checkBox_password
            // 
            this.checkBox_password.AutoSize = true;
            this.checkBox_password.Location = new System.Drawing.Point(189, 64);
            this.checkBox_password.Name = "checkBox_password";
            this.checkBox_password.Size = new System.Drawing.Size(110, 17);
            this.checkBox_password.TabIndex = 79;
            this.checkBox_password.Text = "Update Password";
            this.checkBox_password.UseVisualStyleBackColor = true;
            this.checkBox_password.CheckedChanged += new System.EventHandler(this.checkBox_password_CheckedChanged);
            // 
            // textBox_password2
            // 
            this.textBox_password2.Location = new System.Drawing.Point(94, 87);
            this.textBox_password2.MaxLength = 256;
            this.textBox_password2.Name = "textBox_password2";
            this.textBox_password2.PasswordChar = '*';
            this.textBox_password2.Size = new System.Drawing.Size(86, 20);
            this.textBox_password2.TabIndex = 65;
            // 
            // label_password2
            // 
            this.label_password2.AutoSize = true;
            this.label_password2.Location = new System.Drawing.Point(10, 88);
            this.label_password2.Name = "label_password2";
            this.label_password2.Size = new System.Drawing.Size(82, 13);
            this.label_password2.TabIndex = 78;
            this.label_password2.Text = "Verify Password";
            // 
            // textBox_password
            // 
            this.textBox_password.Location = new System.Drawing.Point(94, 61);
            this.textBox_password.MaxLength = 256;
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.PasswordChar = '*';
            this.textBox_password.Size = new System.Drawing.Size(86, 20);
            this.textBox_password.TabIndex = 64;
            // 
            // label_password1
            // 
            this.label_password1.AutoSize = true;
            this.label_password1.Location = new System.Drawing.Point(14, 65);
            this.label_password1.Name = "label_password1";
            this.label_password1.Size = new System.Drawing.Size(78, 13);
            this.label_password1.TabIndex = 77;
            this.label_password1.Text = "New Password";
            // 
            // label_userNameExplanation
            // 
            this.label_userNameExplanation.AutoSize = true;
            this.label_userNameExplanation.Location = new System.Drawing.Point(92, 41);
            this.label_userNameExplanation.Name = "label_userNameExplanation";
            this.label_userNameExplanation.Size = new System.Drawing.Size(57, 13);
            this.label_userNameExplanation.TabIndex = 76;
            this.label_userNameExplanation.Text = "No Course";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 75;
            this.label1.Text = "Course Account";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Navy;
            this.label28.Location = new System.Drawing.Point(91, 138);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(224, 13);
            this.label28.TabIndex = 74;
            this.label28.Text = " Additional user information. They are optional.";
            // 
            // m_registerCountry
            // 
            this.m_registerCountry.Location = new System.Drawing.Point(291, 218);
            this.m_registerCountry.MaxLength = 256;
            this.m_registerCountry.Name = "m_registerCountry";
            this.m_registerCountry.Size = new System.Drawing.Size(150, 20);
            this.m_registerCountry.TabIndex = 69;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(246, 220);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(43, 13);
            this.label25.TabIndex = 73;
            this.label25.Text = "Country";
            // 
            // m_registerPostcode
            // 
            this.m_registerPostcode.Location = new System.Drawing.Point(93, 219);
            this.m_registerPostcode.MaxLength = 256;
            this.m_registerPostcode.Name = "m_registerPostcode";
            this.m_registerPostcode.Size = new System.Drawing.Size(116, 20);
            this.m_registerPostcode.TabIndex = 68;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(34, 221);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 13);
            this.label24.TabIndex = 72;
            this.label24.Text = "Post Code";
            // 
            // m_registerAddress
            // 
            this.m_registerAddress.Location = new System.Drawing.Point(93, 191);
            this.m_registerAddress.MaxLength = 256;
            this.m_registerAddress.Name = "m_registerAddress";
            this.m_registerAddress.Size = new System.Drawing.Size(348, 20);
            this.m_registerAddress.TabIndex = 67;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(46, 195);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 13);
            this.label23.TabIndex = 71;
            this.label23.Text = "Address";
            // 
            // m_registerName
            // 
            this.m_registerName.Location = new System.Drawing.Point(93, 164);
            this.m_registerName.MaxLength = 256;
            this.m_registerName.Name = "m_registerName";
            this.m_registerName.Size = new System.Drawing.Size(117, 20);
            this.m_registerName.TabIndex = 66;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(54, 168);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 13);
            this.label22.TabIndex = 70;
            this.label22.Text = "Name";
            // 
            // tabPage_course
            // 
            this.tabPage_course.Controls.Add(this.comboBox_additioncourse);
            this.tabPage_course.Controls.Add(this.groupBox2);
            this.tabPage_course.Controls.Add(this.linkLabel_updatecourseaddition);
            this.tabPage_course.Controls.Add(this.linkLabel_downloadcourseAddition);
            this.tabPage_course.Controls.Add(this.label_CourseDescription2);
            this.tabPage_course.Controls.Add(this.label7);
            this.tabPage_course.Controls.Add(this.label3);
            this.tabPage_course.Controls.Add(this.groupBox1);
            this.tabPage_course.Controls.Add(this.linkLabel_updatecore);
            this.tabPage_course.Controls.Add(this.linkLabel_downloadcore);
            this.tabPage_course.Controls.Add(this.label_courseDescription);
            this.tabPage_course.Controls.Add(this.label_courseName2);
            this.tabPage_course.Controls.Add(this.label4);
            this.tabPage_course.Location = new System.Drawing.Point(4, 22);
            this.tabPage_course.Name = "tabPage_course";
            this.tabPage_course.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_course.Size = new System.Drawing.Size(478, 277);
            this.tabPage_course.TabIndex = 1;
            this.tabPage_course.Text = "Course";
            this.tabPage_course.UseVisualStyleBackColor = true;
            // 
            // comboBox_additioncourse
            // 
            this.comboBox_additioncourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_additioncourse.FormattingEnabled = true;
            this.comboBox_additioncourse.Location = new System.Drawing.Point(94, 135);
            this.comboBox_additioncourse.Name = "comboBox_additioncourse";
            this.comboBox_additioncourse.Size = new System.Drawing.Size(184, 21);
            this.comboBox_additioncourse.TabIndex = 99;
            this.comboBox_additioncourse.SelectedIndexChanged += new System.EventHandler(this.comboBox_additioncourse_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_merge2);
            this.groupBox2.Controls.Add(this.m_append2);
            this.groupBox2.Controls.Add(this.m_replace2);
            this.groupBox2.Location = new System.Drawing.Point(164, 199);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(278, 30);
            this.groupBox2.TabIndex = 98;
            this.groupBox2.TabStop = false;
            // 
            // m_merge2
            // 
            this.m_merge2.Location = new System.Drawing.Point(170, 8);
            this.m_merge2.Name = "m_merge2";
            this.m_merge2.Size = new System.Drawing.Size(106, 20);
            this.m_merge2.TabIndex = 15;
            this.m_merge2.Text = "Remove Legacy";
            this.m_merge2.UseVisualStyleBackColor = true;
            // 
            // m_append2
            // 
            this.m_append2.Checked = true;
            this.m_append2.Location = new System.Drawing.Point(86, 9);
            this.m_append2.Name = "m_append2";
            this.m_append2.Size = new System.Drawing.Size(91, 19);
            this.m_append2.TabIndex = 14;
            this.m_append2.TabStop = true;
            this.m_append2.Text = "Append New";
            this.m_append2.UseVisualStyleBackColor = true;
            // 
            // m_replace2
            // 
            this.m_replace2.Location = new System.Drawing.Point(6, 9);
            this.m_replace2.Name = "m_replace2";
            this.m_replace2.Size = new System.Drawing.Size(84, 19);
            this.m_replace2.TabIndex = 13;
            this.m_replace2.Text = "Replace All";
            this.m_replace2.UseVisualStyleBackColor = true;
            // 
            // linkLabel_updatecourseaddition
            // 
            this.linkLabel_updatecourseaddition.AutoSize = true;
            this.linkLabel_updatecourseaddition.Location = new System.Drawing.Point(90, 210);
            this.linkLabel_updatecourseaddition.Name = "linkLabel_updatecourseaddition";
            this.linkLabel_updatecourseaddition.Size = new System.Drawing.Size(33, 13);
            this.linkLabel_updatecourseaddition.TabIndex = 97;
            this.linkLabel_updatecourseaddition.TabStop = true;
            this.linkLabel_updatecourseaddition.Text = "Apply";
            this.linkLabel_updatecourseaddition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_updatecourseaddition_LinkClicked);
            // 
            // linkLabel_downloadcourseAddition
            // 
            this.linkLabel_downloadcourseAddition.AutoSize = true;
            this.linkLabel_downloadcourseAddition.Location = new System.Drawing.Point(90, 186);
            this.linkLabel_downloadcourseAddition.Name = "linkLabel_downloadcourseAddition";
            this.linkLabel_downloadcourseAddition.Size = new System.Drawing.Size(55, 13);
            this.linkLabel_downloadcourseAddition.TabIndex = 96;
            this.linkLabel_downloadcourseAddition.TabStop = true;
            this.linkLabel_downloadcourseAddition.Text = "Download";
            this.linkLabel_downloadcourseAddition.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_downloadcourseAddition_LinkClicked);
            // 
            // label_CourseDescription2
            // 
            this.label_CourseDescription2.AutoSize = true;
            this.label_CourseDescription2.Location = new System.Drawing.Point(90, 161);
            this.label_CourseDescription2.Name = "label_CourseDescription2";
            this.label_CourseDescription2.Size = new System.Drawing.Size(96, 13);
            this.label_CourseDescription2.TabIndex = 95;
            this.label_CourseDescription2.Text = "Course Description";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 13);
            this.label7.TabIndex = 94;
            this.label7.Text = "Additional Course";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label3.Location = new System.Drawing.Point(69, 259);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(340, 13);
            this.label3.TabIndex = 93;
            this.label3.Text = "To protect from losing data, please backup before any content update.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_merge);
            this.groupBox1.Controls.Add(this.m_append);
            this.groupBox1.Controls.Add(this.m_replace);
            this.groupBox1.Location = new System.Drawing.Point(165, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 30);
            this.groupBox1.TabIndex = 92;
            this.groupBox1.TabStop = false;
            // 
            // m_merge
            // 
            this.m_merge.Location = new System.Drawing.Point(170, 8);
            this.m_merge.Name = "m_merge";
            this.m_merge.Size = new System.Drawing.Size(106, 20);
            this.m_merge.TabIndex = 15;
            this.m_merge.Text = "Remove Legacy";
            this.m_merge.UseVisualStyleBackColor = true;
            // 
            // m_append
            // 
            this.m_append.Checked = true;
            this.m_append.Location = new System.Drawing.Point(86, 9);
            this.m_append.Name = "m_append";
            this.m_append.Size = new System.Drawing.Size(91, 19);
            this.m_append.TabIndex = 14;
            this.m_append.TabStop = true;
            this.m_append.Text = "Append New";
            this.m_append.UseVisualStyleBackColor = true;
            // 
            // m_replace
            // 
            this.m_replace.Location = new System.Drawing.Point(6, 9);
            this.m_replace.Name = "m_replace";
            this.m_replace.Size = new System.Drawing.Size(84, 19);
            this.m_replace.TabIndex = 13;
            this.m_replace.Text = "Replace All";
            this.m_replace.UseVisualStyleBackColor = true;
            // 
            // linkLabel_updatecore
            // 
            this.linkLabel_updatecore.AutoSize = true;
            this.linkLabel_updatecore.Location = new System.Drawing.Point(91, 92);
            this.linkLabel_updatecore.Name = "linkLabel_updatecore";
            this.linkLabel_updatecore.Size = new System.Drawing.Size(33, 13);
            this.linkLabel_updatecore.TabIndex = 91;
            this.linkLabel_updatecore.TabStop = true;
            this.linkLabel_updatecore.Text = "Apply";
            this.linkLabel_updatecore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_updatecore_LinkClicked);
            // 
            // linkLabel_downloadcore
            // 
            this.linkLabel_downloadcore.AutoSize = true;
            this.linkLabel_downloadcore.Location = new System.Drawing.Point(91, 68);
            this.linkLabel_downloadcore.Name = "linkLabel_downloadcore";
            this.linkLabel_downloadcore.Size = new System.Drawing.Size(55, 13);
            this.linkLabel_downloadcore.TabIndex = 90;
            this.linkLabel_downloadcore.TabStop = true;
            this.linkLabel_downloadcore.Text = "Download";
            this.linkLabel_downloadcore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_downloadcore_LinkClicked);
            // 
            // label_courseDescription
            // 
            this.label_courseDescription.AutoSize = true;
            this.label_courseDescription.Location = new System.Drawing.Point(91, 43);
            this.label_courseDescription.Name = "label_courseDescription";
            this.label_courseDescription.Size = new System.Drawing.Size(96, 13);
            this.label_courseDescription.TabIndex = 89;
            this.label_courseDescription.Text = "Course Description";
            // 
            // label_courseName2
            // 
            this.label_courseName2.AutoSize = true;
            this.label_courseName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_courseName2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label_courseName2.Location = new System.Drawing.Point(91, 18);
            this.label_courseName2.Name = "label_courseName2";
            this.label_courseName2.Size = new System.Drawing.Size(52, 15);
            this.label_courseName2.TabIndex = 88;
            this.label_courseName2.Text = "Course";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(52, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 87;
            this.label4.Text = "Course";
            // 
            // tabPage_le
            // 
            this.tabPage_le.Controls.Add(this.linkLabel_languageUpdate);
            this.tabPage_le.Controls.Add(this.linkLabel_applyLanguageFile);
            this.tabPage_le.Controls.Add(this.textBox_verify);
            this.tabPage_le.Controls.Add(this.label_verify);
            this.tabPage_le.Controls.Add(this.linkLabel_loadInternet);
            this.tabPage_le.Controls.Add(this.linkLabel_loadLocal);
            this.tabPage_le.Controls.Add(this.linkLabel_loadDefault);
            this.tabPage_le.Controls.Add(this.label_courseDescription3);
            this.tabPage_le.Controls.Add(this.comboBox_course);
            this.tabPage_le.Controls.Add(this.label8);
            this.tabPage_le.Controls.Add(this.label6);
            this.tabPage_le.Controls.Add(this.label5);
            this.tabPage_le.Controls.Add(this.comboBox_localLanguage);
            this.tabPage_le.Location = new System.Drawing.Point(4, 22);
            this.tabPage_le.Name = "tabPage_le";
            this.tabPage_le.Size = new System.Drawing.Size(478, 277);
            this.tabPage_le.TabIndex = 2;
            this.tabPage_le.Text = "Localized Explanation";
            this.tabPage_le.UseVisualStyleBackColor = true;
            // 
            // linkLabel_languageUpdate
            // 
            this.linkLabel_languageUpdate.AutoSize = true;
            this.linkLabel_languageUpdate.Location = new System.Drawing.Point(224, 20);
            this.linkLabel_languageUpdate.Name = "linkLabel_languageUpdate";
            this.linkLabel_languageUpdate.Size = new System.Drawing.Size(42, 13);
            this.linkLabel_languageUpdate.TabIndex = 108;
            this.linkLabel_languageUpdate.TabStop = true;
            this.linkLabel_languageUpdate.Text = "Update";
            this.linkLabel_languageUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_languageUpdate_LinkClicked);
            // 
            // linkLabel_applyLanguageFile
            // 
            this.linkLabel_applyLanguageFile.AutoSize = true;
            this.linkLabel_applyLanguageFile.Location = new System.Drawing.Point(89, 140);
            this.linkLabel_applyLanguageFile.Name = "linkLabel_applyLanguageFile";
            this.linkLabel_applyLanguageFile.Size = new System.Drawing.Size(33, 13);
            this.linkLabel_applyLanguageFile.TabIndex = 107;
            this.linkLabel_applyLanguageFile.TabStop = true;
            this.linkLabel_applyLanguageFile.Text = "Apply";
            this.linkLabel_applyLanguageFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_applyLanguageFile_LinkClicked);
            // 
            // textBox_verify
            // 
            this.textBox_verify.Location = new System.Drawing.Point(389, 158);
            this.textBox_verify.Name = "textBox_verify";
            this.textBox_verify.Size = new System.Drawing.Size(71, 20);
            this.textBox_verify.TabIndex = 106;
            // 
            // label_verify
            // 
            this.label_verify.AutoSize = true;
            this.label_verify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_verify.Location = new System.Drawing.Point(88, 162);
            this.label_verify.Name = "label_verify";
            this.label_verify.Size = new System.Drawing.Size(300, 13);
            this.label_verify.TabIndex = 105;
            this.label_verify.Text = "This is a third party file, please input Registry Key and re-apply ";
            // 
            // linkLabel_loadInternet
            // 
            this.linkLabel_loadInternet.AutoSize = true;
            this.linkLabel_loadInternet.Location = new System.Drawing.Point(179, 104);
            this.linkLabel_loadInternet.Name = "linkLabel_loadInternet";
            this.linkLabel_loadInternet.Size = new System.Drawing.Size(127, 13);
            this.linkLabel_loadInternet.TabIndex = 104;
            this.linkLabel_loadInternet.TabStop = true;
            this.linkLabel_loadInternet.Text = "Download from thrid party";
            this.linkLabel_loadInternet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loadInternet_LinkClicked);
            // 
            // linkLabel_loadLocal
            // 
            this.linkLabel_loadLocal.AutoSize = true;
            this.linkLabel_loadLocal.Location = new System.Drawing.Point(307, 104);
            this.linkLabel_loadLocal.Name = "linkLabel_loadLocal";
            this.linkLabel_loadLocal.Size = new System.Drawing.Size(72, 13);
            this.linkLabel_loadLocal.TabIndex = 103;
            this.linkLabel_loadLocal.TabStop = true;
            this.linkLabel_loadLocal.Text = "Load local file";
            this.linkLabel_loadLocal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loadLocal_LinkClicked);
            // 
            // linkLabel_loadDefault
            // 
            this.linkLabel_loadDefault.AutoSize = true;
            this.linkLabel_loadDefault.Location = new System.Drawing.Point(89, 104);
            this.linkLabel_loadDefault.Name = "linkLabel_loadDefault";
            this.linkLabel_loadDefault.Size = new System.Drawing.Size(90, 13);
            this.linkLabel_loadDefault.TabIndex = 102;
            this.linkLabel_loadDefault.TabStop = true;
            this.linkLabel_loadDefault.Text = "Download default";
            this.linkLabel_loadDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loadDefault_LinkClicked);
            // 
            // label_courseDescription3
            // 
            this.label_courseDescription3.AutoSize = true;
            this.label_courseDescription3.Location = new System.Drawing.Point(91, 73);
            this.label_courseDescription3.Name = "label_courseDescription3";
            this.label_courseDescription3.Size = new System.Drawing.Size(96, 13);
            this.label_courseDescription3.TabIndex = 101;
            this.label_courseDescription3.Text = "Course Description";
            // 
            // comboBox_course
            // 
            this.comboBox_course.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_course.FormattingEnabled = true;
            this.comboBox_course.Location = new System.Drawing.Point(94, 47);
            this.comboBox_course.Name = "comboBox_course";
            this.comboBox_course.Size = new System.Drawing.Size(184, 21);
            this.comboBox_course.TabIndex = 100;
            this.comboBox_course.SelectedIndexChanged += new System.EventHandler(this.comboBox_course_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 95;
            this.label8.Text = "Local Language";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label6.Location = new System.Drawing.Point(69, 259);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(340, 13);
            this.label6.TabIndex = 94;
            this.label6.Text = "To protect from losing data, please backup before any content update.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(51, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 89;
            this.label5.Text = "Course";
            // 
            // comboBox_localLanguage
            // 
            this.comboBox_localLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_localLanguage.FormattingEnabled = true;
            this.comboBox_localLanguage.Location = new System.Drawing.Point(94, 15);
            this.comboBox_localLanguage.Name = "comboBox_localLanguage";
            this.comboBox_localLanguage.Size = new System.Drawing.Size(116, 21);
            this.comboBox_localLanguage.TabIndex = 85;
            this.comboBox_localLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_localLanguage_SelectedIndexChanged);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // CourseUpdatePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "CourseUpdatePanel";
            this.Size = new System.Drawing.Size(486, 303);
            this.tabControl.ResumeLayout(false);
            this.tabPage_general.ResumeLayout(false);
            this.tabPage_general.PerformLayout();
            this.tabPage_course.ResumeLayout(false);
            this.tabPage_course.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage_le.ResumeLayout(false);
            this.tabPage_le.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        /// <summary>
        /// The course code captured when an explanation file load starts. LoadFileLEJob reads it
        /// after the download, so changing the course combo mid-download does not change which
        /// course the file is recorded under.
        /// </summary>
        private string tempCode = "";

    }
}
