/*
 * Generates the static pages of a vocabulary-course website from text templates and uploads files
 * with the ftp.exe client, each task started from a link label on a Windows Forms window. A page
 * is built by reading a template, replacing placeholder tokens such as $$COURSE_S$$ or
 * #####rightcolumn with course-specific text, rewriting './qa' links to '../' so the page works
 * one folder deeper, and writing the result under the web folders named by Utilities. The
 * constructor loads shared HTML snippets into fields that the page builders read; otherwise the
 * click handlers share nothing but the files on disk. InvokeFtp wraps a command script with
 * connection commands, runs ftp.exe in the background and deletes the script when that process
 * exits.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;

namespace TalbeRel {
    /// <summary>
    /// Description of FormWebsite.
    /// </summary>
    public class FormWebsite : System.Windows.Forms.Form {
        /// <summary>
        /// Owning main form; here it is only passed to each LocalizedExplanationHelper that
        /// MakeDemopage creates.
        /// </summary>
        private MainForm caller;
        /// <summary>
        /// Footer texts are fixed when the form is constructed, so a window left open past midnight
        /// stamps pages with the year and day it was opened.
        /// </summary>
        private String copyright = "Copyright 2004-" + DateTime.Now.ToString("yyyy") + ", TalbeRel English School, All rights reserved";
        private String updated = "Updated by " + DateTime.Now.ToString("yyyy-MM-dd");
        private String producer = "TalbeRel English School";
        private String activationNote = "If you have Activation Code, but don't receive one course(TOEFL, IELTS, SAT, or GRE) key, please contact " +
            "TalbeRel School with Activation Code, email, and course, your will get basic course key without payment.\r\n\r\n" +
            "Basically learners pay either activation code or course key, not both. " +
            "Only if multiple learners or multiple courses share this software copy, they need pay for separate course keys.";
        /// <summary>
        /// HTML snippets read by the constructor; MakeDemopage inserts twoads, and courses and
        /// lists seed mainLinks and mainLists.
        /// </summary>
        private String courses, lists, bigad, tinyad, twoads;
        /// <summary>
        /// Navigation fragments whose links point one folder up, for pages that sit inside a course
        /// folder.
        /// </summary>
        private String mainlink2 = "<a href='../index.html'>Home</a>&nbsp;\r\n" +
            "<a href='../info/newstudent.htm'>New Student</a>&nbsp;\r\n" +
            "<a href='../info/codekey.htm'>Activation Help</a>&nbsp;\r\n" +
            "<a href='../info/plcontact.htm'>Cooperate and Contact</a>&nbsp;";
        private String ilink2 = "<a href='../ielts/index.html'>IELTS 3600 Words</a>";
        private String slink2 = "<a href='../sat/index.html'>SAT 3600 Words</a>";
        private String tlink2 = "<a href='../toefl/index.html'>TOEFL 4800 Words</a>";
        private String glink2 = "<a href='../gre/index.html'>GRE 4800 Words</a>";
        private String newslink2 = "<a href='../info/newsroom.htm'>News Room</a>";
        /// <summary>
        /// Derived in the constructor from courses and lists, with relative links moved one folder
        /// up.
        /// </summary>
        private String mainLinks, mainLists;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel linkLabel_copyallexe;
        private System.Windows.Forms.LinkLabel linkLabel_uploadSoftware;
        private System.Windows.Forms.LinkLabel linkLabel_uploadDic;
        private System.Windows.Forms.LinkLabel linkLabel_updatepad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkLabel_rebuildPages;
        private System.Windows.Forms.LinkLabel linkLabel_upload1200data;
        private System.Windows.Forms.LinkLabel linkLabel_upload1200pages;
        private System.Windows.Forms.LinkLabel linkLabel1_buildMobilePages;
        private System.Windows.Forms.LinkLabel linkLabel_uploadMobile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.LinkLabel linkLabel_uploadnew1000;
        private System.Windows.Forms.LinkLabel linkLabel_new1000;
        private System.Windows.Forms.LinkLabel linkLabel_upload1000QA;
        private System.Windows.Forms.LinkLabel linkLabel_ew1200buildqa;
        private System.Windows.Forms.LinkLabel linkLabel_upload1200pageQA;
        private System.Windows.Forms.LinkLabel linkLabel_upload1200dataQA;
        private System.Windows.Forms.LinkLabel linkLabel_uploadM1200pagesQA;
        private System.Windows.Forms.LinkLabel linkLabel_updateM1200pagesQA;
        private System.Windows.Forms.LinkLabel linkLabel_mergeStudent;
        private System.Windows.Forms.LinkLabel linkLabel_mergeTutor;
        private System.Windows.Forms.LinkLabel linkLabel_1200qafacebook;
        public FormWebsite(MainForm _caller) {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.InitializeComponent();
            this.caller = _caller;
            // The snippet files are read only here, so edits to them take effect only in a newly
            // opened form; a missing file throws before the form exists.
            this.lists = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_lists.txt");
            this.courses = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_courses.txt");
            this.bigad = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_bigad.txt");
            this.tinyad = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_tinyad.txt");
            this.twoads = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_twoads.txt");
            // Pages using these links live one level below the site root, so './' becomes '../';
            // for example './sat/index.html' turns into '../sat/index.html'.
            this.mainLinks = courses.Replace(@"./", @"../");
            // Turns the vertical course list into one horizontal bar: each <br /> becomes a
            // non-breaking space, bold tags are dropped and a Home link is put first.
            this.mainLinks=@"<a href=""../index.html"">Home</a>&nbsp;" + mainLinks.Replace("<br />", "&nbsp;").Replace("<b>", "").Replace("</b>", "");
            this.mainLists = lists.Replace(@"./", @"../");
        }

        void FormWebsite_Load(object sender, EventArgs e) {

        }
        /// <summary>
        /// filter out current word list.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private String GetMyMainLists(String s) {
            // Splits the list HTML at each carriage return, so every piece after the first begins
            // with the line feed that the Trim removes. Pieces of five characters or fewer, such
            // as a lone line feed, are dropped, as is any piece containing s; the rest are joined
            // with no separator. With s = 'sat/', a line linking '../sat/list.htm' is left out and
            // the other lines come back as one string.
            String[] ss = this.mainLists.Split('\r');
            String res = "";
            for (int i = 0; i < ss.Length; i++) {
                if (ss[i].Length > 5 && !ss[i].Contains(s)) {
                    res = res + ss[i].Trim('\r', '\n', ' ');
                }
            }
            return res;
        }

        /// <summary>
        /// copy ie files to web folders
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LinkLabel_copyallexeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Copies each course's built installer into the web download folder under a course
            // name, overwriting an earlier copy; the folder codes map exbs to SAT, exbi to IELTS,
            // exbt to TOEFL and exbg to GRE, the same codes used as $$COURSECODE$$ in the
            // 1200-word pages. A missing installer throws at its copy and stops the copies after
            // it.
            File.Copy(Utilities.defaultBackEndMGN + @"\pub\exbs\out\setup.exe", Utilities.defaultBackEndWEB + @"\englishvocabularybuilder\setup_sat.exe", true);
            File.Copy(Utilities.defaultBackEndMGN + @"\pub\exbi\out\setup.exe", Utilities.defaultBackEndWEB + @"\englishvocabularybuilder\setup_ielts.exe", true);
            File.Copy(Utilities.defaultBackEndMGN + @"\pub\exbt\out\setup.exe", Utilities.defaultBackEndWEB + @"\englishvocabularybuilder\setup_toefl.exe", true);
            File.Copy(Utilities.defaultBackEndMGN + @"\pub\exbg\out\setup.exe", Utilities.defaultBackEndWEB + @"\englishvocabularybuilder\setup_gre.exe", true);
        }

        /// <summary>
        /// build demo pages of one course for every language.
        /// </summary>
        private void MakeDemopage(String t, String demoList, String mLink, String rc) {
            // Writes one page per language returned by GetDemos, named <code>_demo.htm in the
            // course folder. t picks the course: 's' SAT, 'i' IELTS, 't' TOEFL, 'g' GRE; any other
            // value leaves courseName and courseFolder empty, so titles lose the course name and
            // files land directly under the web root. demoList is the full language link list,
            // mLink the navigation bar and rc the right-column HTML.
            String page = "";
            String courseName = "";
            String courseFolder = "";
            if (t.Equals("s")) {
                courseName = "SAT";
                courseFolder = "sat";
            }
            else if (t.Equals("i")) {
                courseName = "IELTS";
                courseFolder = "ielts";
            }
            else if (t.Equals("t")) {
                courseName = "TOEFL";
                courseFolder = "toefl";
            }
            else if (t.Equals("g")) {
                courseName = "GRE";
                courseFolder = "gre";
            }
            Dictionary<String, String> demos = new LocalizedExplanationHelper(caller).GetDemos(t);
            // The dictionary maps a language code to its demo HTML; the unchanged code names the
            // output file and the self link, and only the culture-name lookup uses the adjusted
            // form below.
            foreach (String code in demos.Keys) {
                String cultureCode = code;
                // Codes starting with 'zh' are rewritten into hyphenated culture form: 'zhcn'
                // becomes 'ZHCN' and then 'zh-CN'. Other codes pass through unchanged.
                if (cultureCode.StartsWith("zh")) {
                    cultureCode = cultureCode.ToUpper().Replace("ZH", "zh-");
                }
                String cultureName = new LocalizedExplanationHelper(caller).GetCultureNameByCode(cultureCode);
                String title = courseName + " Content Demo of " + cultureName;
                // The template is reread on every pass because Replace consumes the placeholders;
                // reusing the previous language's page would leave nothing to fill.
                page = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\template\normalpage02.txt");
                page = page.Replace("#####MAINTITLE", title);
                page = page.Replace("#####SUBTITLE", "English Vocabulary Builder");
                page = page.Replace("#####PRODUCER", producer);
                page = page.Replace("#####KEYWORDS", "English Vocabulary Builder, English learning online, English elearning, English e-learning,  English learning software, English word builder, English training online, IELTS words, IELTS software, GRE words, GRE software, TOEFL words, TOEFL software, SAT words, SAT software");
                page = page.Replace("#####DESCRIPTION", "English Vocabulary Builder: " + title + " of TalbeRel English School for IELTS words, IELTS software, GRE words, GRE software, TOEFL words, TOEFL software, SAT words, SAT software");
                page = page.Replace("#####copyright", copyright).Replace("#####updated", updated);
                // Removes this language from the language list so the page does not link to
                // itself; the match is exact, so demoList must hold the link in exactly this form,
                // trailing space included, or it stays in.
                String selfLink = "<a href=\"./" + code + "_demo.htm\">" + cultureName + "</a> ";
                String otherLinks = demoList.Replace(selfLink, "");
                otherLinks = "<br /><center><b><font color='darkbrown'>Other Courses and Resources</font></b><br />\r\n" +
                    "<a href='../wordtest/default.aspx?m=1'>Exam Vocabulary Test</a><br />\r\n" +
                    "<a href='../ebook/default.aspx?m=1'>Exam Vocabulary EBook</a><br />\r\n" +
                    "<a href='../wordbuilder/index.htm'>Word Builder Online</a><br />\r\n" +
                    "<a href='../localtrans/default.aspx?m=1&l=" + code + "'>Words in My Language</a></center><br /><br />" + otherLinks;
                // The language's demo HTML fills TEMP_EDITOR1, the shared two-ad snippet
                // TEMP_EDITOR3, and the resource links plus the remaining languages TEMP_EDITOR2.
                page = page.Replace("#####MAINLINKS", mLink).Replace("#####TEMP_EDITOR2", otherLinks).Replace("#####TEMP_EDITOR3", twoads).Replace("#####TEMP_EDITOR1", demos[code]);
                // The right column is inserted before the link rewrite so that its own './qa'
                // links, and any in the content inserted above, also move to '../';
                // './qarightcolumn' ends up as '../rightcolumn'.
                page = page.Replace("#####rightcolumn", rc).Replace(@"./qarightcolumn", @"../rightcolumn").Replace(@"./qa", @"../");
                CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + courseFolder + @"\" + code + "_demo.htm", page);
            }
        }

        /// <summary>
        /// Builds a download link from a document with the same element names as the pad files
        /// UpdatePad edits: each '//' path takes the first matching element anywhere, and the text
        /// is name then version in brackets, e.g. name 'Builder' and version '3.2' give
        /// Builder(3.2) linked to the download URL. A missing element leaves its node null and
        /// InnerText then throws NullReferenceException.
        /// </summary>
        private String GetDownLoadURL(XmlDocument doc) {
            XmlNode prog_name = doc.DocumentElement.SelectSingleNode("//Program_Name");
            XmlNode prog_version = doc.DocumentElement.SelectSingleNode("//Program_Version");
            XmlNode prog_url = doc.DocumentElement.SelectSingleNode("//Primary_Download_URL");
            String res = string.Format(@"<a href='{0}'>{1}({2})</a>", prog_url.InnerText, prog_name.InnerText, prog_version.InnerText);
            return res;
        }
        /// <summary>
        /// edh help
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private String GetHelperNode(String nodeName) {
            // The help file is loaded and parsed again on every call.
            XmlDocument doc = new XmlDocument();
            // With no resolver, the document's DTD and external entity references are not fetched.
            doc.XmlResolver = null;
            doc.Load(@"c:\\talberel\talberel\help\help.xml");
            // nodeName is placed inside double quotes in the XPath, so it must not contain a
            // double quote; when no ht element has that id, contentNode is null and the next line
            // throws.
            XmlNode contentNode = doc.DocumentElement.SelectSingleNode(@"//ht[@id=""" + nodeName + @"""]");
            XmlNodeList cnll = contentNode.ChildNodes;
            String res = "";
            // Every child must be an element, since the cast throws for a comment or text node;
            // whitespace-only text is not kept by default. Each child adds its t attribute in
            // italics as a heading, then its v attribute; a missing attribute adds an empty
            // string, e.g. t='Login' and v='Enter code' give '<br /><i>Login</i><br /><br />Enter
            // code<br />'.
            for (int i = 0; i < cnll.Count; i++) {
                XmlElement xe = (XmlElement)cnll[i];
                res = res + "<br /><i>" + xe.GetAttribute("t") + "</i><br /><br />"
                    + xe.GetAttribute("v") + "<br />";
            }
            return res;
        }

        /// <summary>
        /// Runs one FTP session in the background: cmdFile is either the name of a script in
        /// DAT\pages\ftp, when it ends in '.txt', or literal command text. The method returns once
        /// ftp.exe has started, without waiting for the transfer or checking its result.
        /// </summary>
        void InvokeFtp(String cmdFile) {
            String dirweb = Utilities.defaultBackEndWEB;
            String dirsite = @"";
            String outfile = Utilities.defaultBackEndDAT + @"\pages\ftp\ftpexe.txt";
            String the_server = "ftp.vocabhost.example";
            // The account comes from the settings (App.config ftpUser and ftpPassword).
            String the_user = ConfigurationManager.AppSettings["ftpUser"];
            String the_password = ConfigurationManager.AppSettings["ftpPassword"];
            // Collapses each doubled backslash into one, so the local working directory reaches
            // ftp.exe as an ordinary path.
            String dirweb2 = dirweb.Replace(@"\\", @"\");
            String cmdFile2;
            // $SITEROOT$ becomes an empty string, so a remote path written as $SITEROOT$/folder
            // becomes /folder; $WORKDIR$ becomes the local web folder.
            if(cmdFile.EndsWith(".txt")){
            	cmdFile2 = Utilities.defaultBackEndDAT + @"\pages\ftp\" + cmdFile;
            	cmdFile2 = readTextFile(cmdFile2);
            	cmdFile2 = cmdFile2.Replace(@"$SITEROOT$", dirsite).Replace(@"$WORKDIR$", dirweb2);
            }
            else{
            	cmdFile2 = cmdFile.Replace(@"$SITEROOT$", dirsite).Replace(@"$WORKDIR$", dirweb2);
            }
            String outcontent = "";
            // Follows ftp.exe's own dialogue: after 'open', the next two lines answer the user and
            // password prompts, 'prompt' turns off per-file confirmation for multi-file commands,
            // and 'bin' selects binary transfer so installers and data arrive unaltered. The
            // command text must end with a line break, or 'quit' is joined to its last line.
            outcontent = outcontent + "open " + the_server + "\r\n";
            outcontent = outcontent + the_user + "\r\n";
            outcontent = outcontent + the_password + "\r\n";
            outcontent = outcontent + "prompt\r\nbin\r\n";
            outcontent = outcontent + cmdFile2;
            outcontent = outcontent + "quit\r\n";
            // Written as ASCII, replacing the previous script; every upload uses this same path.
            WriteTextFile(outfile, outcontent, false);
            // -s: makes ftp.exe read its commands from the file instead of the console. The path is
            // quoted, so blanks or (under Mono) backslashes in it reach ftp.exe unchanged.
            String Arg = "-s:\"" + outfile + "\"";
            System.Diagnostics.ProcessStartInfo pInfo = new System.Diagnostics.ProcessStartInfo();
            pInfo.FileName = "ftp.exe";
            pInfo.Arguments = Arg;
            System.Diagnostics.Process p = new Process();
            p.StartInfo = pInfo;
            // The script holds the password, so it is deleted once ftp.exe has ended.
            p.EnableRaisingEvents = true;
            p.Exited += delegate { File.Delete(outfile); };
            // Start returns at once; the Exited handler runs later on a thread-pool thread.
            p.Start();
        }

        /// <summary>
        /// Creates the target folder when missing and replaces any existing file. pathFile must
        /// include a folder: for a bare file name GetDirectoryName returns an empty string and
        /// CreateDirectory throws. With isUTF8 the text is written as UTF-8 with a byte order mark;
        /// otherwise each non-ASCII character is written as '?'.
        /// </summary>
        public static void WriteTextFile(String pathFile, String contents, bool isUTF8) {
            // delete old files
            String folder = System.IO.Path.GetDirectoryName(pathFile);
            if (!(System.IO.Directory.Exists(folder))) {
                System.IO.Directory.CreateDirectory(folder);
            }
            if (System.IO.File.Exists(pathFile)) {
                System.IO.File.Delete(pathFile);
            }
            if (isUTF8) { System.IO.File.WriteAllText(pathFile, contents, System.Text.Encoding.UTF8); }
            else { System.IO.File.WriteAllText(pathFile, contents, System.Text.Encoding.ASCII); }
        }
        /// <summary>
        /// Decodes as ASCII, so any byte above 127 comes back as '?'.
        /// </summary>
        public static String readTextFile(String pathFile) {
            return System.IO.File.ReadAllText(pathFile, System.Text.Encoding.ASCII);
        }

        /// <summary>
        /// Each upload handler passes only a script file name; its '.txt' ending makes InvokeFtp
        /// read the script from DAT\pages\ftp.
        /// </summary>
        void LinkLabel_uploadSoftwareLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("softwareupload.txt");
        }
        void LinkLabel_uploadDicLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("dictionaryupload.txt");
        }
        /// <summary>
        /// Refreshes the four course pad files, each paired with the installer whose size it
        /// reports; each call saves its own file, so a failure on one course leaves the earlier
        /// ones already updated.
        /// </summary>
        private void LinkLabel_updatepadLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            UpdatePad("\\englishvocabularybuilder\\englishvocabularybuilder_sat_pad.xml", "\\pub\\exbs\\out\\setup.exe");
            UpdatePad("\\englishvocabularybuilder\\englishvocabularybuilder_ielts_pad.xml", "\\pub\\exbi\\out\\setup.exe");
            UpdatePad("\\englishvocabularybuilder\\englishvocabularybuilder_toefl_pad.xml", "\\pub\\exbt\\out\\setup.exe");
            UpdatePad("\\englishvocabularybuilder\\englishvocabularybuilder_gre_pad.xml", "\\pub\\exbg\\out\\setup.exe");
        }
        private void UpdatePad(String padFile, String sourceFile) {
            // Opens the installer only to read its length. This FileStream constructor asks for
            // read and write access, so the file must exist and be writable, or the exception ends
            // the update before the pad is touched.
            FileStream fs = new FileStream(Utilities.defaultBackEndMGN + sourceFile, FileMode.Open);
            long fileSize = fs.Length;
            fs.Close();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Utilities.defaultBackEndWEB + padFile);
            // Each path takes the first matching element; a pad without one of these elements
            // leaves a null node, and the assignment below throws before Save, so that file stays
            // unchanged.
            XmlNode prog_version = doc.DocumentElement.SelectSingleNode("//Program_Version");
            XmlNode prog_size_b = doc.DocumentElement.SelectSingleNode("//File_Size_Bytes");
            XmlNode prog_size_k = doc.DocumentElement.SelectSingleNode("//File_Size_K");
            XmlNode prog_size_M = doc.DocumentElement.SelectSingleNode("//File_Size_MB");
            XmlNode prog_day = doc.DocumentElement.SelectSingleNode("//Program_Release_Day");
            XmlNode prog_month = doc.DocumentElement.SelectSingleNode("//Program_Release_Month");
            XmlNode prog_year = doc.DocumentElement.SelectSingleNode("//Program_Release_Year");
            // Drops the last dot-separated part of the program version; a version with no dot
            // makes LastIndexOf return -1 and Substring throw.
            String currentVersion = Utilities.version.Substring(0,Utilities.version.LastIndexOf("."));
            // The text after the last space, if any: "Builder 3.2.1" gives currentVersion
            // "Builder 3.2" and so "3.2"; "3.5.2.01" gives "3.5.2".
            prog_version.InnerText = currentVersion.Substring(currentVersion.LastIndexOf(" ") + 1).Trim(); 
            // The release fields take today's local date, with two-digit day and month.
            prog_day.InnerText = System.DateTime.Now.ToString("dd");
            prog_month.InnerText = System.DateTime.Now.ToString("MM");
            prog_year.InnerText = System.DateTime.Now.ToString("yyyy");
            prog_size_b.InnerText = Convert.ToString(fileSize);
            // Kilobytes round up and megabytes round to two places: 1,500,000 bytes gives 1465 and
            // 1.43. Convert.ToString uses the current culture, so the megabyte value may carry a
            // comma as decimal separator.
            prog_size_k.InnerText = Convert.ToString(Math.Ceiling(1.0 * fileSize / (1024)));
            prog_size_M.InnerText = Convert.ToString(Math.Round(1.0 * fileSize / (1024 * 1024), 2));
            doc.Save(Utilities.defaultBackEndWEB + padFile);
        }

        /// <summary>
        /// Turns one shared template, &lt;folder&gt;\word1200&lt;flag&gt;.htm, into four course
        /// pages named satword1200&lt;flag&gt;.htm, greword1200&lt;flag&gt;.htm and so on in the
        /// same folder; folder 'qaew1200' with flag 'cf' reads word1200cf.htm and writes
        /// satword1200cf.htm and three more. The right column and link rewrite are applied once to
        /// the template, and each course then starts from that merged copy so its placeholders are
        /// still present.
        /// </summary>
        private void Build1200Pages(String folder, String flag) {
            String course = "";
            String rc = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_rightcolumn300.txt");
            course = CommonTools.ReadTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\word1200" + flag + ".htm");
            course = course.Replace("#####rightcolumn", rc).Replace(@"./qarightcolumn", @"../rightcolumn").Replace(@"./qa", @"../");
            String course2;
            //satword1200
            course2 = course;
            // Placeholder names must match the template exactly, including the spelling
            // $$DISCRIPTION$$; a token absent from the template is simply skipped, and a template
            // token not replaced here stays in the output.
            course2 = course2.Replace("$$DISCRIPTION$$", @"A web-based course helps learners to get 1200 SAT words in 30 days!");
            course2 = course2.Replace("$$COURSE_S$$", @"SAT");
            course2 = course2.Replace("$$PAGE_TITLE$$", @"SAT 1200 words in 30 days");
            course2 = course2.Replace("$$COURSECODE$$", @"exbs");
            course2 = course2.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            course2 = course2.Replace("$$COURSENAME$$", @"SAT 1200 Words in 30 Days");
            course2 = course2.Replace("$$COURSE_SS$$", @"sat");
            course2 = course2.Replace("$$AppId$$", "<SAT_FACEBOOK_APP_ID>");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\satword1200" + flag + ".htm", course2);
            //greword1200
            course2 = course;
            course2 = course2.Replace("$$DISCRIPTION$$", @"A web-based course helps learners to get 1200 GRE words in 30 days!");
            course2 = course2.Replace("$$COURSE_S$$", @"GRE");
            course2 = course2.Replace("$$PAGE_TITLE$$", @"GRE 1200 words in 30 days");
            course2 = course2.Replace("$$COURSECODE$$", @"exbg");
            course2 = course2.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            course2 = course2.Replace("$$COURSENAME$$", @"GRE 1200 Words in 30 Days");
            course2 = course2.Replace("$$COURSE_SS$$", @"gre");
            course2 = course2.Replace("$$AppId$$", "<GRE_FACEBOOK_APP_ID>");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\greword1200" + flag + ".htm", course2);
            //ieltsword1200
            course2 = course;
            course2 = course2.Replace("$$DISCRIPTION$$", @"A web-based course helps learners to get 1200 IELTS words in 30 days!");
            course2 = course2.Replace("$$COURSE_S$$", @"IELTS");
            course2 = course2.Replace("$$PAGE_TITLE$$", @"IELTS 1200 words in 30 days");
            course2 = course2.Replace("$$COURSECODE$$", @"exbi");
            course2 = course2.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            course2 = course2.Replace("$$COURSENAME$$", @"IELTS 1200 Words in 30 Days");
            course2 = course2.Replace("$$COURSE_SS$$", @"ielts");
            course2 = course2.Replace("$$AppId$$", "<IELTS_FACEBOOK_APP_ID>");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\"+ folder + @"\ieltsword1200" + flag + ".htm", course2);
            //toeflword1200
            course2 = course;
            course2 = course2.Replace("$$DISCRIPTION$$", @"A web-based course helps learners to get 1200 TOEFL words in 30 days!");
            course2 = course2.Replace("$$COURSE_S$$", @"TOEFL");
            course2 = course2.Replace("$$PAGE_TITLE$$", @"TOEFL 1200 words in 30 days");
            course2 = course2.Replace("$$COURSECODE$$", @"exbt");
            course2 = course2.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            course2 = course2.Replace("$$COURSENAME$$", @"TOEFL 1200 Words in 30 Days");
            course2 = course2.Replace("$$COURSE_SS$$", @"toefl");
            course2 = course2.Replace("$$AppId$$", "<TOEFL_FACEBOOK_APP_ID>");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\toeflword1200" + flag + ".htm", course2);
        }
        /// <summary>
        /// The QA and regular builds both use flag 'c' and differ only in folder; the link labelled
        /// Facebook uses flag 'cf' in the QA folder.
        /// </summary>
        void LinkLabel_ew1200buildqa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            //qaew1200
            Build1200Pages("qaew1200", "c");
        }
        void LinkLabel_rebuildPagesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            //englishword1200
            Build1200Pages("englishword1200", "c");
        }
        void LinkLabel_1200qafacebookLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Build1200Pages("qaew1200", "cf");
        }
        
        /// <summary>
        /// Mobile counterpart of Build1200Pages: it rereads the template from disk for each course
        /// instead of copying a merged string, does no right-column merge or link rewrite, and also
        /// fills $$LargePic$$ with a course-specific image address. Output names follow the same
        /// pattern, e.g. flag 'cm' writes satword1200cm.htm in qaew1200m.
        /// </summary>
        private void Build1200PagesM(String folder, String flag) {
            String m = CommonTools.ReadTextFile(Utilities.defaultBackEndWEB+@"\" + folder + @"\word1200"+flag+".htm");
            m = m.Replace("$$DISCRIPTION$$", @"A web-based mobile course helps learners to get 1200 SAT words in 30 days!");
            m = m.Replace("$$COURSE_S$$", @"SAT");
            m = m.Replace("$$PAGE_TITLE$$", @"SAT 1200 words in 30 days -- Mobile Course");
            m = m.Replace("$$COURSECODE$$", @"exbs");
            m = m.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            m = m.Replace("$$COURSENAME$$", @"SAT 1200 Words in 30 Days");
            m = m.Replace("$$COURSE_SS$$", @"sat");
            m = m.Replace("$$AppId$$", "<SAT_FACEBOOK_APP_ID>");
            m = m.Replace("$$LargePic$$", "https://fbcdn-photos-a.akamaihd.net/photos-ak-snc1/v85005/186/<SAT_FACEBOOK_APP_ID>/app_1_<SAT_FACEBOOK_APP_ID>_152.gif");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\satword1200" + flag + ".htm", m);
            m = CommonTools.ReadTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\word1200" + flag + ".htm");
            m = m.Replace("$$DISCRIPTION$$", @"A web-based mobile course helps learners to get 1200 GRE words in 30 days!");
            m = m.Replace("$$COURSE_S$$", @"GRE");
            m = m.Replace("$$PAGE_TITLE$$", @"GRE 1200 words in 30 days -- Mobile Course");
            m = m.Replace("$$COURSECODE$$", @"exbg");
            m = m.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            m = m.Replace("$$COURSENAME$$", @"GRE 1200 Words in 30 Days");
            m = m.Replace("$$COURSE_SS$$", @"gre");
            m = m.Replace("$$AppId$$", "<GRE_FACEBOOK_APP_ID>");
            m = m.Replace("$$LargePic$$", "https://fbcdn-photos-a.akamaihd.net/photos-ak-snc1/v85005/194/<GRE_FACEBOOK_APP_ID>/app_1_<GRE_FACEBOOK_APP_ID>_8069.gif");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\greword1200" + flag + ".htm", m);
            //ieltsword1200
            m = CommonTools.ReadTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\word1200" + flag + ".htm");
            m = m.Replace("$$DISCRIPTION$$", @"A web-based mobile course helps learners to get 1200 IELTS words in 30 days!");
            m = m.Replace("$$COURSE_S$$", @"IELTS");
            m = m.Replace("$$PAGE_TITLE$$", @"IELTS 1200 words in 30 days -- Mobile Course");
            m = m.Replace("$$COURSECODE$$", @"exbi");
            m = m.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            m = m.Replace("$$COURSENAME$$", @"IELTS 1200 Words in 30 Days");
            m = m.Replace("$$COURSE_SS$$", @"ielts");
            m = m.Replace("$$AppId$$", "<IELTS_FACEBOOK_APP_ID>");
            m = m.Replace("$$LargePic$$", "https://fbcdn-photos-a.akamaihd.net/photos-ak-snc1/v85006/177/<IELTS_FACEBOOK_APP_ID>/app_1_<IELTS_FACEBOOK_APP_ID>_6330.gif");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\ieltsword1200" + flag + ".htm", m);
            //toeflword1200
            m = CommonTools.ReadTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\word1200" + flag + ".htm");
            m = m.Replace("$$DISCRIPTION$$", @"A web-based mobile course helps learners to get 1200 TOEFL words in 30 days!");
            m = m.Replace("$$COURSE_S$$", @"TOEFL");
            m = m.Replace("$$PAGE_TITLE$$", @"TOEFL 1200 words in 30 days -- Mobile Course");
            m = m.Replace("$$COURSECODE$$", @"exbt");
            m = m.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
            m = m.Replace("$$COURSENAME$$", @"TOEFL 1200 Words in 30 Days");
            m = m.Replace("$$COURSE_SS$$", @"toefl");
            m = m.Replace("$$AppId$$", "<TOEFL_FACEBOOK_APP_ID>");
            m = m.Replace("$$LargePic$$", "https://fbcdn-photos-a.akamaihd.net/photos-ak-snc1/v85006/55/<TOEFL_FACEBOOK_APP_ID>/app_1_<TOEFL_FACEBOOK_APP_ID>_8145.gif");
            CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\" + folder + @"\toeflword1200" + flag + ".htm", m);
        }

        /// <summary>
        /// Both mobile links write into qaew1200m, with flag 'cm' for the plain QA pages and 'cmf'
        /// for the link labelled Facebook.
        /// </summary>
        void LinkLabel_updateM1200pagesQALinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
             Build1200PagesM("qaew1200m", "cm");
        }
        void LinkLabel1_buildMobilePagesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Build1200PagesM("qaew1200m", "cmf");
        }
        
        /// <summary>
        /// Walks the root's children in order, treating each run of 20 as a group numbered from 1
        /// (children 0 to 19 are group 1, 20 to 39 group 2), and fills four outputs for group w. gs
        /// is reset and always lists every group as a cell linking to
        /// &lt;code&gt;newword&lt;n&gt;.htm, labelled with the group's first word; grN, wl and wd
        /// are only appended to, so the caller must clear them between calls. If w is past the last
        /// group, those three keep the values passed in.
        /// </summary>
        private void GetGroupWord4NewWord1000(XmlDocument xdoc, int w, String code, ref String grN, ref String gs, ref String wl, ref String wd) {
            //grN: Group1(based, ...);gs: group N list links(1,2,3...),wl: options, wd: words appear in words.
            XmlNodeList xll = xdoc.DocumentElement.ChildNodes;
            gs = "<table class=\"pacificInput\"><tr>";
            bool bl, bll;
            bl = false;
            bll = false;
            // Per-word block; each $$GUID$$ becomes the word's guid attribute, giving the nested
            // elements ids such as WIDGE followed by that guid.
            String wContent = @"
<div id='WIDGE$$GUID$$' class='$$LAVAWORDDIV$$'>
<form id='WIFOP$$GUID$$' action=''>
<table width='100%' border='0'>
<tr>
<td width='60%' align='left'>
<div id='WIDWO$$GUID$$' class='lavaword'>
&nbsp;&nbsp;&nbsp;$$WORD$$
</div>
</td>
<td width='40%'>
</td>
</tr>
</table>
<div id='WIDEX$$GUID$$' class='lavaexample'>
$$TYPE$$ &nbsp;&nbsp;  <br />$$EXPLANATION$$ <br />E.g. <i> $$EXAMPLE$$ </i>
</div>
</form>
</div>
";			
            for (int i=0; i<xll.Count; i++)
            {
                // A new group starts at every 20th child, and every fifth group (each 100th child)
                // also closes the table row, so at i = 0 an empty row comes before the first cell.
                if (i % 20 ==0)
                {
                    int newindex = (i/20)+1;
                    if((i%100)==0)
                    {
                    	gs+="</tr><tr>";
                    }
                    gs += "<td><a href=\"" + code + "newword" + Convert.ToString(newindex) + ".htm\">Group" + Convert.ToString(newindex) + "(" 
                    	+ ((XmlElement)xll[i]).GetAttribute("word") + ")</a></td>";
                    // bl stays as set here for the whole group, since it is only recomputed at the
                    // next group boundary; with w = 3 it is true for i = 40 to 59.
                    bl = newindex==w;
                    if (bl)
                    {
                        grN = "Group " + Convert.ToString(newindex) + " (" + ((XmlElement)xll[i]).GetAttribute("word") + ")";
                    }
                }
                if (bl) {
                    XmlElement xe = (XmlElement)xll[i];
                    // Only the first word of the chosen group is marked selected in the option
                    // list.
                    if (!bll) {
                        bll=true;
                        wl = wl + "<option value=\"" + xe.GetAttribute("guid") + "\" selected=\"selected\">" + xe.GetAttribute("word") + "</option>";
                    }
                    else {
                        wl = wl + "<option value=\"" + xe.GetAttribute("guid") + "\" >" + xe.GetAttribute("word") + "</option>";
                    }
                    String t =xe.GetAttribute("type");
                    String ex = xe.GetAttribute("exp");
                    String syn = xe.GetAttribute("s");
                    String pro = xe.GetAttribute("p");
                    // Pronunciation and synonyms are added to the type line when present: type
                    // 'adj.', p 'kwik' and s 'fast' give 'adj.   /kwik/<br />Syn.: fast'.
                    if (!string.IsNullOrEmpty(pro)) {
                        t = t + "   /" + pro + "/";
                    }
                    if (!string.IsNullOrEmpty(syn)) {
                        t = t + "<br />Syn.: " + syn;
                    }
                    String word = wContent;
                    word = word.Replace("$$GUID$$", xe.GetAttribute("guid"));
                    word = word.Replace("$$WORD$$", xe.GetAttribute("word"));
                    word = word.Replace("$$TYPE$$", t);
                    word = word.Replace("$$EXAMPLE$$", xe.GetAttribute("example"));
                    word = word.Replace("$$EXPLANATION$$", xe.GetAttribute("exp"));
                    // Classes alternate by position in the whole document, not within the group;
                    // since groups hold 20 words, each group starts with lavaworddiv0.
                    if (i % 2 == 0) {
                        word = word.Replace("$$LAVAWORDDIV$$", @"lavaworddiv0");
                    }
                    else {
                        word = word.Replace("$$LAVAWORDDIV$$", @"lavaworddiv1");
                    }
                    wd = wd + word;
                }
            }
            gs = gs + "</tr></table>";
        }

        /// <summary>
        /// Builds 70 group pages per course and then one list page per course, all in the
        /// newwords1000 folder under defaultBackEndWEBOld. The group template gets the right column
        /// and link rewrite once, and each page starts from that merged copy.
        /// </summary>
        void LinkLabel_new1000LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            String course = CommonTools.ReadTextFile(Utilities.defaultBackEndWEBOld + @"\newwords1000\newwords1000.htm");
            String rc = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_rightcolumn.txt");
            course = course.Replace("#####rightcolumn", rc).Replace(@"./qarightcolumn", @"../rightcolumn").Replace(@"./qa", @"../");
            String grN, gs, wl, wd;
            grN=""; gs=""; wl=""; wd="";
            XmlDocument tmpdoc  = new XmlDocument();
            tmpdoc.XmlResolver = null;
            String s2 = "";
            String[] names = { "SAT", "GRE", "TOEFL", "IELTS" };
            String[] codes = { "sat", "gre", "toefl", "ielts" };
            String[] newCodes = { "news", "newg", "newt", "newi" };
            String[] xmlCodes = { "exbs", "exbg", "exbt", "exbi" };
            // group pages of each course
            for (int c = 0; c < names.Length; c++) {
                // Each course has its own word file; Load replaces the previous course's content
                // in the reused document.
                tmpdoc.Load(Utilities.defaultBackEndWEBOld + @"\newwords1000\toplevelwords" + xmlCodes[c] + ".xml");
                // 70 pages are written whatever the word count: 70 groups of 20 cover 1400 words,
                // and a page numbered past the last group gets an empty group name, option list
                // and word area while still showing the full group table.
                for (int s = 1; s <= 70; s++) {
                    s2 = course;
                    s2 = s2.Replace("$$DISCRIPTION$$", @"A web-based resource helps learners to get new " + names[c] + " words of " + DateTime.Now.ToString("yyyy") + " Group: " + Convert.ToString(s));
                    s2 = s2.Replace("$$COURSE_S$$", names[c]);
                    s2 = s2.Replace("$$PAGE_TITLE$$", names[c] + " 1000 New Words, Group: " + Convert.ToString(s));
                    s2 = s2.Replace("$$COURSECODE$$", newCodes[c]);
                    s2 = s2.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
                    s2 = s2.Replace("$$RESOURCENAME$$", names[c] + " 1000 New Words, 2013");
                    s2 = s2.Replace("$$COURSE_SS$$", codes[c]);
                    // The reset is needed because GetGroupWord4NewWord1000 appends to grN, wl and
                    // wd; without it each page would also carry the earlier groups' words.
                    grN="";
                    gs="";
                    wd="";
                    wl="";
                    GetGroupWord4NewWord1000(tmpdoc, s, codes[c], ref grN, ref gs, ref wl, ref wd);
                    s2 = s2.Replace("$$GROUPNAME$$", grN);
                    s2 = s2.Replace("$$WORDSLIST$$", wl);
                    s2 = s2.Replace("$$ALLWORDS$$", wd);
                    s2 = s2.Replace("$$ALLGROUPS$$", gs);
                    // File names match the links the helper puts in gs, e.g. course sat, group 5
                    // gives satnewword5.htm.
                    CommonTools.WriteTextFile(Utilities.defaultBackEndWEBOld + @"\newwords1000\" + codes[c] + "newword" + Convert.ToString(s) + ".htm", s2);
                }
            }
            // list page of each course
            course = CommonTools.ReadTextFile(Utilities.defaultBackEndWEBOld + @"\newwords1000\newwords1000List.htm");
            course = course.Replace("#####rightcolumn", rc).Replace(@"./qarightcolumn", @"../rightcolumn").Replace(@"./qa", @"../");
            // Indexes into the course arrays give SAT, GRE, IELTS, TOEFL; each list page goes to
            // its own file, so the order only changes the sequence of writes.
            int[] listOrder = { 0, 1, 3, 2 };
            foreach (int c in listOrder) {
                s2 = course;
                s2 = s2.Replace("$$DISCRIPTION$$", @"A web-based resource helps learners to get new " + names[c] + " words in " + DateTime.Now.ToString("yyyy"));
                s2 = s2.Replace("$$COURSE_S$$", names[c]);
                s2 = s2.Replace("$$PAGE_TITLE$$", names[c] + " 1000 New Words in 2013");
                s2 = s2.Replace("$$COURSECODE$$", newCodes[c]);
                s2 = s2.Replace("$$TODAY$$", DateTime.Now.ToString("yyyy-MM-dd"));
                s2 = s2.Replace("$$RESOURCENAME$$", names[c] + " 1000 New Words, 2013");
                s2 = s2.Replace("$$COURSE_SS$$", codes[c]);
                CommonTools.WriteTextFile(Utilities.defaultBackEndWEBOld + @"\newwords1000\" + codes[c] + "newwordlist.htm", s2);
            }
        }

        /// <summary>
        /// For each page the source is &lt;page&gt;0.htm and the merged result &lt;page&gt;.htm, so
        /// the source keeps its #####rightcolumn token and the merge can be run again after the
        /// right column changes.
        /// </summary>
        void LinkLabel_mergeTutorLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            String rc = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_rightcolumn.txt");
            String[] pages = { "index", "myprofile", "mystudents", "searchtutor" };
            foreach (String page in pages) {
                String content = CommonTools.ReadTextFile(Utilities.defaultBackEndWEB + @"\qatutor\" + page + "0.htm");
                content = content.Replace("#####rightcolumn", rc).Replace(@"./qarightcolumn", @"../rightcolumn").Replace(@"./qa", @"../");
                CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\qatutor\" + page + ".htm", content);
            }
        }
        /// <summary>
        /// Same merge as the tutor pages, applied to the word-builder pages in qawordbuilder.
        /// </summary>
        void LinkLabel_mergeStudentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            String rc = CommonTools.ReadTextFile(Utilities.defaultBackEndDAT + @"\pages\var\var_rightcolumn.txt");
            String[] pages = { "index", "settings", "wordlist", "wordtest" };
            foreach (String page in pages) {
                String content = CommonTools.ReadTextFile(Utilities.defaultBackEndWEB + @"\qawordbuilder\" + page + "0.htm");
                content = content.Replace("#####rightcolumn", rc).Replace(@"./qarightcolumn", @"../rightcolumn").Replace(@"./qa", @"../");
                CommonTools.WriteTextFile(Utilities.defaultBackEndWEB + @"\qawordbuilder\" + page + ".htm", content);
            }
        }
        /// <summary>
        /// The 1200-word, mobile and new-word uploads each have a plain and a QA script; the two
        /// mobile upload links are created disabled in InitializeComponent, so their handlers do
        /// not fire from clicks.
        /// </summary>
        void LinkLabel_upload1200pagesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("upload1200pages.txt");
        }
        void LinkLabel_upload1200pageQALinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("upload1200pagesqa.txt");
        }
        void LinkLabel_upload1200dataLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("upload1200data.txt");
        }
        void LinkLabel_upload1200dataQALinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("upload1200dataqa.txt");
        }
        void LinkLabel_uploadMobileLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("uploadmobile1200.txt");
        }
        void LinkLabel_uploadM1200pagesQALinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("uploadmobile1200qa.txt");
        }
        void LinkLabel_uploadnew1000LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("upload1000newpages.txt");
        }
        void LinkLabel_upload1000QALinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            InvokeFtp("upload1000newpagesqa.txt");
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose; the base form then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three group boxes for the installer, 1200-word and new-word links, puts the
        /// dictionary upload and both merge links on the form itself, and wires each link's
        /// LinkClicked event to its handler. Both mobile upload links are created with Enabled set
        /// to false.
        /// </summary>
        private void InitializeComponent() {
            this.linkLabel_copyallexe = new System.Windows.Forms.LinkLabel();
            this.linkLabel_uploadSoftware = new System.Windows.Forms.LinkLabel();
            this.linkLabel_uploadDic = new System.Windows.Forms.LinkLabel();
            this.linkLabel_updatepad = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkLabel_1200qafacebook = new System.Windows.Forms.LinkLabel();
            this.linkLabel_uploadM1200pagesQA = new System.Windows.Forms.LinkLabel();
            this.linkLabel_updateM1200pagesQA = new System.Windows.Forms.LinkLabel();
            this.linkLabel_upload1200dataQA = new System.Windows.Forms.LinkLabel();
            this.linkLabel_upload1200pageQA = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ew1200buildqa = new System.Windows.Forms.LinkLabel();
            this.linkLabel_uploadMobile = new System.Windows.Forms.LinkLabel();
            this.linkLabel1_buildMobilePages = new System.Windows.Forms.LinkLabel();
            this.linkLabel_upload1200data = new System.Windows.Forms.LinkLabel();
            this.linkLabel_upload1200pages = new System.Windows.Forms.LinkLabel();
            this.linkLabel_rebuildPages = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkLabel_upload1000QA = new System.Windows.Forms.LinkLabel();
            this.linkLabel_uploadnew1000 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_new1000 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_mergeStudent = new System.Windows.Forms.LinkLabel();
            this.linkLabel_mergeTutor = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabel_copyallexe
            // 
            this.linkLabel_copyallexe.AutoSize = true;
            this.linkLabel_copyallexe.Location = new System.Drawing.Point(7, 37);
            this.linkLabel_copyallexe.Name = "linkLabel_copyallexe";
            this.linkLabel_copyallexe.Size = new System.Drawing.Size(143, 13);
            this.linkLabel_copyallexe.TabIndex = 7;
            this.linkLabel_copyallexe.TabStop = true;
            this.linkLabel_copyallexe.Text = "Copy All Exes to Web folders";
            this.linkLabel_copyallexe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_copyallexeLinkClicked);
            // 
            // linkLabel_uploadSoftware
            // 
            this.linkLabel_uploadSoftware.AutoSize = true;
            this.linkLabel_uploadSoftware.Location = new System.Drawing.Point(7, 84);
            this.linkLabel_uploadSoftware.Name = "linkLabel_uploadSoftware";
            this.linkLabel_uploadSoftware.Size = new System.Drawing.Size(84, 13);
            this.linkLabel_uploadSoftware.TabIndex = 10;
            this.linkLabel_uploadSoftware.TabStop = true;
            this.linkLabel_uploadSoftware.Text = "Upload software";
            this.linkLabel_uploadSoftware.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_uploadSoftwareLinkClicked);
            // 
            // linkLabel_uploadDic
            // 
            this.linkLabel_uploadDic.AutoSize = true;
            this.linkLabel_uploadDic.Location = new System.Drawing.Point(19, 250);
            this.linkLabel_uploadDic.Name = "linkLabel_uploadDic";
            this.linkLabel_uploadDic.Size = new System.Drawing.Size(99, 13);
            this.linkLabel_uploadDic.TabIndex = 11;
            this.linkLabel_uploadDic.TabStop = true;
            this.linkLabel_uploadDic.Text = "Upload Dictionaries";
            this.linkLabel_uploadDic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_uploadDicLinkClicked);
            // 
            // linkLabel_updatepad
            // 
            this.linkLabel_updatepad.AutoSize = true;
            this.linkLabel_updatepad.Location = new System.Drawing.Point(7, 15);
            this.linkLabel_updatepad.Name = "linkLabel_updatepad";
            this.linkLabel_updatepad.Size = new System.Drawing.Size(157, 13);
            this.linkLabel_updatepad.TabIndex = 12;
            this.linkLabel_updatepad.TabStop = true;
            this.linkLabel_updatepad.Text = "Update Pads(version, size,date)";
            this.linkLabel_updatepad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_updatepadLinkClicked);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkLabel_updatepad);
            this.groupBox1.Controls.Add(this.linkLabel_uploadSoftware);
            this.groupBox1.Controls.Add(this.linkLabel_copyallexe);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(182, 115);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "EV Builder";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.linkLabel_1200qafacebook);
            this.groupBox2.Controls.Add(this.linkLabel_uploadM1200pagesQA);
            this.groupBox2.Controls.Add(this.linkLabel_updateM1200pagesQA);
            this.groupBox2.Controls.Add(this.linkLabel_upload1200dataQA);
            this.groupBox2.Controls.Add(this.linkLabel_upload1200pageQA);
            this.groupBox2.Controls.Add(this.linkLabel_ew1200buildqa);
            this.groupBox2.Controls.Add(this.linkLabel_uploadMobile);
            this.groupBox2.Controls.Add(this.linkLabel1_buildMobilePages);
            this.groupBox2.Controls.Add(this.linkLabel_upload1200data);
            this.groupBox2.Controls.Add(this.linkLabel_upload1200pages);
            this.groupBox2.Controls.Add(this.linkLabel_rebuildPages);
            this.groupBox2.Location = new System.Drawing.Point(435, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(478, 115);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Words 1200";
            // 
            // linkLabel_1200qafacebook
            // 
            this.linkLabel_1200qafacebook.AutoSize = true;
            this.linkLabel_1200qafacebook.Location = new System.Drawing.Point(8, 50);
            this.linkLabel_1200qafacebook.Name = "linkLabel_1200qafacebook";
            this.linkLabel_1200qafacebook.Size = new System.Drawing.Size(112, 13);
            this.linkLabel_1200qafacebook.TabIndex = 23;
            this.linkLabel_1200qafacebook.TabStop = true;
            this.linkLabel_1200qafacebook.Text = "Rebuild QA Facebook";
            this.linkLabel_1200qafacebook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_1200qafacebookLinkClicked);
            // 
            // linkLabel_uploadM1200pagesQA
            // 
            this.linkLabel_uploadM1200pagesQA.AutoSize = true;
            this.linkLabel_uploadM1200pagesQA.Enabled = false;
            this.linkLabel_uploadM1200pagesQA.Location = new System.Drawing.Point(244, 99);
            this.linkLabel_uploadM1200pagesQA.Name = "linkLabel_uploadM1200pagesQA";
            this.linkLabel_uploadM1200pagesQA.Size = new System.Drawing.Size(122, 13);
            this.linkLabel_uploadM1200pagesQA.TabIndex = 22;
            this.linkLabel_uploadM1200pagesQA.TabStop = true;
            this.linkLabel_uploadM1200pagesQA.Text = "Upload mobile PagesQA";
            this.linkLabel_uploadM1200pagesQA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_uploadM1200pagesQALinkClicked);
            // 
            // linkLabel_updateM1200pagesQA
            // 
            this.linkLabel_updateM1200pagesQA.AutoSize = true;
            this.linkLabel_updateM1200pagesQA.Location = new System.Drawing.Point(238, 26);
            this.linkLabel_updateM1200pagesQA.Name = "linkLabel_updateM1200pagesQA";
            this.linkLabel_updateM1200pagesQA.Size = new System.Drawing.Size(103, 13);
            this.linkLabel_updateM1200pagesQA.TabIndex = 21;
            this.linkLabel_updateM1200pagesQA.TabStop = true;
            this.linkLabel_updateM1200pagesQA.Text = "Rebuild M PagesQA";
            this.linkLabel_updateM1200pagesQA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_updateM1200pagesQALinkClicked);
            // 
            // linkLabel_upload1200dataQA
            // 
            this.linkLabel_upload1200dataQA.AutoSize = true;
            this.linkLabel_upload1200dataQA.Location = new System.Drawing.Point(6, 99);
            this.linkLabel_upload1200dataQA.Name = "linkLabel_upload1200dataQA";
            this.linkLabel_upload1200dataQA.Size = new System.Drawing.Size(110, 13);
            this.linkLabel_upload1200dataQA.TabIndex = 20;
            this.linkLabel_upload1200dataQA.TabStop = true;
            this.linkLabel_upload1200dataQA.Text = "Upload 1200 data QA";
            this.linkLabel_upload1200dataQA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_upload1200dataQALinkClicked);
            // 
            // linkLabel_upload1200pageQA
            // 
            this.linkLabel_upload1200pageQA.AutoSize = true;
            this.linkLabel_upload1200pageQA.Location = new System.Drawing.Point(7, 75);
            this.linkLabel_upload1200pageQA.Name = "linkLabel_upload1200pageQA";
            this.linkLabel_upload1200pageQA.Size = new System.Drawing.Size(115, 13);
            this.linkLabel_upload1200pageQA.TabIndex = 19;
            this.linkLabel_upload1200pageQA.TabStop = true;
            this.linkLabel_upload1200pageQA.Text = "Upload 1200 pagesQA";
            this.linkLabel_upload1200pageQA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_upload1200pageQALinkClicked);
            // 
            // linkLabel_ew1200buildqa
            // 
            this.linkLabel_ew1200buildqa.AutoSize = true;
            this.linkLabel_ew1200buildqa.Location = new System.Drawing.Point(8, 26);
            this.linkLabel_ew1200buildqa.Name = "linkLabel_ew1200buildqa";
            this.linkLabel_ew1200buildqa.Size = new System.Drawing.Size(94, 13);
            this.linkLabel_ew1200buildqa.TabIndex = 18;
            this.linkLabel_ew1200buildqa.TabStop = true;
            this.linkLabel_ew1200buildqa.Text = "Rebuild QA Pages";
            this.linkLabel_ew1200buildqa.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_ew1200buildqa_LinkClicked);
            // 
            // linkLabel_uploadMobile
            // 
            this.linkLabel_uploadMobile.AutoSize = true;
            this.linkLabel_uploadMobile.Enabled = false;
            this.linkLabel_uploadMobile.Location = new System.Drawing.Point(372, 99);
            this.linkLabel_uploadMobile.Name = "linkLabel_uploadMobile";
            this.linkLabel_uploadMobile.Size = new System.Drawing.Size(106, 13);
            this.linkLabel_uploadMobile.TabIndex = 17;
            this.linkLabel_uploadMobile.TabStop = true;
            this.linkLabel_uploadMobile.Text = "Upload mobile pages";
            this.linkLabel_uploadMobile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_uploadMobileLinkClicked);
            // 
            // linkLabel1_buildMobilePages
            // 
            this.linkLabel1_buildMobilePages.AutoSize = true;
            this.linkLabel1_buildMobilePages.Location = new System.Drawing.Point(238, 50);
            this.linkLabel1_buildMobilePages.Name = "linkLabel1_buildMobilePages";
            this.linkLabel1_buildMobilePages.Size = new System.Drawing.Size(127, 13);
            this.linkLabel1_buildMobilePages.TabIndex = 16;
            this.linkLabel1_buildMobilePages.TabStop = true;
            this.linkLabel1_buildMobilePages.Text = "Rebuild M QA Facebook ";
            this.linkLabel1_buildMobilePages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_buildMobilePagesLinkClicked);
            // 
            // linkLabel_upload1200data
            // 
            this.linkLabel_upload1200data.AutoSize = true;
            this.linkLabel_upload1200data.Location = new System.Drawing.Point(133, 99);
            this.linkLabel_upload1200data.Name = "linkLabel_upload1200data";
            this.linkLabel_upload1200data.Size = new System.Drawing.Size(92, 13);
            this.linkLabel_upload1200data.TabIndex = 15;
            this.linkLabel_upload1200data.TabStop = true;
            this.linkLabel_upload1200data.Text = "Upload 1200 data";
            this.linkLabel_upload1200data.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_upload1200dataLinkClicked);
            // 
            // linkLabel_upload1200pages
            // 
            this.linkLabel_upload1200pages.AutoSize = true;
            this.linkLabel_upload1200pages.Location = new System.Drawing.Point(133, 75);
            this.linkLabel_upload1200pages.Name = "linkLabel_upload1200pages";
            this.linkLabel_upload1200pages.Size = new System.Drawing.Size(100, 13);
            this.linkLabel_upload1200pages.TabIndex = 14;
            this.linkLabel_upload1200pages.TabStop = true;
            this.linkLabel_upload1200pages.Text = "Upload 1200 pages";
            this.linkLabel_upload1200pages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_upload1200pagesLinkClicked);
            // 
            // linkLabel_rebuildPages
            // 
            this.linkLabel_rebuildPages.AutoSize = true;
            this.linkLabel_rebuildPages.Location = new System.Drawing.Point(157, 26);
            this.linkLabel_rebuildPages.Name = "linkLabel_rebuildPages";
            this.linkLabel_rebuildPages.Size = new System.Drawing.Size(76, 13);
            this.linkLabel_rebuildPages.TabIndex = 13;
            this.linkLabel_rebuildPages.TabStop = true;
            this.linkLabel_rebuildPages.Text = "Rebuild Pages";
            this.linkLabel_rebuildPages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_rebuildPagesLinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.linkLabel_upload1000QA);
            this.groupBox3.Controls.Add(this.linkLabel_uploadnew1000);
            this.groupBox3.Controls.Add(this.linkLabel_new1000);
            this.groupBox3.Location = new System.Drawing.Point(436, 139);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(145, 110);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "New words 1000";
            // 
            // linkLabel_upload1000QA
            // 
            this.linkLabel_upload1000QA.AutoSize = true;
            this.linkLabel_upload1000QA.Location = new System.Drawing.Point(7, 51);
            this.linkLabel_upload1000QA.Name = "linkLabel_upload1000QA";
            this.linkLabel_upload1000QA.Size = new System.Drawing.Size(118, 13);
            this.linkLabel_upload1000QA.TabIndex = 17;
            this.linkLabel_upload1000QA.TabStop = true;
            this.linkLabel_upload1000QA.Text = "Upload 1000 pages QA";
            this.linkLabel_upload1000QA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_upload1000QALinkClicked);
            // 
            // linkLabel_uploadnew1000
            // 
            this.linkLabel_uploadnew1000.AutoSize = true;
            this.linkLabel_uploadnew1000.Location = new System.Drawing.Point(6, 74);
            this.linkLabel_uploadnew1000.Name = "linkLabel_uploadnew1000";
            this.linkLabel_uploadnew1000.Size = new System.Drawing.Size(100, 13);
            this.linkLabel_uploadnew1000.TabIndex = 16;
            this.linkLabel_uploadnew1000.TabStop = true;
            this.linkLabel_uploadnew1000.Text = "Upload 1000 pages";
            this.linkLabel_uploadnew1000.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_uploadnew1000LinkClicked);
            // 
            // linkLabel_new1000
            // 
            this.linkLabel_new1000.AutoSize = true;
            this.linkLabel_new1000.Location = new System.Drawing.Point(7, 28);
            this.linkLabel_new1000.Name = "linkLabel_new1000";
            this.linkLabel_new1000.Size = new System.Drawing.Size(76, 13);
            this.linkLabel_new1000.TabIndex = 15;
            this.linkLabel_new1000.TabStop = true;
            this.linkLabel_new1000.Text = "Rebuild Pages";
            this.linkLabel_new1000.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_new1000LinkClicked);
            // 
            // linkLabel_mergeStudent
            // 
            this.linkLabel_mergeStudent.AutoSize = true;
            this.linkLabel_mergeStudent.Location = new System.Drawing.Point(592, 149);
            this.linkLabel_mergeStudent.Name = "linkLabel_mergeStudent";
            this.linkLabel_mergeStudent.Size = new System.Drawing.Size(139, 13);
            this.linkLabel_mergeStudent.TabIndex = 16;
            this.linkLabel_mergeStudent.TabStop = true;
            this.linkLabel_mergeStudent.Text = "Merge Student/word builder";
            this.linkLabel_mergeStudent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_mergeStudentLinkClicked);
            // 
            // linkLabel_mergeTutor
            // 
            this.linkLabel_mergeTutor.AutoSize = true;
            this.linkLabel_mergeTutor.Location = new System.Drawing.Point(592, 174);
            this.linkLabel_mergeTutor.Name = "linkLabel_mergeTutor";
            this.linkLabel_mergeTutor.Size = new System.Drawing.Size(65, 13);
            this.linkLabel_mergeTutor.TabIndex = 17;
            this.linkLabel_mergeTutor.TabStop = true;
            this.linkLabel_mergeTutor.Text = "Merge Tutor";
            this.linkLabel_mergeTutor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_mergeTutorLinkClicked);
            // 
            // FormWebsite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 339);
            this.Controls.Add(this.linkLabel_mergeTutor);
            this.Controls.Add(this.linkLabel_uploadDic);
            this.Controls.Add(this.linkLabel_mergeStudent);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormWebsite";
            this.Text = "FormWebsite";
            this.Load += new System.EventHandler(this.FormWebsite_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
