/*
 * Builds the main window, then lets each part file add its tabs, menu items and event handlers
 * through partial methods called in a fixed order; File's separator and Exit are added last. The
 * logged-in account's data is the dictionary table keyed by guid and the activity document of day
 * nodes. LoadUserData replaces both and raises UserLoaded so each part refreshes, and SaveUserData
 * writes them back only while logged in. GetNewWords and GetReviewWords pick the words for a test
 * or review and record them as word nodes under today's day. While one runs (Utilities.inTR), the
 * menus are disabled and tab changes are cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// The main window: menus, the tabs, and the data of the logged-in course account (the main
    /// dictionary, the activity document and the activity tab). The other MainForm.*.cs files
    /// add the tabs and menu items of each part through the partial methods below.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds the users list and the user's options; many dialogs call SaveUsers on it after
        /// they close.
        /// </summary>
        public GlobalVars gVars;
        /// <summary>
        /// Replaced, not cleared, by LoadUserData, so anything holding the old table keeps the
        /// previous account's words; the parts rebind in their UserLoaded handlers.
        /// </summary>
        private DataTable mainDic;
        /// <summary>
        /// Root activity element with day children, each day holding word children; replaced on
        /// each load.
        /// </summary>
        private XmlDocument mainDoc;
        private ActivityPanel activityPanel;
        private WelcomePanel welcomePanel;

        private MenuStrip menuStrip;
        private ToolStripMenuItem menuFile, menuPlan, menuWords, menuReports, menuTools;
        private TabControl tabControl;
        /// <summary>
        /// The welcome tab's content is rebuilt on every load.
        /// </summary>
        private TabPage tabWelcome, tabActivity;

        /// <summary>
        /// Raised after an account's data is loaded, so every part can refresh itself.
        /// </summary>
        private event EventHandler UserLoaded;

        /// <summary>
        /// A void partial method may have no implementing declaration, so leaving a part out needs
        /// no change to the constructor.
        /// </summary>
        partial void AddAccountParts();
        partial void AddPlanParts();
        partial void AddReviewParts();
        partial void AddStudyParts();
        partial void AddTestParts();
        partial void AddReportParts();
        partial void AddSchoolParts();
        partial void AddCourseParts();
        partial void AddSettingsParts();
        partial void AddBackOfficeParts();
        /// <summary>
        /// Partial methods without access modifiers are private, so other classes reach these three
        /// through the public Clean methods below.
        /// </summary>
        partial void CleanTestPart();
        partial void CleanQuickTestPart();
        partial void CleanStudyExercisePart(bool clearAll, bool clearNewWords);

        public MainForm()
        {
            // The data folder is created before GlobalVars is built and before anything is saved
            // under it.
            Directory.CreateDirectory(Utilities.defaultDataPath);
            gVars = new GlobalVars();
            // Parts that read the dictionary or the activity document while setting up see an
            // empty table and a bare activity root.
            mainDic = NewMainDic();
            mainDoc = new XmlDocument();
            mainDoc.LoadXml("<activity />");
            // Runs before the parts, which add to menuFile, menuWords and tabControl. Tabs end up
            // in call order: Welcome, Activity, Plan, Plan Words, Study, Words, Review, Quick
            // Test, Test, Report. UserLoaded handlers run in the same order.
            InitializeComponent();
            AddAccountParts();
            AddPlanParts();
            AddStudyParts();
            AddReviewParts();
            AddTestParts();
            AddReportParts();
            AddSchoolParts();
            AddCourseParts();
            AddSettingsParts();
            AddBackOfficeParts();
            // Added after every part, so Exit stays below the File items they add.
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            AddMenuItem(menuFile, "E&xit", delegate { Close(); });
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            tabControl = new TabControl();
            activityPanel = new ActivityPanel(this);
            SuspendLayout();

            menuFile = new ToolStripMenuItem("&File");
            menuPlan = new ToolStripMenuItem("&Plan");
            menuWords = new ToolStripMenuItem("&Words");
            menuReports = new ToolStripMenuItem("&Reports");
            menuTools = new ToolStripMenuItem("&Tools");
            menuStrip.Items.AddRange(new ToolStripItem[] { menuFile, menuPlan, menuWords, menuReports, menuTools });
            AddMenuItem(menuFile, "&Log In...", delegate { ShowLogin(); });
            AddMenuItem(menuFile, "&Create Course Account...", delegate { ShowCreateAccount(); });

            tabWelcome = new TabPage("Welcome");
            tabActivity = new TabPage("Activity");
            activityPanel.Dock = DockStyle.Fill;
            tabActivity.Controls.Add(activityPanel);
            tabControl.TabPages.Add(tabWelcome);
            tabControl.TabPages.Add(tabActivity);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Selecting += new TabControlCancelEventHandler(tabControl_Selecting);

            Controls.Add(tabControl);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            ClientSize = new Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Text = Utilities.productName;
            Shown += new EventHandler(MainForm_Shown);
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Appends to the end of the drop-down, so each menu's order follows the order of calls.
        /// </summary>
        private ToolStripMenuItem AddMenuItem(ToolStripMenuItem menu, string text, EventHandler onClick)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, onClick);
            menu.DropDownItems.Add(item);
            return item;
        }

        private TabPage AddTab(string text, Control panel)
        {
            TabPage page = new TabPage(text);
            // Docking fills the page; the tab goes after every tab added so far.
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            tabControl.TabPages.Add(page);
            return page;
        }

        /// <summary>
        /// The main dictionary's columns, as Utilities.AddXMLNodeToMainDic fills them and
        /// Utilities.SaveDictionaryToFile reads them; no cell holds null.
        /// </summary>
        public static DataTable NewMainDic()
        {
            DataTable dic = new DataTable("dictionary");
            foreach (string name in new[] { "Word", "Explanation", "explanation2", "Example", "ComeFrom", "Synonym", "Antonym",
                "Type", "guid", "note", "rc", "sc", "sound", "sound1", "sound2" })
                dic.Columns.Add(name, typeof(string)).DefaultValue = "";
            dic.Columns.Add("TryTimes", typeof(int)).DefaultValue = 0;
            dic.Columns.Add("TryMark", typeof(double)).DefaultValue = 0d;
            foreach (string name in new[] { "LastTryDate", "SkipDay", "FailDay" })
                dic.Columns.Add(name, typeof(DateTime)).DefaultValue = DateTime.MinValue;
            dic.Columns.Add("select", typeof(bool)).DefaultValue = false;
            dic.Columns.Add("visible", typeof(bool)).DefaultValue = true;
            // The guid key makes Rows.Find work, and it rejects a second row with the same guid.
            // Since guid defaults to "", that includes two rows added without one.
            dic.PrimaryKey = new[] { dic.Columns["guid"] };
            return dic;
        }

        #region Account
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // With no users, account creation is offered first. The count is checked again, so a
            // just-created account goes straight to login, and a cancelled creation shows nothing
            // more.
            if (gVars.userList.Count == 0)
                ShowCreateAccount();
            if (gVars.userList.Count > 0)
                ShowLogin();
        }

        /// <summary>
        /// The login dialog; after a successful login the account's data is loaded.
        /// </summary>
        public void ShowLogin()
        {
            if (gVars.userList.Count == 0)
                return;
            // Saves the account logged in so far before another may replace it; this does nothing
            // before the first login.
            SaveUserData();
            DlgLogin dlg = new DlgLogin(this);
            // LoadUserData runs only through the dialog's OK job.
            dlg.appendOKJob = new AppendOKJob(LoadUserData);
            dlg.ShowDialog(this);
            gVars.SaveUsers();
        }

        public void ShowCreateAccount()
        {
            UserPanel panel = new UserPanel(this);
            DlgHost dlg = new DlgHost("Create New Account", null, panel, "Create", delegate { panel.SubmitUser(); }, null);
            dlg.ShowDialog(this);
            // Saved and read back, so userList counts the new account when MainForm_Shown checks
            // it.
            gVars.SaveUsers();
            gVars.LoadUsers();
        }

        /// <summary>
        /// Loads the logged-in account's dictionary and activity, extends the plan, and shows the
        /// welcome page.
        /// </summary>
        public void LoadUserData()
        {
            mainDic = NewMainDic();
            XmlDocument dicDoc = Utilities.ReadFromXML(new XmlDocument(), "dictionary", "<items />");
            // Each item element is handed to AddXMLNodeToMainDic, which fills one row.
            foreach (XmlNode item in dicDoc.DocumentElement.SelectNodes("item"))
                Utilities.AddXMLNodeToMainDic(mainDic, (XmlElement)item);
            Utilities.contentWord = mainDic.Rows.Count;
            // A word counts as learned once its TryMark is above zero.
            Utilities.contentLearnedWord = mainDic.Select("TryMark > 0").Length;

            // The original_start attribute wins. Otherwise the first day's date is used, and with
            // no day at all, today's.
            mainDoc = Utilities.ReadFromXML(new XmlDocument(), "activity", "<activity />");
            // Known before the plan is extended, which may archive old days under original_start.
            XmlNode first = mainDoc.SelectSingleNode("/activity/day");
            Utilities.originalStartDay = Utilities.getSafeDate(Utilities.GetElementAttribute(mainDoc.DocumentElement, "original_start",
                first == null ? WorkDay() : ((XmlElement)first).GetAttribute("date")));
            // The two lines below read days[0], so they rely on this call leaving at least one day
            // in the document.
            new ActivityHelper(this).CheckIfLastDayInActivity();
            XmlNodeList days = mainDoc.SelectNodes("/activity/day");
            // First and last follow document order; GetTodayNode inserts days in date order to
            // keep that order by date.
            Utilities.firstActivityDay = Utilities.getSafeDate(((XmlElement)days[0]).GetAttribute("date"));
            Utilities.lastActivityDay = Utilities.getSafeDate(((XmlElement)days[days.Count - 1]).GetAttribute("date"));
            activityPanel.AddDataToMainGrid();
            activityPanel.SetActivityMainGridToday();

            tabWelcome.Controls.Clear();
            welcomePanel = new WelcomePanel(this);
            welcomePanel.Dock = DockStyle.Fill;
            tabWelcome.Controls.Add(welcomePanel);
            tabControl.SelectedTab = tabWelcome;
            Text = Utilities.productName + " - " + Utilities.GetUserNameForShow(3);
            // Raised last, after both data sets are replaced and the welcome page is shown, so
            // every handler sees the new account.
            if (UserLoaded != null)
                UserLoaded(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the dictionary, the activity document and the users document.
        /// </summary>
        public void SaveUserData()
        {
            // Before any login there is nothing to write, which also covers closing the window
            // without an account.
            if (!Utilities.inLogin)
                return;
            Utilities.SaveDictionaryToFile(mainDic);
            Utilities.SaveXML(mainDoc, "activity");
            gVars.SaveUsers();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveUserData();
        }
        #endregion

        #region Data of the logged-in account
        public DataTable GetMainDic()
        {
            return mainDic;
        }

        public DataRow GetMainDicRowByGuid(string guid)
        {
            // Returns null both for a null guid and for a guid with no row.
            return guid == null ? null : mainDic.Rows.Find(guid);
        }

        public XmlDocument GetMainDoc()
        {
            return mainDoc;
        }

        public ActivityPanel GetActivityPanel()
        {
            return activityPanel;
        }

        public DataGridView GetActivityMainGrid()
        {
            return activityPanel.MainGrid;
        }

        public DataGridViewRow GetMainSelectedRow()
        {
            return activityPanel.MainGrid.CurrentRow;
        }

        public XmlNode GetMainSeletedDay()
        {
            DataGridViewRow row = GetMainSelectedRow();
            // The row's Tag holds its day node; no current row gives null.
            return row == null ? null : (XmlNode)row.Tag;
        }

        /// <summary>
        /// Today as the activity document writes dates.
        /// </summary>
        public string WorkDay()
        {
            // Eight digits in year, month, day order, so comparing them as strings or as numbers
            // orders the days by date.
            return Utilities.workDate.NowF(this).ToString("yyyyMMdd");
        }

        /// <summary>
        /// Today's day node, added in date order when the plan lacks it.
        /// </summary>
        public XmlElement GetTodayNode()
        {
            string today = WorkDay();
            // today contains only digits, so it can go straight into the XPath literal.
            XmlElement day = (XmlElement)mainDoc.SelectSingleNode("/activity/day[@date=\"" + today + "\"]");
            if (day != null)
                return day;
            day = mainDoc.CreateElement("day");
            day.SetAttribute("date", today);
            // Every counter starts at zero and done at N, so code reading a new day finds every
            // attribute present.
            foreach (string name in new[] { "learn", "learn_done", "learn_drop", "learn_later", "learn_fail", "learn_time",
                "review", "review_done", "review_drop", "review_later", "review_fail", "review_time", "mark" })
                day.SetAttribute(name, "0");
            day.SetAttribute("done", "N");
            // XPath 1.0 compares with > as numbers, which the eight-digit dates allow. With days
            // on either side of today, the new node lands between them; with no later day, next is
            // null and InsertBefore appends at the end.
            XmlNode next = mainDoc.SelectSingleNode("/activity/day[@date>\"" + today + "\"]");
            mainDoc.DocumentElement.InsertBefore(day, next);
            return day;
        }

        private XmlElement AddWordNode(XmlElement day, string type, DataRow row, string done)
        {
            XmlElement e = mainDoc.CreateElement("word");
            e.SetAttribute("type", type);
            e.SetAttribute("word", row["Word"].ToString());
            e.SetAttribute("guid", row["guid"].ToString());
            // Learn (L) words get empty W, M and L attributes; review words get an empty R
            // attribute.
            e.SetAttribute(type == "L" ? "W" : "R", "");
            if (type == "L")
            {
                e.SetAttribute("M", "");
                e.SetAttribute("L", "");
            }
            e.SetAttribute("done", done);
            day.AppendChild(e);
            return e;
        }

        /// <summary>
        /// Today's new words (guid to Word), contentNumberPerTest of them: the words planned for
        /// today that are still new, and, when autoSelect is set and too few are planned, the
        /// next new words of the dictionary, which are planned for today. Null when too few.
        /// </summary>
        public Dictionary<string, string> GetNewWords(bool autoSelect)
        {
            // 12 is passed as the fallback when contentNumberPerTest gives no number.
            int wanted = Utilities.getSafeInt(Utilities.contentNumberPerTest, 12);
            XmlElement today = GetTodayNode();
            Dictionary<string, string> words = new Dictionary<string, string>();
            foreach (XmlNode n in today.SelectNodes("word[@type=\"L\"]"))
            {
                string done = ((XmlElement)n).GetAttribute("done");
                DataRow row = GetMainDicRowByGuid(((XmlElement)n).GetAttribute("guid"));
                // Words marked done 1 or 2 are skipped, as are rows no longer in the dictionary,
                // duplicates and anything past the wanted count.
                if (row != null && !done.Equals("1") && !done.Equals("2") && ContentUtilities.WordStatusTestNew(row, true)
                    && !words.ContainsKey(row["guid"].ToString()) && words.Count < wanted)
                    words.Add(row["guid"].ToString(), row["Word"].ToString());
            }
            List<DataRow> added = new List<DataRow>();
            if (autoSelect)
            {
                // Tops up in table order from visible new words not yet taken, stopping once the
                // planned and added words together reach the wanted count.
                foreach (DataRow row in mainDic.Rows)
                {
                    if (words.Count + added.Count >= wanted)
                        break;
                    if ((bool)row["visible"] && ContentUtilities.WordStatusTestNew(row, false) && !words.ContainsKey(row["guid"].ToString()))
                        added.Add(row);
                }
            }
            // For example, with 12 wanted, 8 planned words still new and 3 found by the top-up,
            // the total is 11, so the result is null. Nothing has been written to the plan or the
            // rows at that point.
            if (words.Count + added.Count < wanted)
                return null;
            // The plan changes only when the test can take place.
            foreach (DataRow row in added)
            {
                AddWordNode(today, "L", row, row["Explanation"].ToString());
                ContentUtilities.WordStatusAdjust(row, ContentUtilities.PLANNED, DateTime.MinValue, 0);
                words.Add(row["guid"].ToString(), row["Word"].ToString());
            }
            if (added.Count > 0)
            {
                // learn is recounted from every L node of the day, including those already done.
                today.SetAttribute("learn", today.SelectNodes("word[@type=\"L\"]").Count.ToString());
                activityPanel.RefreshMainGridByRow(today, null);
            }
            return words;
        }

        /// <summary>
        /// The words due for review today under the user's review pattern, at most 25 a call;
        /// today's day gets an R word node for each. Null when none is due.
        /// </summary>
        public Dictionary<string, string> GetReviewWords()
        {
            // "[4]" and "100" are the values passed in case the user has no such option.
            ReviewPatttern pattern = new ReviewPatttern(gVars.GetSelectNodeValue("review_interval_pattern", "option", "[4]"),
                gVars.GetSelectNodeValue("maximum_review_days", "option", "100"));
            DateTime now = Utilities.workDate.NowF(this);
            XmlElement today = GetTodayNode();
            Dictionary<string, string> words = new Dictionary<string, string>();
            // R nodes already on today that are not done 1 or 2 are kept first, up to 25, without
            // duplicates.
            foreach (XmlNode n in today.SelectNodes("word[@type=\"R\" and @done!=\"1\" and @done!=\"2\"]"))
            {
                DataRow row = GetMainDicRowByGuid(((XmlElement)n).GetAttribute("guid"));
                if (row != null && words.Count < 25 && !words.ContainsKey(row["guid"].ToString()))
                    words.Add(row["guid"].ToString(), row["Word"].ToString());
            }
            foreach (DataRow row in mainDic.Rows)
            {
                if (words.Count >= 25)
                    break;
                double mark = (double)row["TryMark"];
                // The mark is truncated for the pattern: a TryMark of 2.7 is checked as 2. A word
                // is due when CheckDate returns zero or less.
                if (mark >= 1 && (bool)row["visible"] && !words.ContainsKey(row["guid"].ToString())
                    && pattern.CheckDate((DateTime)row["LastTryDate"], now, (int)mark) <= 0)
                {
                    // Newly due words get an R node with done 0, so the next call finds them in
                    // the first loop instead of adding them again.
                    AddWordNode(today, "R", row, "0");
                    words.Add(row["guid"].ToString(), row["Word"].ToString());
                }
            }
            return words.Count == 0 ? null : words;
        }
        #endregion

        #region Tests and reviews
        /// <summary>
        /// While a test or review runs (Utilities.inTR), the menus and the other tabs are locked;
        /// when it ends, the selected day's row shows its results and the data is saved.
        /// </summary>
        public void AdjustActionStatus()
        {
            // Called both when a test or review starts and when it ends; the whole menu bar
            // follows inTR.
            menuStrip.Enabled = !Utilities.inTR;
            if (!Utilities.inTR && GetMainSeletedDay() != null)
            {
                // The row is refreshed and the data saved only when the run ends and a day is
                // selected.
                activityPanel.RefreshMainGridByRow(GetMainSeletedDay(), null);
                SaveUserData();
            }
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (Utilities.inTR)
                e.Cancel = true;
        }

        /// <summary>
        /// These public methods let other classes reach the private partial methods that the part
        /// files implement.
        /// </summary>
        public void CleanTestPanel()
        {
            CleanTestPart();
        }

        public void CleanQuickTestPanel()
        {
            CleanQuickTestPart();
        }

        public void CleanStudyExercisePanels(bool clearAll, bool clearNewWords)
        {
            CleanStudyExercisePart(clearAll, clearNewWords);
        }
        #endregion
    }
}
