/*
 * Turns user and course settings into views of a second-language explanation, stored as
 * Explanation2 beside each dictionary row's Explanation. ReviewPatttern builds a table of day
 * intervals, one per review, from a numbered pattern prefix capped by a maximum, and compares a
 * review date with another day. LocalizedExplanationHelper keeps comma-delimited language-code
 * lists per course and maps between neutral-culture English names and codes. It merges an
 * annotation XML into the main dictionary table and the course's dictionary files, and formats
 * explanations and grid columns from the current user's settings node. It also builds HTML
 * language lists and, after a word-selection dialog, demo pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Threading;

namespace TalbeRel
{
    /// <summary>
    /// Holds one interval in days per review number, up to Utilities.MaxReviewNumber entries,
    /// chosen by the prefix of the pattern string and each capped at the maximum-days value.
    /// </summary>
    class ReviewPatttern
    {
        int[] pattern;
        int maximumDays = 100;
        String patternNo = "";

        /// <summary>
        /// maxDs is parsed as a 16-bit integer; an empty, non-numeric or out-of-range value leaves
        /// the cap at 100. A pattern string with none of the six prefixes leaves every entry at
        /// zero.
        /// </summary>
        public ReviewPatttern(string pNo,string maxDs)
        {
            patternNo = pNo;
            int iTemp = 100;
            try { iTemp = Convert.ToInt16(maxDs); }
            catch { };
            maximumDays = iTemp;
            pattern = new int[Utilities.MaxReviewNumber];
            if (pNo.StartsWith("[1]"))
            {
                for (int i = 0; i < Utilities.MaxReviewNumber; i++)
                {
                    // Pattern [1] is linear: entry i is i+1 days, so a cap of 5 gives
                    // 1,2,3,4,5,5,5 and so on.
                    int iTemp2 = i + 1;
                    if (iTemp2 > iTemp)
                        iTemp2 = iTemp;
                    pattern[i] = iTemp2;
                }
            }
            else if (pNo.StartsWith("[2]"))
            {
                for (int i = 0; i < Utilities.MaxReviewNumber; i++)
                {
                    // Pattern [2] steps by two: 1,3,5,7,...; with a cap of 6 the fourth entry, 7,
                    // becomes 6.
                    int iTemp2 = 1 + i * 2;
                    if (iTemp2 > iTemp)
                        iTemp2 = iTemp;
                    pattern[i] = iTemp2;
                }
            }
            else if (pNo.StartsWith("[3]"))
            {
                for (int i = 0; i < Utilities.MaxReviewNumber; i++)
                {
                    // Pattern [3] steps by three: 1,4,7,10,...
                    int iTemp2 = 1 + i * 3;
                    if (iTemp2 > iTemp)
                        iTemp2 = iTemp;
                    pattern[i] = iTemp2;
                }
            }
            else if (pNo.StartsWith("[4]"))
            {
                for (int i = 0; i < Utilities.MaxReviewNumber; i++)
                {
                    // Pattern [4] follows the Fibonacci series 1,1,2,3,5,8,... Each entry adds the
                    // two already-capped entries before it, so once the cap is reached every later
                    // entry stays at the cap.
                    if (i == 0 || i == 1)
                        pattern[i] = 1;
                    else
                    {
                        int iTemp2 = pattern[i-1] + pattern[i - 2];
                        if (iTemp2 > iTemp)
                            iTemp2 = iTemp;
                        pattern[i] = iTemp2;
                    }
                }
            }
            else if (pNo.StartsWith("[5]"))
            {
                for (int i = 0; i < Utilities.MaxReviewNumber; i++)
                {
                    if (i == 0)
                        pattern[i] = 1;
                    else
                    {
                        // Pattern [5] doubles: 1,2,4,8,...; with a cap of 100 the eighth entry,
                        // 128, becomes 100. Because each step is capped before the next doubling,
                        // the values stay within the cap.
                        int iTemp2 = pattern[i - 1] * 2;
                        if (iTemp2 > iTemp)
                            iTemp2 = iTemp;
                        pattern[i] = iTemp2;
                    }
                }
            }
            else if (pNo.StartsWith("[6]"))
            {
                for (int i = 0; i < Utilities.MaxReviewNumber; i++)
                {
                    // Pattern [6] fills each entry with the cap and lowers the first nine to
                    // 1,3,7,14,30,60,90,120,150 wherever the cap is larger; with a cap of 45 this
                    // gives 1,3,7,14,30,45,45 and so on. The clamps touch indexes 0 to 8 on every
                    // pass, so the table needs MaxReviewNumber of at least 9.
                    pattern[i] = iTemp;
                    if (pattern[0] > 1) pattern[0] = 1;
                    if (pattern[1] > 3) pattern[1] = 3;
                    if (pattern[2] > 7) pattern[2] = 7;
                    if (pattern[3] > 14) pattern[3] = 14;
                    if (pattern[4] > 30) pattern[4] = 30;
                    if (pattern[5] > 60) pattern[5] = 60;
                    if (pattern[6] > 90) pattern[6] = 90;
                    if (pattern[7] > 120) pattern[7] = 120;
                    if (pattern[8] > 150) pattern[8] = 150;
                }
            }
        }

        /// <summary>
        /// Compare the review date (d1 plus the value of pattern[num - 1] days) with d2.
        /// </summary>
        /// <param name="d1">begin date</param>
        /// <param name="d2">compare date</param>
        /// <param name="num">the study times that watch the word</param>
        /// <returns>Greater than zero if the review date is later than d2, zero if it is the same day, less than zero otherwise.</returns>
        public int CheckDate(DateTime d1, DateTime d2, int num)
        {
            // num is clamped to 1..MaxReviewNumber and used as pattern[num-1]. For example, with
            // pattern [1] and num 3 the review date is d1 plus 3 days.
            int temp = num - 1;
            if (temp < 0)
                temp = 0;
            if (temp > Utilities.MaxReviewNumber - 1)
                temp = Utilities.MaxReviewNumber - 1;
            // Comparing yyyyMMdd strings compares whole days and ignores the time of day; for
            // four-digit years the text order matches the date order.
            return d1.AddDays(pattern[temp]).ToString("yyyyMMdd").CompareTo(d2.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// i is a zero-based review index. Values past the end return the last entry; negative
        /// values are not clamped, so callers must pass i of zero or more.
        /// </summary>
        public int GetDuration(int i)
        {
            if (i >= Utilities.MaxReviewNumber)
                i = Utilities.MaxReviewNumber - 1;
            return pattern[i];
        }
    }

    /// <summary>
    /// Handle localized explanation.
    /// </summary>
    public class LocalizedExplanationHelper
    {
        /// <summary>
        /// The main form supplies the main dictionary rows through GetMainDicRowByGuid and the
        /// current user's settings node through gVars.curUsrNode.
        /// </summary>
        private MainForm caller;
        private DictionaryHelper dicHelper;
        /// <summary>
        /// These are comma-delimited codes with a comma at each end, so a whole code is matched as
        /// ",code,". Codes are lower case with hyphens removed, for example zhchs for zh-CHS. The
        /// lists s, i, t and g belong to the course ids exbs, exbi, exbt and exbg.
        /// </summary>
        public string availableLanguage_s = ",ar,es,fr,ru,zhchs,zhcht,ja,hi,de,id,ro,ur,he,nl,pt,vi,tr,ko,it,pl,";
        public string availableLanguage_i = ",ar,es,fr,ru,zhchs,zhcht,ja,hi,de,id,ro,ur,he,nl,pt,vi,tr,ko,it,pl,";
        public string availableLanguage_t = ",ar,es,fr,ru,zhchs,zhcht,ja,hi,de,id,ro,ur,he,nl,pt,vi,tr,ko,it,pl,";
        public string availableLanguage_g = ",ar,es,fr,ru,zhchs,zhcht,ja,hi,de,id,ro,ur,he,nl,pt,vi,tr,ko,it,pl,";
        /// <summary>
        /// Culture names skipped when filling the combo box. The check is a plain substring test
        /// without the surrounding commas, so an empty culture name, which every string contains,
        /// is skipped too.
        /// </summary>
        public string excludeLanguage = ",iv,en,";

        /// <summary>
        /// Maps culture name to English name and is filled only by InitializeCultureList. It is
        /// never cleared and Add throws on a duplicate key, so that method can run only once per
        /// helper.
        /// </summary>
        private Dictionary<string,string> codeToName = new Dictionary<string,string>();

        public LocalizedExplanationHelper(MainForm _caller)
        {
            caller = _caller;
            dicHelper = new DictionaryHelper(caller);
        }

        /// <summary>
        /// Fills the combo box with a blank entry followed by the English names of the neutral
        /// cultures. With setAsOS it selects the current thread culture, matching first its full
        /// name and then its two-letter language code; if neither matches, the text is left
        /// unchanged.
        /// </summary>
        public void InitializeCultureList(ComboBox comBox,bool setAsOS)
        {
            comBox.Items.Clear();
            comBox.Items.Add("");
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if (!excludeLanguage.Contains(ci.Name))
                {
                    comBox.Items.Add(ci.EnglishName);
                    codeToName.Add(ci.Name, ci.EnglishName);
                }
            }
            if (setAsOS)
            {
                string tmpCode = Thread.CurrentThread.CurrentCulture.Name;
                if (codeToName.ContainsKey(tmpCode))
                {
                    comBox.Text = codeToName[tmpCode];
                    return;
                }
                tmpCode = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                if (codeToName.ContainsKey(tmpCode))
                {
                    comBox.Text = codeToName[tmpCode];
                    return;
                }
            }
            else
            {
                comBox.Text = "";
            }
        }

        /// <summary>
        /// The code is normalized by removing hyphens and lower-casing, then looked up as ",code,"
        /// in the list for the course id; "zh-CHS" with "exbs" becomes ",zhchs," and is found. An
        /// unknown course id returns false.
        /// </summary>
        public bool DefaultIsAvailableByCode(string code, string courseId)
        {
            if (courseId.Equals("exbs"))
            {
                if (availableLanguage_s.Contains("," + code.Replace("-", "").ToLower() + ","))
                {
                    return true;
                }
            }
            else if (courseId.Equals("exbi"))
            {
                if (availableLanguage_i.Contains("," + code.Replace("-", "").ToLower() + ","))
                {
                    return true;
                }
            }
            else if (courseId.Equals("exbt"))
            {
                if (availableLanguage_t.Contains("," + code.Replace("-", "").ToLower() + ","))
                {
                    return true;
                }
            }
            else if (courseId.Equals("exbg"))
            {
                if (availableLanguage_g.Contains("," + code.Replace("-", "").ToLower() + ","))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The English name is first turned into a code; a name that matches no neutral culture
        /// returns false without checking the lists.
        /// </summary>
        public bool DefaultIsAvailable(string cultureName, string courseId)
        {
            
            string code = GetCodeByCultureName(cultureName);
            if (string.IsNullOrEmpty(code)) return false;
            return DefaultIsAvailableByCode(code, courseId);
        }

        /// <summary>
        /// Searches the neutral cultures for an exact, case-sensitive English name and returns the
        /// culture name with spaces and hyphens removed, in lower case, or an empty string if none
        /// matches.
        /// </summary>
        public string GetCodeByCultureName(string name)
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if (ci.EnglishName.Equals(name))
                {
                    return ci.Name.Replace(" ","").Replace("-","").ToLower();
                }
            }
            return "";
        }

        /// <summary>
        /// Reverse lookup by exact, case-sensitive culture name, which is why callers rebuild
        /// "zhchs" as "zh-CHS" first. Returns an empty string when nothing matches.
        /// </summary>
        public string GetCultureNameByCode(string name)
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if (ci.Name.Equals(name))
                {
                    return ci.EnglishName;
                }
            }
            return "";
        }

        /// <summary>
        /// Reads an annotation XML of word elements carrying guid and Explanation2 into a
        /// guid-keyed table, optionally copies each value into the in-memory main dictionary, and
        /// records the file's root through CourseFileHelper. It then writes the values into the
        /// dictionary2 and dictionary files of the folder named by user_id and course_id. Nothing
        /// happens if annFile does not exist.
        /// </summary>
        public void MergeLanguageToContentCourse(string annFile, bool refreshContent, XmlElement xle)
        {
            
            using (DataTable dtTemp = new DataTable())
            {
                dtTemp.Columns.Add("guid", Type.GetType("System.String"));
                dtTemp.Columns.Add("Explanation2", Type.GetType("System.String"));
                if (File.Exists(annFile))
                {
                    XmlDocument xd = new XmlDocument();
                    Utilities.ReadFromXML(xd, Path.GetDirectoryName(annFile), Path.GetFileNameWithoutExtension(annFile), "<words />");
                    XmlNodeList xnl_items = xd.DocumentElement.ChildNodes;
                    for (int i = 0; i < xnl_items.Count; i++)
                    {
                        XmlElement xe = (XmlElement)xnl_items[i];
                        DataRow rm = dtTemp.NewRow();
                        // A word without a guid gets a new braced GUID, which matches no existing
                        // row.
                        rm["guid"] = Utilities.GetElementAttribute(xe, "guid", Guid.NewGuid().ToString("b"));
                        rm["Explanation2"] = Utilities.GetElementAttribute(xe, "Explanation2", "").Trim();
                        dtTemp.Rows.Add(rm);
                        // With refreshContent the main dictionary rows are updated one by one,
                        // before any file is written.
                        if (refreshContent)
                        {
                            DataRow dr_content = caller.GetMainDicRowByGuid(rm["guid"].ToString());
                            if (dr_content != null)
                            {
                                dr_content["Explanation2"] = rm["Explanation2"].ToString();
                            }
                        }
                    }
                    CourseFileHelper cfh = new CourseFileHelper(caller,xle,"course_files_le");
                    cfh.ModifyCourseFileLEAttribute(xd.DocumentElement,null);

                    DataColumn[] keys = new DataColumn[1];
                    keys[0] = dtTemp.Columns[0];
                    // The primary key is set only after all rows are loaded; duplicate guids in
                    // the file make this assignment throw.
                    dtTemp.PrimaryKey = keys;

                    XmlDocument xd2 = new XmlDocument();
                    // dictionary2 stores the attribute as Explanation2, while the dictionary file
                    // below uses explanation2. XML attribute names are case-sensitive, so each
                    // file keeps its own spelling.
                    Utilities.ReadFromXML(xd2, Utilities.defaultDataPath + "\\" + xle.GetAttribute("user_id") + "_" + xle.GetAttribute("course_id"), "dictionary2", "<items />");
                    XmlNodeList xnl_items2 = xd2.DocumentElement.ChildNodes;
                    for (int i = 0; i < xnl_items2.Count; i++)
                    {
                        XmlNode xe2 = xnl_items2[i];
                        // Items whose guid is not in the annotation keep their current value.
                        DataRow dr = dicHelper.GetRowByGuidEx(dtTemp, ((XmlElement)xe2).GetAttribute("guid"));
                        if (dr != null)
                        {
                            ((XmlElement)xe2).SetAttribute("Explanation2", dr["Explanation2"].ToString());
                        }
                    }
                    // Copies the annotation's local_language onto the root; if the annotation
                    // lacks it, GetAttribute yields an empty string.
                    xd2.DocumentElement.SetAttribute("local_language", xd.DocumentElement.GetAttribute("local_language"));
                    Utilities.SaveXML(xd2, Utilities.defaultDataPath + "\\" + xle.GetAttribute("user_id") + "_" + xle.GetAttribute("course_id"), "dictionary2");

                    xd2 = new XmlDocument();
                    Utilities.ReadFromXML(xd2, Utilities.defaultDataPath + "\\" + xle.GetAttribute("user_id") + "_" + xle.GetAttribute("course_id"), "dictionary", "<items />");
                    xnl_items2 = xd2.DocumentElement.ChildNodes;
                    for (int i = 0; i < xnl_items2.Count; i++)
                    {
                        XmlNode xe2 = xnl_items2[i];
                        DataRow dr = dicHelper.GetRowByGuidEx(dtTemp, ((XmlElement)xe2).GetAttribute("guid"));
                        if (dr != null)
                        {
                            ((XmlElement)xe2).SetAttribute("explanation2", dr["Explanation2"].ToString());
                        }
                    }
                    xd2.DocumentElement.SetAttribute("local_language", xd.DocumentElement.GetAttribute("local_language"));
                    Utilities.SaveXML(xd2, Utilities.defaultDataPath + "\\" + xle.GetAttribute("user_id") + "_" + xle.GetAttribute("course_id"), "dictionary");
                }
            }
        }

        /// <summary>
        /// Looks the row up by guid; an unknown guid gives a null row and therefore an empty
        /// string.
        /// </summary>
        public String GetExplanationsByGuid(string guid,string showCode,int combineWay)
        {
            DataRow dr = caller.GetMainDicRowByGuid(guid);
            return GetExplanationsByGuid(dr, showCode, combineWay);
        }

        public String GetExplanationsByGuid(DataRow row,string showCode, int combineWay)
        {
            if (row == null) return "";
            // With no showCode, the user's explanation_show_detail setting is used (default "2").
            // It is forced to "2", meaning Explanation only, when the first language is unset or
            // English.
            if (string.IsNullOrEmpty(showCode))
            {
                showCode = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "explanation_show_detail", "2");

                string sTemp = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "register_first_language", "");
                if (string.IsNullOrEmpty(sTemp) || sTemp.Equals("English"))
                {
                    showCode = "2";
                }
            }
            string sExp;
            string Exp01;
            string Exp02;
            Exp01 = row["Explanation"].ToString();
            Exp02 = row["Explanation2"].ToString();
            // Codes: 0 gives Explanation with Explanation2 in brackets, 1 gives Explanation2 with
            // Explanation in brackets, 3 gives Explanation2 only, and anything else gives
            // Explanation only. For example, code 0 with "fast" and "rapide" gives "fast
            // [rapide]".
            if (showCode.Equals("0"))
            {
                if (string.IsNullOrEmpty(Exp02))
                {
                    sExp = Exp01;
                }
                else
                {
                    sExp = Exp01 + " [" + Exp02 + "]";
                }
            }
            else if (showCode.Equals("1"))
            {
                // Under code 1, an empty Explanation2 with a non-empty Explanation yields "
                // [Explanation]" with a leading space.
                if (string.IsNullOrEmpty(Exp01))
                {
                    sExp = Exp02;
                }
                else
                {
                    sExp = Exp02 + " [" + Exp01 + "]";
                }
            }
            else if (showCode.Equals("3"))
            {
                sExp = Exp02;
            }
            else
            {
                sExp = Exp01;
            }

            // combineWay 1 puts the word type and three spaces in front and appends any user note;
            // any other value returns the explanation alone.
            if (combineWay == 1)
            {
                /// Combine Word Type at the start.
                sExp = row["Type"].ToString() + "   " + sExp;
                string note = row["Note"].ToString();
                if (!string.IsNullOrEmpty(note))
                {
                    sExp = sExp + " [User Note: " + note + "]";
                }
            }

            return sExp;
        }

        /// <summary>
        /// True when the user's first language is set and is not English, the same test used for
        /// showCode and for the grid columns.
        /// </summary>
        public Boolean HasLocalizedExplanation()
        {
            string sTemp = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "register_first_language", "");
            if (string.IsNullOrEmpty(sTemp) || sTemp.Equals("English"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The explanation_show setting (default "1") picks the columns: 0 or 1 shows both, 2 shows
        /// only Explanation, and any other value shows only Explanation2. An unset or English first
        /// language always shows only Explanation.
        /// </summary>
        public void AdjustExplanationColumns(DataGridView grid)
        {
            int eIndex = grid.Columns["Explanation"].Index;
            string showLevel = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "explanation_show", "1");

            string sTemp = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "register_first_language", "");
            if (string.IsNullOrEmpty(sTemp) || sTemp.Equals("English"))
            {
                grid.Columns["Explanation"].Visible = true;
                grid.Columns["Explanation2"].Visible = false;
            }
            else
            {
                if (showLevel.Equals("0") || showLevel.Equals("1"))
                {
                    grid.Columns["Explanation"].Visible = true;
                    grid.Columns["Explanation2"].Visible = true;
                }
                else if (showLevel.Equals("2"))
                {
                    grid.Columns["Explanation"].Visible = true;
                    grid.Columns["Explanation2"].Visible = false;
                }
                else
                {
                    grid.Columns["Explanation"].Visible = false;
                    grid.Columns["Explanation2"].Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns 10 for codes starting with zh and for ja, ko, ar, hi and he, and 0 otherwise. An
        /// unknown language name gives an empty code and therefore 0.
        /// </summary>
        public float GetMinimumSizeByCode()
        {
            string sTemp = Utilities.GetElementAttribute(caller.gVars.curUsrNode, "register_first_language", "");
            string code = GetCodeByCultureName(sTemp);
            if (code.StartsWith("zh") || code.Equals("ja") || code.Equals("ko") || code.Equals("ar") || code.Equals("hi") || code.Equals("he"))
            {
                return 10f;
            }
            return 0f;
        }

        /// <summary>
        /// Builds an HTML fragment listing the English names of the languages in each course's
        /// list, skipping the empty entries left by the outer commas. A code without a matching
        /// culture adds only the spacing entities.
        /// </summary>
        public string GetDefaultLEFiles()
        {
            string sOut = "<hr /><center><b>Available Default Localized Explanation Files</b><br />(These files can be downloaded into EVB3 directly.)</center>";

            sOut = sOut + "<br /><br /><b>IELTS 3600 Words</b><br />";
            String[] langs = availableLanguage_i.Split(new char[] { ',' });
            for (int i = 0; i < langs.Length; i++)
            {
                if (!string.IsNullOrEmpty(langs[i]))
                {
                    string lang = langs[i];
                    if (lang.StartsWith("zh"))
                    {
                        // Rebuilds the culture name for lookup: "zhchs" upper-cased is "ZHCHS",
                        // and replacing "ZH" gives "zh-CHS".
                        lang = lang.ToUpper().Replace("ZH", "zh-");
                    }
                    sOut += "&#160;" + GetCultureNameByCode(lang) + "&#160; ";
                }
            }
            sOut = sOut + "<br /><br /><b>SAT 3600 Words</b><br />";
            langs = availableLanguage_s.Split(new char[] { ',' });
            for (int i = 0; i < langs.Length; i++)
            {
                if (!string.IsNullOrEmpty(langs[i]))
                {
                    string lang = langs[i];
                    if (lang.StartsWith("zh"))
                    {
                        lang = lang.ToUpper().Replace("ZH", "zh-");
                    }
                    sOut += "&#160;" + GetCultureNameByCode(lang) + "&#160; ";
                }
            }
            sOut = sOut + "<br /><br /><b>TOEFL 4800 Words</b><br />";
            langs = availableLanguage_t.Split(new char[] { ',' });
            for (int i = 0; i < langs.Length; i++)
            {
                if (!string.IsNullOrEmpty(langs[i]))
                {
                    string lang = langs[i];
                    if (lang.StartsWith("zh"))
                    {
                        lang = lang.ToUpper().Replace("ZH", "zh-");
                    }
                    sOut += "&#160;" + GetCultureNameByCode(lang) + "&#160; ";
                }
            }
            sOut = sOut + "<br /><br /><b>GRE 4800 Words</b><br />";
            langs = availableLanguage_g.Split(new char[] { ',' });
            for (int i = 0; i < langs.Length; i++)
            {
                if (!string.IsNullOrEmpty(langs[i]))
                {
                    string lang = langs[i];
                    if (lang.StartsWith("zh"))
                    {
                        lang = lang.ToUpper().Replace("ZH", "zh-");
                    }
                    sOut += "&#160;" + GetCultureNameByCode(lang) + "&#160; ";
                }
            }

            return sOut;
        }

        /// <summary>
        /// Shows the word-selection dialog modally and returns an empty dictionary if nothing was
        /// submitted. Otherwise it loops over the languages in the list for t (s, i, t or g; any
        /// other value falls back to the s list). For each one it loads that language's back-end
        /// XML, decodes its base64 value attribute into temp64.ann, reads that file as XML and
        /// builds an HTML demo from the selected words. The result maps each language code to its
        /// HTML.
        /// </summary>
        public Dictionary<string, string> GetDemos(string t)
        {
            Dictionary<string, string> outDic = new Dictionary<string, string>();
            string sDemo = "";
            // contentNumberPerTest must convert to a 16-bit integer; the control gets type -1.
            DlgSelectWords dsw = new DlgSelectWords(caller, Convert.ToInt16(Utilities.contentNumberPerTest), -1);
            dsw.ShowDialog();
            Dictionary<string, string> selWords = dsw.GetSelectedWords();
            if (selWords == null)
                return outDic;

            string lang = availableLanguage_s;
            if (t.Equals("s"))
                lang = availableLanguage_s;
            else if (t.Equals("i"))
                lang = availableLanguage_i;
            else if (t.Equals("t"))
                lang = availableLanguage_t;
            else if (t.Equals("g"))
                lang = availableLanguage_g;

            String[] langs = lang.Split(new char[] { ',' });

            for (int j = 0; j < langs.Length; j++)
            {
                if (!string.IsNullOrEmpty(langs[j]))
                {
                    sDemo = "";

                    XmlDocument xd = new XmlDocument();
                    // Setting XmlResolver to null stops external resources such as DTDs from being
                    // resolved while loading.
                    xd.XmlResolver = null;
                    xd.Load(Utilities.defaultBackEndWEB +"\\bizdata\\exb"+t+"\\" + langs[j] + ".xml");

                    byte[] buffer = Convert.FromBase64String(xd.DocumentElement.GetAttribute("value"));
                    // The file is deleted first because FileMode.CreateNew throws if it already
                    // exists; the same path is reused for every language.
                    if (File.Exists(Utilities.defaultBackEndDAT + "\\temp64.ann"))
                    {
                        File.Delete(Utilities.defaultBackEndDAT + "\\temp64.ann");
                    }
                    using (FileStream fs = new FileStream(Utilities.defaultBackEndDAT + "\\temp64.ann", FileMode.CreateNew))
                    {
                        fs.Write(buffer, 0, buffer.Length);
                        fs.Close();
                    }
                    // The decoded file is read into the same document object that held the
                    // wrapper.
                    Utilities.ReadFromXML(xd, Utilities.defaultBackEndDAT, "temp64", "<items />");

                    int perCount = 0;
                    foreach (string guid in selWords.Keys)
                    {
                        DataRow dr = caller.GetMainDicRowByGuid(guid);
                        XmlNode xnode = xd.DocumentElement.SelectSingleNode("//word[@guid=\"" + guid + "\"]");
                        // A word is kept only when both sources have it, its localized explanation
                        // is non-empty and differs from the word, and its example is at least 128
                        // characters long. At most 38 kept words are output per language.
                        if (dr != null && xnode != null
                            && !string.IsNullOrEmpty(((XmlElement)xnode).GetAttribute("Explanation2"))
                            && !dr["Word"].ToString().Equals(((XmlElement)xnode).GetAttribute("Explanation2"))
                            && dr["Example"].ToString().Length >= 128)
                        {
                            // Each entry shows the word in bold, its type, the pronunciation
                            // between slashes, the localized explanation and the main explanation
                            // in brackets, and then the example in green italics.
                            sDemo = sDemo + "<b>" + dr["Word"].ToString() + "</b>&#160;" + dr["Type"].ToString() + "&#160;/" + Respelling.GetPronounce(dr["sound"].ToString(), "1") + "/&#160;" + ((XmlElement)xnode).GetAttribute("Explanation2") + "&#160;[" + dr["Explanation"].ToString() + "]<br /><i><font color=\"green\">" + dr["Example"].ToString() + "</font></i><br /><br />";
                            if (++perCount == 38)
                                break;
                        }
                    }
                    // Dictionary.Add throws on a duplicate key, so each code may appear only once
                    // in the list.
                    outDic.Add(langs[j], sDemo);
                }
            }
            return outDic;
        }

        /// <summary>
        /// Builds centered HTML links, one per language in the list for t, with the same fallback
        /// as GetDemos. The href uses the raw list code, as in "zhchs_demo.htm", while the link
        /// text uses the rebuilt culture name.
        /// </summary>
        public string GetDemoPageList(string t)
        {
            string sOut = "<center>";
            string lang = availableLanguage_s;
            if (t.Equals("s"))
                lang = availableLanguage_s;
            else if (t.Equals("i"))
                lang = availableLanguage_i;
            else if (t.Equals("t"))
                lang = availableLanguage_t;
            else if (t.Equals("g"))
                lang = availableLanguage_g;

            String[] langs = lang.Split(new char[] { ',' });
            for (int i = 0; i < langs.Length; i++)
            {
                if (!string.IsNullOrEmpty(langs[i]))
                {
                    string l = langs[i];
                    if (l.StartsWith("zh"))
                    {
                        l = l.ToUpper().Replace("ZH", "zh-");
                    }
                    sOut = sOut + "<a href=\"./" + langs[i] + "_demo.htm\">" + GetCultureNameByCode(l) + "</a> ";
                }
            }
            return sOut + "</center>";
        }

    }
}
