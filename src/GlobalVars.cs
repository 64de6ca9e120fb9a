/*
 * The constructor loads the users document from the default data path, passing an empty users
 * root, and then lists its user elements. Settings are read from curUsrNode, which this class
 * reads but never assigns. It must be set before RefreshStaticVariables runs. MakeDefaultUser
 * fills a new user element with default attributes and option lists, and SaveUsers writes the
 * whole document back. The combo helpers move an option list between the XML and a ComboBox in
 * both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// Per-session state: the users document (anneconfig), its user entries, the logged-in entry
    /// and the shared voice. Option lists are child elements holding option elements, the chosen
    /// one marked selected="1", as in backup_folder/option.
    /// </summary>
    public class GlobalVars
    {
        /// <summary>
        /// Every user element lives in this one document, so edits to any entry reach disk only
        /// when SaveUsers writes it.
        /// </summary>
        public XmlDocument paraDoc = new XmlDocument();
        /// <summary>
        /// The entries are the same XmlElement objects as in paraDoc, so changing one changes the
        /// document.
        /// </summary>
        public List<XmlElement> userList = new List<XmlElement>();
        public XmlElement curUsrNode = null;
        public string curUserId = "";
        public bool setInitOver = true;
        /// <summary>
        /// One voice is shared by every user: MakeDefaultUser lists its installed voices, and
        /// ApplyVoice sets its Voice and Rate.
        /// </summary>
        public SpeechLib.SpVoice vox = new SpeechLib.SpVoice();

        public GlobalVars()
        {
            Utilities.ReadFromXML(paraDoc, Utilities.defaultDataPath, "anneconfig", "<users />");
            LoadUsers();
        }

        /// <summary>
        /// Lists the user entries of paraDoc again (after one was added), keeping curUsrNode valid.
        /// </summary>
        public void LoadUsers()
        {
            // The list is cleared first, so calling this again does not add an entry twice.
            userList.Clear();
            // Only direct user children of the root element are listed.
            foreach (XmlNode n in paraDoc.DocumentElement.SelectNodes("user"))
                userList.Add((XmlElement)n);
        }

        public void SaveUsers()
        {
            Utilities.SaveXML(paraDoc, Utilities.defaultDataPath, "anneconfig");
        }

        public string GetCourseNameFromNode(XmlNode userNode)
        {
            // course_id is passed as the default for a missing content_name.
            return Utilities.GetElementAttribute((XmlElement)userNode, "content_name", ((XmlElement)userNode).GetAttribute("course_id"));
        }

        public bool GetCurBoolAttribute(string attrName, string defaultValue)
        {
            // Only the exact text "1" reads as true, so "true" or "yes" both read as false.
            return "1".Equals(Utilities.GetElementAttribute(curUsrNode, attrName, defaultValue));
        }

        public string GetSelectNodeValue(string childNodeName, string optionTag, string defaultValue)
        {
            // For example, ("speach_rate", "option", "0") selects
            // speach_rate/option[@selected="1"]. If curUsrNode is null or no option is marked, the
            // default comes back. If several are marked, the first wins.
            XmlNode option = curUsrNode == null ? null : curUsrNode.SelectSingleNode(childNodeName + "/" + optionTag + "[@selected=\"1\"]");
            return option == null ? defaultValue : option.InnerText;
        }

        public void SetComboFromXMLNodeList(ComboBox combo, XmlNodeList options, string optionTag)
        {
            combo.Items.Clear();
            string selected = null;
            foreach (XmlNode n in options)
            {
                // This skips any node with another name, such as whitespace nodes, so the cast
                // below only sees elements named optionTag.
                if (!n.Name.Equals(optionTag))
                    continue;
                combo.Items.Add(n.InnerText);
                if ("1".Equals(((XmlElement)n).GetAttribute("selected")))
                    selected = n.InnerText;
            }
            // With no marked option, the first item is chosen. An empty list leaves nothing
            // selected.
            if (selected != null)
                combo.SelectedItem = selected;
            else if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Rewrites the whole option list of node from the combo; combo.Text is the selected one.
        /// </summary>
        public void SetNodeByCombo(ComboBox combo, XmlNode node, string optionTag)
        {
            // This walks backwards because each removal shifts the later indexes. Children with
            // other names are kept, and so are attributes such as backup_folder's auto.
            for (int i = node.ChildNodes.Count - 1; i >= 0; i--)
            {
                if (node.ChildNodes[i].Name.Equals(optionTag))
                    node.RemoveChild(node.ChildNodes[i]);
            }
            // Every item whose text equals combo.Text is marked selected. If the text matches no
            // item, none is marked.
            foreach (object item in combo.Items)
                AddOption((XmlElement)node, optionTag, item.ToString(), item.ToString().Equals(combo.Text));
        }

        private static void AddOption(XmlElement node, string optionTag, string value, bool selected)
        {
            // The element is created by the node's own document so that it can be appended to it.
            XmlElement option = node.OwnerDocument.CreateElement(optionTag);
            option.InnerText = value;
            option.SetAttribute("selected", selected ? "1" : "0");
            node.AppendChild(option);
        }

        private static XmlElement AddOptionList(XmlElement userNode, string name, string selected, params string[] values)
        {
            XmlElement list = userNode.OwnerDocument.CreateElement(name);
            // The selected value is matched by exact string, so a value with extra spaces would
            // leave the list with no choice.
            foreach (string v in values)
                AddOption(list, "option", v, v.Equals(selected));
            userNode.AppendChild(list);
            return list;
        }

        /// <summary>
        /// Adds to a new user entry every default setting and option list that the program reads.
        /// </summary>
        public void MakeDefaultUser(XmlElement userNode)
        {
            // Each row pairs an attribute name with its default. Numbers are stored as text and
            // parsed by the code that reads them.
            string[,] defaults = {
                { "explanation_show", "1" }, { "explanation_show_detail", "2" }, { "pronounce_type", "1" },
                { "time_per_new", "2" }, { "time_per_review", "0.2" }, { "weekend_learn_new_word", "1" },
                { "auto_new_next_day", "0" }, { "plan_include_today", "0" }, { "learn_auto_Reading_word", "1" },
                { "learn_follow_word", "1" }, { "review_answer_kept", "1" }, { "review_auto_Reading_1", "1" },
                { "test_auto_Reading_word", "1" }, { "test_hint", "0" }, { "review_skip_value", "2" },
                { "report_period", "Week" }, { "report_style", "Abstract" }, { "report_include_today", "0" }, { "report_auto", "0" },
                { "course_can_added", "" }, { "course_files_le", "" }, { "last_open_date", "" } };
            for (int i = 0; i < defaults.GetLength(0); i++)
            {
                // Only missing attributes are set, so values written before this call are kept.
                if (!userNode.HasAttribute(defaults[i, 0]))
                    userNode.SetAttribute(defaults[i, 0], defaults[i, 1]);
            }

            // For example, user_id "u1" and course_id "c1" give "u1_c1", so each user and course
            // pair gets its own report folder.
            string id = userNode.GetAttribute("user_id") + "_" + userNode.GetAttribute("course_id");
            // The backup list holds one option, the default path, and it is selected.
            AddOptionList(userNode, "backup_folder", Utilities.defaultBackupPath, Utilities.defaultBackupPath).SetAttribute("auto", "0");
            AddOptionList(userNode, "report_folder", Utilities.defaultReportPath + "\\" + id, Utilities.defaultReportPath + "\\" + id);
            List<string> voices = new List<string>();
            // The first installed voice is selected. With no voices installed, the list is empty
            // and nothing is marked.
            foreach (SpeechLib.ISpeechObjectToken token in vox.GetVoices("", ""))
                voices.Add(token.GetDescription(0));
            AddOptionList(userNode, "speeker", voices.Count > 0 ? voices[0] : "", voices.ToArray());
            // The selected text here becomes vox.Rate in ApplyVoice.
            AddOptionList(userNode, "speach_rate", "0", "-4", "-2", "0", "2", "4");
            // The selected value must equal one of the options character for character, or no
            // pattern is marked.
            AddOptionList(userNode, "review_interval_pattern", "[4] 1, 1, 2, 3, 5, 8 ... days",
                "[1] 1, 2, 3, 4 ... days", "[2] 1, 3, 5, 7 ... days", "[3] 1, 4, 7, 10 ... days",
                "[4] 1, 1, 2, 3, 5, 8 ... days", "[5] 1, 2, 4, 8, 16 ... days", "[6] 1, 3, 7, 14, 30, 60 ... days");
            AddOptionList(userNode, "maximum_review_days", "100", "30", "60", "100", "150", "200");
        }

        /// <summary>
        /// Copies the logged-in entry into the Utilities statics, and its voice settings into vox.
        /// </summary>
        public void RefreshStaticVariables()
        {
            XmlElement u = curUsrNode;
            // XmlElement.GetAttribute returns "" for a missing attribute, so absent values become
            // empty strings rather than null.
            curUserId = u.GetAttribute("user_id");
            Utilities.userName = curUserId;
            Utilities.courseId = u.GetAttribute("course_id");
            Utilities.contentName = u.GetAttribute("content_name");
            Utilities.contentVersion = u.GetAttribute("content_version");
            Utilities.contentAuthor = u.GetAttribute("content_author");
            Utilities.contentCreateTime = u.GetAttribute("content_create_time");
            // Defaults of 12 and 3000 are passed for entries that lack these attributes.
            Utilities.contentNumberPerTest = Utilities.GetElementAttribute(u, "content_number_per_test", "12");
            Utilities.contentTotalNumber = Utilities.GetElementAttribute(u, "content_total_number", "3000");
            Utilities.registerName = u.GetAttribute("register_name");
            Utilities.registerEmailUser = u.GetAttribute("register_email_user");
            Utilities.registerEmail = Utilities.registerEmailUser;
            Utilities.registerLevels = u.GetAttribute("register_levels");
            Utilities.registerFirstLanguage = u.GetAttribute("register_first_language");
            Utilities.reviewSkipValue = Utilities.getSafeInt(Utilities.GetElementAttribute(u, "review_skip_value", "2"));
            Utilities.reportAnswer = Utilities.defaultReportAnswer;
            // Verification is reset on every refresh.
            Utilities.registerVerify = false;
            // The voice is applied last, so it follows the entry that was just copied.
            ApplyVoice();
        }

        /// <summary>
        /// Gives vox the voice and rate chosen in the speeker and speach_rate lists.
        /// </summary>
        public void ApplyVoice()
        {
            string speaker = GetSelectNodeValue("speeker", "option", "");
            foreach (SpeechLib.ISpeechObjectToken token in vox.GetVoices("", ""))
            {
                // There is no break, so when several voices share a description the last one wins.
                // If none matches, vox keeps its current voice.
                if (token.GetDescription(0).Equals(speaker))
                    vox.Voice = token;
            }
            // The rate comes from the selected speach_rate option, with a default of "0".
            vox.Rate = Utilities.getSafeInt(GetSelectNodeValue("speach_rate", "option", "0"));
        }
    }
}
