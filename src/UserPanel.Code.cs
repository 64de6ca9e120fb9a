/*
 * Collects the details for a new course account, checks them, and turns them into a "user" element
 * appended to the main form's shared parameter document. On load it reads the course description
 * file dictionary2 from the executable's folder, which supplies the course name and code shown in
 * the panel and later copied into the new account. SubmitUser runs its checks in order, then
 * createDefaultContent builds the account's data folder with a copy of that description and a
 * fresh level-1 dictionary, and LoadLanguageFile may download a localized explanation whose
 * completion callback merges it into the course. The shared setInitOver flag is cleared while a
 * submit is building the account and set again on both its failing and succeeding paths, and
 * GetPromotionMessage returns HTML only after a submit has succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Microsoft.Win32;

namespace TalbeRel
{
    /// <summary>
    /// Panel for creating a new course account.
    /// </summary>
    public partial class UserPanel : UserControl
    {
        /// <summary>
        /// Points at the main form's parameter document, taken in UserPanel_Load, so new user
        /// elements appended here change the caller's document.
        /// </summary>
        private XmlDocument paraDoc = null;
        /// <summary>
        /// The user element built by the last submit; MergeToCourseContent reads it when the
        /// download finishes, so it is set before LoadLanguageFile runs.
        /// </summary>
        private XmlElement newUserNode = null;
        
        /// <summary>
        /// UserPanel_Load dereferences this, so at run time the panel needs the constructor that
        /// takes the main form.
        /// </summary>
        private MainForm caller;
        
        private LocalizedExplanationHelper leHelper;
        /// <summary>
        /// Set only at the end of a successful SubmitUser; GetPromotionMessage returns an empty
        /// string until then.
        /// </summary>
        private bool isSubmit = false;

        /// <summary>
        /// Course description loaded in UserPanel_Load; its root attributes feed the course label,
        /// the new user element and the new dictionary header, and it is also the word source for
        /// level 1.
        /// </summary>
        XmlDocument docXML2 = new XmlDocument();

        /// <summary>
        /// Holds the course name, or the NOCOURSE sentinel when the description has none.
        /// </summary>
        string coreCourse = "";
        /// <summary>
        /// The description's content_code, used in the availability checks, the account folder name
        /// and the download path.
        /// </summary>
        string courseId = "";
        /// <summary>
        /// Set by LoadLanguageFile only when the download box is ticked, and read back by
        /// MergeToCourseContent to rebuild the same file path.
        /// </summary>
        string courseAccount = "";
        /// <summary>
        /// Sentinel compared in SubmitUser to refuse creating an account when no course was loaded.
        /// </summary>
        string NOCOURSE = "No Course available";

        /// <summary>
        /// Leaves caller null, which UserPanel_Load cannot handle.
        /// </summary>
        public UserPanel()
        {
            // required to designer support
            InitializeComponent();
        }

        public UserPanel(MainForm _caller)
        {
            // required to designer support
            InitializeComponent();
            caller = _caller;
        }

        #region Load events and After Control load to display

        private void UserPanel_Load(object sender, EventArgs e)
        {
            leHelper = new LocalizedExplanationHelper(caller);
            leHelper.InitializeCultureList(comboBox_localLanguage, true);

            paraDoc = caller.gVars.paraDoc;

            // Fills docXML2 from the executable's folder; every read below uses its root
            // attributes.
            Utilities.ReadFromXML(docXML2, Utilities.GetCurrentEXEPath(), "dictionary2", "<items />");

            coreCourse = Utilities.GetElementAttribute(docXML2.DocumentElement, "content_name", "");
            courseId = Utilities.GetElementAttribute(docXML2.DocumentElement, "content_code", "");
            // A missing or empty content_name counts as no course, and the sentinel then blocks
            // SubmitUser.
            if (String.IsNullOrEmpty(coreCourse))
            {
                coreCourse = NOCOURSE;
            }

            label_courseName.Text = coreCourse;
            checkBox_loadDefaultLocal.Text = "Download localizied explanation of the course from " + Utilities.defaultUrl;
            // Stays disabled until the language combo box reports a language with an available
            // default explanation.
            checkBox_loadDefaultLocal.Enabled = false;
        }
        #endregion

        #region Initial section
        /// <summary>
        /// Checks name and email together so one message box lists every problem; failing fields
        /// turn orange until their TextChanged handler resets them to white. Returns false if
        /// either check fails.
        /// </summary>
        private bool GeneralValidate()
        {
            bool r = true;
            string err = "";

            // The trimmed emptiness test also rejects whitespace-only input, whatever the pattern
            // check decides.
            if (!ValidateString.IsOK(this.textBox_userName.Text, ValidateString.NAME)
                || String.IsNullOrEmpty(textBox_userName.Text.Trim()))
            {
                r = false;
                this.textBox_userName.BackColor = Color.Orange;
                err = "Account should begin with a letter and have no space or special characters, as anne007.\r\n";
            }
            if (!ValidateString.IsOK(this.m_registerEmailUser.Text, ValidateString.EMAIL)
                || String.IsNullOrEmpty(m_registerEmailUser.Text.Trim()))
            {
                r = false;
                this.m_registerEmailUser.BackColor = Color.Orange;
                err += "You should input a full email address.\r\n";
            }
            if (!String.IsNullOrEmpty(err))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Create New Account", err, "info");
            }
            
            return r;
        }

        /// <summary>
        /// Each check returns early without touching paraDoc: course loaded, name length,
        /// GeneralValidate, no clashing account folder, matching passwords. A short name shows only
        /// its own message, because GeneralValidate runs after it.
        /// </summary>
        public void SubmitUser()               // Add the new user settings to Xmlfiles, save the XmlFiles, send a notification mail about the new account
        {
            if (coreCourse.Equals(NOCOURSE))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Create New Account", "Cannot load expected course, please re-download software package and try again.", "warning");
                this.ParentForm.Hide();
                return;
            }

            // Counts trimmed characters: "anne7" has 5 and is rejected, "anne07" has 6 and passes.
            if (textBox_userName.Text.Trim().Length <= 5)
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Create New Account", "Course account should be greater than 5 characters.", "info");
                textBox_userName.BackColor = Color.Orange;
                textBox_userName.Focus();
                return;
            }
            
            if (!GeneralValidate())
            {
                return;
            }

            // Account folders are named user_course under the data path (see
            // createDefaultContent), so only the last path segment is compared with the new name.
            string[] gotDirs = Directory.GetDirectories(Utilities.defaultDataPath, "*", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < gotDirs.Length; i++)
            {
                // Accepts either separator; with none found, loc is -1 and the whole string is
                // used.
                int loc = gotDirs[i].LastIndexOfAny(new char[] { '\\', '/' });
                string onlyPath = "";
                if (loc > -1)
                {
                    onlyPath = gotDirs[i].Substring(loc + 1);
                }
                else
                {
                    onlyPath = gotDirs[i];
                }

                // Case-insensitive: "Anne007" clashes with a folder "anne007" or "anne007_SAT" for
                // any course, while "anne0071_SAT" does not clash because the name must be
                // followed directly by "_".
                if (onlyPath.Equals(textBox_userName.Text.Trim().ToLower(), StringComparison.InvariantCultureIgnoreCase)
                    || onlyPath.ToLower().StartsWith(textBox_userName.Text.Trim().ToLower() + "_"))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Create New Account", "This course account is existing, please choose others.", "info");
                    textBox_userName.Focus();
                    return;
                }
            }
            
            // Compares trimmed text, so two empty boxes count as matching.
            if (!textBox_password.Text.Trim().Equals(textBox_password2.Text.Trim()))
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Create New Account", "Verify Password is not as same as first one.", "info");
                textBox_password2.Text = "";
                textBox_password2.Focus();
                return;
            }

            // When the flag is false, the call does nothing; clearing it at once makes a call
            // arriving while this one runs do nothing too.
            if (caller.gVars.setInitOver && textBox_userName.Text.Trim().Length > 0)
            {
                caller.gVars.setInitOver = false;
                XmlElement newNode = paraDoc.CreateElement("user");
                // Must run before createDefaultContent, which reads user_id to name the account
                // folder.
                SaveUserInfo(newNode);
                // On failure the element is not appended and the flag is restored so the user can
                // try again; any folder or file written before the exception stays on disk.
                if (!createDefaultContent(newNode))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Create New Account", "Create account failed, please choose correct course account.", "info");
                    textBox_userName.Focus();
                    caller.gVars.setInitOver = true;
                    return;
                }

                CourseFileHelper cfh = new CourseFileHelper(caller, newNode, "course_files");
                cfh.CreateNewCourseFileAttribute();

                // Stored before LoadLanguageFile because the download's completion callback merges
                // into this element.
                newUserNode = newNode;

                LoadLanguageFile(newNode, true);

                // Appended only after every attribute has been set.
                paraDoc.DocumentElement.AppendChild(newNode);

                // The new account becomes the current user only when no user is current yet.
                if (String.IsNullOrEmpty(caller.gVars.curUserId))
                {
                    caller.gVars.curUserId = this.textBox_userName.Text.Trim();
                    caller.gVars.curUsrNode = newNode;
                }

                // The notification body joins account name, address, chosen language, course code
                // and email with fixed separators.
                InternetOps.SendMail(Utilities.defaultErrorReciever, "Create A11", textBox_userName.Text.Trim() + "----" + m_registerAddress.Text
                                                + "---" + comboBox_localLanguage.Text+"----"+courseId+"|***|"+m_registerEmailUser.Text
                                                , Utilities.defaultReportAnswer, false );

                // Set before the form is hidden so GetPromotionMessage can be called afterwards.
                isSubmit = true;
                caller.gVars.setInitOver = true;
                this.ParentForm.Hide();
            }
        }

        /// <summary>
        /// Builds the HTML from the current name and email boxes, so it reflects what was submitted
        /// only while they are unchanged.
        /// </summary>
        public string GetPromotionMessage() 
        {
            if (!isSubmit)
            {
                return "";
            }
            
            string name = textBox_userName.Text.Trim();

            string emailUser = m_registerEmailUser.Text.Trim();

            string html = "<html><body><font size='2' color='navy'>Dear "+name+",<br><br>";

            int month;
            string seasson;
            DateTime currentTime = DateTime.Now;
            month = currentTime.Month;

            // Month 4 gives Spring, month 8 Summer, and months 9 and 10 fall through to Autumn.
            seasson = "Winter";

            if (month == 11 || month == 12 || month == 1)
            {
                seasson = "Winter";
            }
            else if (month == 2 || month == 3 || month == 4)
            {
                seasson = "Spring";
            }
            else if (month == 5 || month == 6 || month == 7 || month==8)
            {
                seasson = "Summer";
            }
            else
            {
                seasson = "Autumn";
            }

            html += "Please enjoy "+seasson + " On Sale of English Vocabulary Builder. </font><font size='2' color='red'><b>$15.00</b> </font><font size='2' color='navy'>for all level keys of any one course!<br><br>";

            html += "This is a huge save for our SAT, IELTS, TOEFL, and GRE learners. Don't miss this chance to get all software features and course contents (3 levels for SAT or IELTS, 4 levels for TOEFL or GRE) with only $15.<br><br>";

            html += "Click <a href='https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID' target='_blank'>Pay Now</a> immediately to speed your study pace.<br><br>";

            // The expiry is 20 days after now, and the abbreviated month name follows the current
            // culture.
            html = html + "This promotion will expire on "+DateTime.Now.AddDays(20).ToString("MMM dd, yyyy") + ". Any question please feel free to <a href='http://www.vocabschool.example/netservice/servicecontact.aspx?type=1&course=General%20Contact%20to%20Pacific%20Lava%20School' target='_blank'>contact us</a> with your email "+emailUser+".<br><br>";

            html += "Best regards,<br>";
            html += "TalbeRel English School<br></font></body></html>";
            
            return html;
        }

        /// <summary>
        /// Copies trimmed box text into attributes, overwriting any values already on the element.
        /// </summary>
        private void SaveUserInfo(XmlElement xle)               // Save user settings to XmlElement
        {
            xle.SetAttribute("user_id", this.textBox_userName.Text.Trim());
            xle.SetAttribute("password", this.textBox_password.Text.Trim());
            
            xle.SetAttribute("register_name", m_registerName.Text.Trim());
            xle.SetAttribute("register_email_user", m_registerEmailUser.Text.Trim());
            xle.SetAttribute("register_address", m_registerAddress.Text.Trim());
            xle.SetAttribute("register_country", m_registerCountry.Text.Trim());
            xle.SetAttribute("register_post_code", m_registerPostcode.Text.Trim());
        }
        #endregion

        /// <summary>
        /// Copies course attributes from docXML2 with fallbacks, lets MakeDefaultUser add its
        /// defaults, then writes the account folder's dictionary2 copy and a new dictionary. Any
        /// exception in these steps makes it return false.
        /// </summary>
        private bool createDefaultContent(XmlElement node)     // create default dictionary.xml file under the user's ID directory
        {
            try
            {
                node.SetAttribute("course_id", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_code", "dummy"));
                node.SetAttribute("selected", "0");
                node.SetAttribute("register_levels", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_levels", "-"));
                node.SetAttribute("content_name", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_name", "Dummy"));
                node.SetAttribute("content_version", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_version", ""));
                node.SetAttribute("content_author", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_author", ""));
                node.SetAttribute("content_status", "");
                node.SetAttribute("content_progress", "");
                node.SetAttribute("content_create_time", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_date", ""));
                // Stamped with the program's work date, formatted as yyyy-MM-dd.
                node.SetAttribute("content_modify_time", Utilities.workDate.NowF(caller).ToString("yyyy-MM-dd"));
                node.SetAttribute("content_number_per_test", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_number_per_test", ""));
                node.SetAttribute("content_total_number", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_numbers", ""));
                // The same content_number_per_test value feeds three attributes.
                node.SetAttribute("word_number_per_test", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_number_per_test", ""));
                node.SetAttribute("new_word_per_day", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_number_per_test", ""));
                node.SetAttribute("planning_days", "90");
                caller.gVars.MakeDefaultUser(node);

                // For user "anne007" and course code "SAT" the folder is anne007_SAT under the
                // data path, the name that SubmitUser's clash check looks for.
                if (!Directory.Exists(Utilities.defaultDataPath + "\\" + node.GetAttribute("user_id") + "_" + node.GetAttribute("course_id")))
                {
                    Directory.CreateDirectory(Utilities.defaultDataPath + "\\" + node.GetAttribute("user_id") + "_" + node.GetAttribute("course_id"));
                }
                Utilities.SaveXML(docXML2, Utilities.defaultDataPath + "\\" + node.GetAttribute("user_id") + "_" + node.GetAttribute("course_id"), "dictionary2");

                // A fresh dictionary whose header repeats the course attributes; here
                // content_number_per_test falls back to "12", whereas the user element's fallback
                // is empty.
                XmlDocument newUserDoc = new XmlDocument();
                newUserDoc.LoadXml("<items />");
                newUserDoc.DocumentElement.SetAttribute("content_name", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_name", "Dummy"));
                newUserDoc.DocumentElement.SetAttribute("content_version", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_version", ""));
                newUserDoc.DocumentElement.SetAttribute("content_author", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_author", ""));
                newUserDoc.DocumentElement.SetAttribute("content_levels", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_levels", "-"));
                newUserDoc.DocumentElement.SetAttribute("content_code", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_code", "dummy"));
                newUserDoc.DocumentElement.SetAttribute("content_date", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_date", ""));
                newUserDoc.DocumentElement.SetAttribute("content_number_per_test", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_number_per_test", "12"));
                newUserDoc.DocumentElement.SetAttribute("content_numbers", Utilities.GetElementAttribute(docXML2.DocumentElement, "content_numbers", ""));

                DictionaryHelper dh = new DictionaryHelper(caller);
                // Fills newUserDoc from docXML2 for level "1" before it is saved as dictionary.
                dh.AddWordsToDictionaryByLevel(docXML2, newUserDoc, "1");

                Utilities.SaveXML(newUserDoc, Utilities.defaultDataPath + "\\" + node.GetAttribute("user_id") + "_" + node.GetAttribute("course_id"), "dictionary");
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// In both branches the box is unchecked, so any change of language requires ticking it
        /// again.
        /// </summary>
        private void comboBox_localLanguage_TextChanged(object sender, EventArgs e)
        {
            if (leHelper.DefaultIsAvailable(comboBox_localLanguage.Text, courseId))
            {
                checkBox_loadDefaultLocal.Enabled = true;
                checkBox_loadDefaultLocal.Checked = false;
            }
            else
            {
                checkBox_loadDefaultLocal.Checked = false;
                checkBox_loadDefaultLocal.Enabled = false;
            }
        }

        private void checkBox_loadDefaultLocal_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Completion callback for the download started in LoadLanguageFile; it rebuilds the same
        /// file path from courseAccount and courseId, and merges only when the file exists.
        /// </summary>
        private void MergeToCourseContent()
        {
            string leFilename = Utilities.defaultDataPath + "\\" + courseAccount + "_" + courseId + "\\le_" + courseId + ".ann";
            XmlElement node = newUserNode;

            if (File.Exists(leFilename))
            {
                leHelper.MergeLanguageToContentCourse(leFilename, false, node);
            }
        }

        private void LoadLanguageFile(XmlElement xle, bool newUser)
        {
            if (checkBox_loadDefaultLocal.Checked)
            {
                // Takes the account name from the element's user_id, falling back to the name box.
                this.courseAccount = Utilities.GetElementAttribute(xle, "user_id", textBox_userName.Text.Trim());

                string cul = comboBox_localLanguage.Text;

                // When the chosen culture code has no default explanation, the language is still
                // recorded and the download is skipped.
                if (!leHelper.DefaultIsAvailableByCode(leHelper.GetCodeByCultureName(cul), courseId))
                {
                    Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Create New Account", "Your specified languange is not available at " + Utilities.defaultUrl, "info");
                    xle.SetAttribute("register_first_language", comboBox_localLanguage.Text.Trim());
                    
                    return;
                }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // The download URL is built from the default URL, the course code and the culture
                // code, and the file is saved in the account folder.
                string downLoadPath = Utilities.defaultUrl+"/bizdata/" + courseId + "/" + leHelper.GetCodeByCultureName(cul) + ".xml";
                string saveToFile = Utilities.defaultDataPath + "\\" + courseAccount + "_" + courseId + "\\le_" + courseId + ".ann";

                // MergeToCourseContent is handed over as the job to run once the download
                // completes.
                InternetOps ops = new InternetOps(downLoadPath, saveToFile, 1, new AppendOKJob(MergeToCourseContent), caller);
                ops.DownLoadFile100K();

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // The chosen language is recorded whether or not the box was ticked.
            xle.SetAttribute("register_first_language", comboBox_localLanguage.Text.Trim());
        }

        private void textBox_userName_TextChanged(object sender, EventArgs e)
        {
            // Clears the orange highlight set by the validation checks.
            textBox_userName.BackColor = Color.White;
        }

        private void m_registerEmailUser_TextChanged(object sender, EventArgs e)
        {
            // Clears the orange highlight set by GeneralValidate.
            m_registerEmailUser.BackColor = Color.White;
        }

        
    }
}
