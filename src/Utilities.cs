/*
 * Holds the program's shared state as static fields, along with the helpers that use it: per-user
 * data folders, XML storage, parsing with fallbacks, rich-text colouring, speech, backup archives
 * and calls to the course web service. Data files are read with ReadFromXML and written with
 * SaveXML. Depending on versionType, these use gzip with a fixed seven-byte header either in
 * memory or through a temporary agdata.xml, and the reader keeps a _bak.ann copy for recovery.
 * Paths come from GetDataPath, so userName and courseId must be set before per-user files are
 * touched. Dictionary rows move between a DataTable and XML via SaveDictionaryToFile and
 * AddXMLNodeToMainDic, which share attribute names and the yyyyMMdd_HHmmss date text that
 * getSafeDate parses back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// Every member is static, so all state here is process-wide and shared by every caller.
    /// </summary>
    public class Utilities
    {
        public static bool hasUser = false;
        /// <summary>
        /// Gates persistence: SaveXML(doc, fileName) and SaveDictionaryToFile return without
        /// writing while this is false, except that anneconfig is still saved through SaveXML.
        /// </summary>
        public static bool inLogin = false;

        public static bool inTR = false;
        /// <summary>
        /// Any value containing "T" makes ReadFromXML and SaveXML go through a temporary agdata.xml
        /// and also write a plain .xml copy; otherwise files are encoded in memory by EncodeAnn and
        /// read by DecodeAnn.
        /// </summary>
        public static string versionType = "L";  //All L, TR Only T
        
        public static string productName = "English Vocabulary Builder";
        /// <summary>
        /// Must be assigned before EncodeAnn meets an access error or SubscribeVerify runs with
        /// show true, since both call ShowMsg on it directly.
        /// </summary>
        public static DlgMsg g_AnneMessageBox = null;
        public static DlgAsk g_AnneInputBox = null;
        public static DlgProgressBar g_anneWaitingBox = null;
        public static DlgMsgList g_AnneMessageListBox = null;
        public static DlgHelper dlgHelper = null;

        public static XmlDocument channelDoc = null; // For temp working

        public static string dataSub = "ann21286743";
        /// <summary>
        /// Static initializers run in textual order, so defaultPath must stay above the fields
        /// built from it; reading DefaultPath here also creates the folder during type
        /// initialization.
        /// </summary>
        public static string defaultPath = DefaultPath;
        public static string defaultWorkPath = defaultPath + "\\work";
        public static string defaultDataPath = defaultWorkPath + "\\" + dataSub;
        public static string defaultReportPath = defaultPath + "\\report";
        public static string defaultBackupPath = defaultPath + "\\backup";

        public static string defaultUrl = "http://www.vocabtrainer.example";
        public static string defaultUrlOld = "http://www.talberel.example";
        public static string defaultReportSender = "service@vocabtrainer.example";
        public static string defaultReportAnswer = "service@vocabtrainer.example";
        public static string defaultErrorReciever = "errors@vocabtrainer.example";
        public static string defaultReportSMTP = "smtp.telus.net";
        public static string defaultSchoolName = "Northwind Language Academy";
        public static string defaultGeneralAnswer = "service@vocabtrainer.example";

        public static string defaultBackEndMGN = "C:\\\\talberel_mgn";
        public static string defaultBackEndWEB = "C:\\\\talberel_web8";
        public static string defaultBackEndWEBOld = "C:\\\\talberel_web";
        public static string defaultBackEndDAT = "C:\\\\talberel_dat";

        /// <summary>
        /// Returns the roaming application-data folder under TalbeRel. When that folder is missing,
        /// it is created and, if a machine-wide copy exists under the common application-data
        /// folder, that whole tree is copied in. Once the folder exists nothing is copied again,
        /// even if the shared copy later changes.
        /// </summary>
        public static string DefaultPath
        {
            get
            {
                string defaultPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TalbeRel";
                if (!Directory.Exists(defaultPath))
                {
                    Directory.CreateDirectory(defaultPath);
                    string dirShare = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\TalbeRel";
                    if (Directory.Exists(dirShare))
                    {
                        CommonTools.DirectoryCopy(dirShare, defaultPath, true);
                    }
                }
                return defaultPath;
            }
        }

        public static bool setupFlag = false;

        public static string userName = "";
        public static string courseId = "";
        public static string registerEmail = "";
        public static string registerKey = "";
        public static string registerLevels = "";
        public static bool registerVerify = false;
        public static string registerName = "";
        public static string registerEmailUser = "";
        public static string registerAddress = "";
        public static string registerCountry = "";
        public static string registerPostCode = "";
        public static string registerFirstLanguage = "";
        public static int reviewSkipValue = 2;
        public static string reportFolder = "";

        public static string contentName = "";
        public static string contentVersion = "";
        public static string contentAuthor = "";
        public static string contentStauts = "";
        public static int contentProgress = 0;
        public static string contentCreateTime = "";
        public static string contentModifyTime = "";
        /// <summary>
        /// Written to the dictionary root as content_number_per_test by SaveDictionaryToFile.
        /// </summary>
        public static string contentNumberPerTest = "12";
        /// <summary>
        /// Kept as text; SubscribeVerify parses it with a fallback of 3000 and divides by 12 for
        /// its renewal threshold, and SaveDictionaryToFile writes it as content_numbers.
        /// </summary>
        public static string contentTotalNumber = "3000";
        public static int contentWord = 0;
        /// <summary>
        /// Compared against the renewal threshold in SubscribeVerify when show is false.
        /// </summary>
        public static int contentLearnedWord = 0;
        public static int MaxReviewNumber = 60;

        /// <summary>
        /// getSafeDate returns workDate.NowF(null) when a parsed month or day is zero.
        /// </summary>
        public static WorkDate workDate = new WorkDate();
        public static DateTime firstActivityDay = DateTime.Now;
        public static DateTime lastActivityDay = DateTime.Now;
        /// <summary>
        /// CombineActivityXML writes this into the root of the combined activity document as
        /// yyyyMMdd.
        /// </summary>
        public static DateTime originalStartDay = DateTime.Now;

        // For Word Training
        public static int selectFactor = 0; // 0 means Learned

        public static bool initFlag = false;

        public static string version = "3.5.2.01";
        public static string newContentVersionForSetting = "";

        public static string reportSender = "";
        public static string reportAnswer = "";
        public static string reportSMTP = "";

        public static int progressValue = 0;

        /// <summary>
        /// Returns the folder with no trailing separator in both branches: GetDirectoryName yields
        /// none, and the BaseDirectory fallback has its trailing slash or backslash trimmed to
        /// match.
        /// </summary>
        public static string GetCurrentEXEPath()
        {
            Assembly s = Assembly.GetEntryAssembly();
            // A host that loads the exe (the tests) has no entry assembly; its base folder is the exe's.
            return s == null ? AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') : Path.GetDirectoryName(s.Location);
        }

        public static void InitDictAndActivityPara(bool force)
        {
        }

        /// <summary>
        /// One instance shared by every ProduceRandom call, so successive calls continue one
        /// sequence instead of each creating a generator.
        /// </summary>
        static Random randomClass = new Random(Environment.TickCount);
        /// <summary>
        /// Builds the per-user folder from the globals and creates it if needed. No userName gives
        /// the shared data folder itself, a userName alone adds a subfolder, and both add
        /// userName_courseId; for example userName "amy" and courseId "C7" give
        /// defaultDataPath\amy_C7. Both short ReadFromXML and SaveXML overloads resolve their
        /// folder here, so changing these globals switches which files are read and written.
        /// </summary>
        public static string GetDataPath()
        {
            string path = "";
            if (userName.Length == 0)
            {
                path = defaultDataPath;
            }
            else
            {
                if (courseId.Length == 0)
                {
                    path = defaultDataPath + "\\" + userName;
                }
                else
                {
                    path = defaultDataPath + "\\" + userName + "_" + courseId;
                }
            }
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            return path;
        }

        /// <summary>
        /// Merges the words listed in newdic into dictionary, both under the current data path.
        /// Items are matched on the Word attribute. A match keeps its practice fields and only has
        /// Word, Explanation, Example and ComeFrom overwritten from the name, explain, sentence and
        /// paper attributes. An unmatched word gets a fresh item with zero tries and empty notes.
        /// Missing files read as an empty &lt;items /&gt; document, and the result goes through
        /// SaveXML, which writes nothing unless inLogin is true.
        /// </summary>
        public static void AddNewWordsToDictionary()
        {
            XmlDocument mainDoc = new XmlDocument();
            mainDoc = Utilities.ReadFromXML(mainDoc, "dictionary", "<items />");
            XmlDocument newDoc = new XmlDocument();
            newDoc = Utilities.ReadFromXML(newDoc, "newdic", "<items />");
            XmlNodeList nodeList = newDoc.SelectNodes("/items/item");
            foreach (XmlNode node in nodeList)
            {
                string word = ((XmlElement)node).GetAttribute("name");
                // The XPath compares the whole Word attribute exactly, so a difference in case or
                // spacing creates a second item rather than updating the existing one.
                XmlNode currNode = mainDoc.SelectSingleNode("/items/item[@Word=\"" + word + "\"]");
                if (currNode == null)
                {
                    currNode = mainDoc.CreateElement("item");
                    ((XmlElement)currNode).SetAttribute("TryTimes", "0");
                    ((XmlElement)currNode).SetAttribute("LastTryDate", "");
                    ((XmlElement)currNode).SetAttribute("TryMark", "0");
                    ((XmlElement)currNode).SetAttribute("Synonym", "");
                    ((XmlElement)currNode).SetAttribute("Antonym", "");
                    ((XmlElement)currNode).SetAttribute("Notes", "");
                    mainDoc.DocumentElement.AppendChild(currNode);
                }
                ((XmlElement)currNode).SetAttribute("Word", word);
                ((XmlElement)currNode).SetAttribute("Explanation", ((XmlElement)node).GetAttribute("explain"));
                ((XmlElement)currNode).SetAttribute("Example", ((XmlElement)node).GetAttribute("sentence"));
                ((XmlElement)currNode).SetAttribute("ComeFrom", ((XmlElement)node).GetAttribute("paper"));
            }
            SaveXML(mainDoc, "dictionary");
        }

        #region Read from XML File
        /// <summary>
        /// Resolves the folder with GetDataPath, which may create it, then defers to the
        /// four-argument overload.
        /// </summary>
        public static XmlDocument ReadFromXML(XmlDocument doc, string fileName, string defaultString)
        {
            return ReadFromXML(doc, Utilities.GetDataPath(), fileName, defaultString);
        }

        /// <summary>
        /// Loads fileName from path into doc and returns that same doc. defaultString must be a
        /// well-formed document with a root element, because it is loaded whenever no file exists
        /// or a file fails to parse, and DocumentElement is read afterwards. Setting XmlResolver to
        /// null stops the parser from fetching external DTDs or entities.
        /// </summary>
        public static XmlDocument ReadFromXML(XmlDocument doc, string path, string fileName, string defaultString)
        {
            doc.XmlResolver = null;
            // Without T, a .ann file takes precedence over an .xml file of the same name; either
            // one failing to decode or parse silently yields the default.
            if (!versionType.Contains("T"))
            {
                if (File.Exists(path + "\\" + fileName + ".ann"))
                {
                    try
                    {
                        string value = Utilities.DecodeAnn(path + "\\" + fileName + ".ann");
                        doc.LoadXml(value);
                    }
                    catch
                    {
                        doc.LoadXml(defaultString);
                    }
                }
                else if (File.Exists(path + "\\" + fileName + ".xml"))
                {
                    try
                    {
                        doc.Load(path + "\\" + fileName + ".xml");
                    }
                    catch
                    {
                        doc.LoadXml(defaultString);
                    }
                }
                else
                {
                    doc.LoadXml(defaultString);
                }

                // An empty root sends the reader to the _bak.ann copy, except for names starting
                // with temp, anneconfig or myschool, for which an empty root is accepted as it is.
                // If the backup fails to decode, the default is loaded.
                if (doc.DocumentElement.ChildNodes.Count == 0 && !fileName.StartsWith("temp") && !fileName.StartsWith("anneconfig") && !fileName.StartsWith("myschool"))
                {
                    if (File.Exists(path + "\\" + fileName + "_bak.ann"))
                    {
                        try
                        {
                            string value = Utilities.DecodeAnn(path + "\\" + fileName + "_bak.ann");
                            doc.LoadXml(value);
                        }
                        catch
                        {
                            doc.LoadXml(defaultString);
                        }
                    }
                }
                else
                {
                    // A document with content refreshes the backup by replacing _bak.ann with a
                    // copy of the current .ann; any failure here is ignored, so loading still
                    // succeeds.
                    try
                    {
                        if (File.Exists(path + "\\" + fileName + "_bak.ann"))
                        {
                            File.Delete(path + "\\" + fileName + "_bak.ann");
                        }
                        File.Copy(path + "\\" + fileName + ".ann", path + "\\" + fileName + "_bak.ann");
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // In T mode the .ann is decompressed into a temporary agdata.xml beside it and
                // parsed from there; that temporary file is deleted only after a successful load.
                if (File.Exists(path + "\\" + fileName + ".ann"))
                {
                    Stream source = null;
                    Stream dest = null;
                    dest = File.Create(path + "\\agdata.xml");
                    source = File.OpenRead(path + "\\" + fileName + ".ann");
                    using (source)
                    {
                        using (dest)
                        {
                            Decompress(source, dest);
                        }
                    }
                    source.Close();
                    dest.Close();

                    try
                    {
                        doc.Load(path + "\\agdata.xml");
                        File.Delete(path + "\\agdata.xml");
                    }
                    catch
                    {
                        doc.LoadXml(defaultString);
                    }
                }
                else if (File.Exists(path + "\\" + fileName + ".xml"))
                {
                    try
                    {
                        doc.Load(path + "\\" + fileName + ".xml");
                    }
                    catch
                    {
                        doc.LoadXml(defaultString);
                    }
                }
                else
                {
                    doc.LoadXml(defaultString);
                }
            }
            return doc;
        }
        #endregion

        #region Save to XML File
        /// <summary>
        /// Writes to the current data path, but returns without writing unless inLogin is true or
        /// the name is anneconfig in any letter case. A null doc is also ignored, and callers get
        /// no signal that nothing was saved.
        /// </summary>
        public static void SaveXML(XmlDocument doc, string fileName)
        {
            if (!inLogin && !fileName.ToLower().Equals("anneconfig"))
                return;

            if (doc == null)
                return;

            SaveXML(doc, Utilities.GetDataPath(), fileName);
        }

        /// <summary>
        /// Ensures the document starts with an XML declaration, creates the folder if needed, then
        /// writes in the format chosen by versionType. A declaration is added only when the first
        /// child is not already one, so repeated saves do not stack declarations.
        /// </summary>
        public static void SaveXML(XmlDocument doc, string path, string fileName)
        {
            if (doc == null)
                return;

            if (!(doc.FirstChild is System.Xml.XmlDeclaration))
            {
                XmlDeclaration node = doc.CreateXmlDeclaration("1.0", "utf-16", null);
                doc.InsertBefore(node, doc.DocumentElement);
            }

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Without T, the whole document is serialized to a string and handed to EncodeAnn,
            // which replaces fileName.ann; the method returns here, so no plain .xml is written.
            if (!versionType.Contains("T"))
            {
                Utilities.EncodeAnn(doc.OuterXml, path + "\\" + fileName + ".ann");
                return;
            }
            else
            {
                // With T, the document is first saved to agdata.xml and then compressed, with the
                // same header, into fileName.ann.
                doc.Save(path + "\\agdata.xml");
                Stream source = null;
                Stream dest = null;
                dest = File.Create(path + "\\" + fileName + ".ann");
                source = File.OpenRead(path + "\\agdata.xml");
                using (source)
                {
                    using (dest)
                    {
                        Compress(source, dest);
                    }
                }
                source.Close();
                dest.Close();
            }

            if (!versionType.Contains("T"))
            {
                File.Delete(path + "\\agdata.xml");
            }
            else
            {
                // Reached only in T mode; it leaves a readable .xml next to the compressed .ann,
                // and ReadFromXML prefers the .ann when both exist.
                doc.Save(path + "\\" + fileName + ".xml");
            }
        }

        /// <summary>
        /// Returns a new &lt;activity&gt; document. It holds copies of curDoc's children followed
        /// by the children of every file named in curDoc's ac_files attribute, in list order, each
        /// read from the current data path with an empty &lt;activity /&gt; default; curDoc is not
        /// changed. For ac_files "ac1, ,ac2", entries are trimmed, the blank middle one is skipped,
        /// and ac1 then ac2 are appended. A missing attribute yields the default ",", whose two
        /// empty entries are both skipped.
        /// </summary>
        public static XmlDocument CombineActivityXML(XmlDocument curDoc)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<activity />");
            doc.DocumentElement.SetAttribute("original_start", originalStartDay.ToString("yyyyMMdd"));
            // Add current xml into doc
            AppendXmlNodes(curDoc, doc);
            // Append new files
            string files = Utilities.GetElementAttribute(curDoc.DocumentElement, "ac_files", ",");
            string[] ary = files.Split(',');
            for (int i = 0; i < ary.Length; i++)
            {
                if (!string.IsNullOrEmpty(ary[i].Trim()))
                {
                    XmlDocument curAcDoc = new XmlDocument();
                    Utilities.ReadFromXML(curAcDoc, ary[i].Trim(), "<activity />");
                    AppendXmlNodes(curAcDoc, doc);
                }
            }
            return doc;
        }

        /// <summary>
        /// ImportNode with deep true is required because a node can only be appended to the
        /// document that owns it; the source document keeps its own nodes.
        /// </summary>
        private static void AppendXmlNodes(XmlDocument source, XmlDocument dest)
        {
            XmlNodeList nodeList = source.DocumentElement.ChildNodes;
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlNode node = dest.ImportNode(nodeList[i], true);
                dest.DocumentElement.AppendChild(node);
            }
        }
        #endregion

        #region Delete Xml Files
        /// <summary>
        /// Removes both file.ext and file.ann in path, so a data file is deleted whichever storage
        /// format wrote it.
        /// </summary>
        public static void DeleteFile(string path, string file, string ext)
        {
            string file1 = path + "\\" + file + "." + ext;
            string file2 = path + "\\" + file + ".ann";
            if (File.Exists(file1))
                File.Delete(file1);
            if (File.Exists(file2))
                File.Delete(file2);
        }
        #endregion

        #region Get Functions
        public static double getSafeDouble(string st)
        {
            if (st.Length == 0) return 0.0d;

            try
            {
                return Convert.ToDouble(st);
            }
            catch
            {
                return 0.0d;
            }
        }

        /// <summary>
        /// Any failure gives 0, including empty text, fractional text such as "2.5", and values
        /// outside the Int32 range; null also yields 0 because Convert.ToInt32 returns 0 for a null
        /// string.
        /// </summary>
        public static int getSafeInt(string st)
        {
            try
            {
                return Convert.ToInt32(st);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same as above, but null, empty text and failures return def, so a stored "0" can be told
        /// apart from a missing value.
        /// </summary>
        public static int getSafeInt(string st, int def)
        {
            if (string.IsNullOrEmpty(st)) return def;

            try
            {
                return Convert.ToInt32(st);
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// An out-of-range start returns the whole input unchanged; for example ("abc", 5) gives
        /// "abc".
        /// </summary>
        public static string getSafeSubString(string st, int start)
        {
            try
            {
                return st.Substring(start);
            }
            catch
            {
                return st;
            }
        }

        /// <summary>
        /// When the length runs past the end, this falls back to the tail from start, so ("abc", 1,
        /// 5) gives "bc"; if start is also out of range, the whole input comes back.
        /// </summary>
        public static string getSafeSubString(string st, int start, int len)
        {
            try
            {
                return st.Substring(start, len);
            }
            catch
            {
                return getSafeSubString(st, start);
            }
        }
        #endregion

        /// <summary>
        /// Picks the format by length alone: 15 characters as yyyyMMdd_HHmmss (the form
        /// SaveDictionaryToFile writes), 8 as yyyyMMdd, and 10 as yyyy-MM-dd. Separator positions
        /// are skipped rather than checked. Any other length, and any date the DateTime constructor
        /// rejects such as month 13, gives 1 January 2000 at midnight.
        /// </summary>
        public static DateTime getSafeDate(string inputDate)
        {
            int month = 1;
            int day = 1;
            int year = 2000;
            int hour = 0;
            int minute = 0;
            int second = 0;

            string str = inputDate;
            DateTime defDate = new DateTime(year, month, day, hour, minute, second);

            // formats: 20080129_125542, 20080129, 2008-01-29
            if(str.Length == 15)
            {
                // For "20080129_125542" the slices give 2008, 01, 29, 12, 55 and 42, and the
                // underscore at index 8 is never examined. Non-digit slices become 0 through
                // getSafeInt rather than throwing.
                try
                {
                    year = getSafeInt(str.Substring(0, 4));
                    month = getSafeInt(str.Substring(4, 2));
                    day = getSafeInt(str.Substring(6, 2));
                    hour = getSafeInt(str.Substring(9, 2));
                    minute = getSafeInt(str.Substring(11, 2));
                    second = getSafeInt(str.Substring(13, 2));

                    // Year 0 would make the constructor throw and fall to the catch; mapping it to
                    // 2000 keeps the parsed month and day instead.
                    if (year == 0) year = 2000;

                    // A zero month or day does not fall back to the fixed default; it returns the
                    // value from workDate instead.
                    if (month == 0 || day == 0)
                    {
                        return workDate.NowF(null);
                    }
                    else
                    {
                        return new DateTime(year, month, day, hour, minute, second);
                    }
                }
                catch
                {
                    return defDate;
                }
            }
            else if (str.Length == 8)
            {
                try
                {
                    year = getSafeInt(str.Substring(0, 4));
                    month = getSafeInt(str.Substring(4, 2));
                    day = getSafeInt(str.Substring(6, 2));

                    if (year == 0) year = 2000;

                    if (month == 0 || day == 0)
                    {
                        return workDate.NowF(null);
                    }
                    else
                    {
                        return new DateTime(year, month, day);
                    }
                }
                catch
                {
                    return defDate;
                }
            }
            else if(str.Length == 10)
            {
                // Month is read at index 5 and day at index 8, so "2008-01-29" gives 29 January
                // 2008 whatever characters sit in the separator positions.
                try
                {
                    year = getSafeInt(str.Substring(0, 4));
                    month = getSafeInt(str.Substring(5, 2));
                    day = getSafeInt(str.Substring(8, 2));

                    if (year == 0) year = 2000;

                    if (month == 0 || day == 0)
                    {
                        return workDate.NowF(null);
                    }
                    else
                    {
                        return new DateTime(year, month, day);
                    }
                }
                catch
                {
                    return defDate;
                }
            }
            else
            {
                return defDate;
            }
        }

        /// <summary>
        /// A missing attribute and an empty one both return def, since GetAttribute returns an
        /// empty string for a name that is not present. If xe is null, the exception is caught and
        /// def comes back, because ret still holds def at that point.
        /// </summary>
        public static string GetElementAttribute(XmlElement xe, string name, string def)
        {
            string ret = def;
            try
            {
                ret = xe.GetAttribute(name);
                if (ret.Length == 0)
                {
                    return def;
                }
                return ret;
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// Fills sort[0] through sort[number-1] with a random ordering of 0 to number-1 and returns
        /// the same array, so sort needs at least number slots. Each slot keeps drawing until the
        /// value is not among the slots already filled. For number 3, one run might draw 2, then 2
        /// again (rejected) and 0, then 1, giving {2, 0, 1}. Later slots need more draws on
        /// average, and slots beyond number are left untouched.
        /// </summary>
        public static int[] ProduceRandom(int[] sort, int number)
        {
            int m = 0;
            while (m < number)
            {
                int a, n;
                bool t = true;
                while (t)
                {
                    n = randomClass.Next(0, number);
                    a = 0;
                    // Linear scan of the slots filled so far; a reaching m means n was not found
                    // among them.
                    while (a < m)
                    {
                        if (sort[a] == n)
                            break;
                        a = a + 1;
                    }
                    if (a == m)
                    {
                        sort[m] = n;
                        m = m + 1;
                        t = false;
                    }
                }
            }
            return sort;
        }

        #region Set String Color
        /// <summary>
        /// Colours text in the box by editing its RTF. When str is given, its first match (exact,
        /// capitalized or upper case, through ReplaceSubstring) is wrapped in "[ " and " ]" in the
        /// plain text. Setting Text rebuilds the RTF and drops earlier formatting. The colour table
        /// is then replaced or inserted so that entries 1 to 4 are red, green, blue and black.
        /// Every '[' gets col in front of it and every ']' switches back to entry 4. Other square
        /// brackets already in the text are treated the same way.
        /// </summary>
        public static void SetRtfStringColor(RichTextBox rtf, string str, string col)
        {
            bool first = true;
            if (str != null)
            {
                string newStr = "[ " + str + " ]";

                string orgStr = rtf.Text;
                orgStr = Utilities.ReplaceSubstring(orgStr, str, newStr);
                rtf.Text = orgStr;
                first = false;
            }

            string rt = rtf.Rtf;
            // An existing table is overwritten from "colortbl;" onward, so the entry numbers used
            // below refer to the same colours whatever the box held before.
            int colorPosition = rt.IndexOf("colortbl;");
            if (colorPosition != -1)
            {
                int colorEndPosition = rt.IndexOf('}', colorPosition);
                rt = rt.Remove(colorPosition, colorEndPosition - colorPosition);
                rt = rt.Insert(colorPosition, "colortbl;\\red255\\green0\\blue0;\\red0\\green128\\blue0;\\red0\\green0\\blue255;\\red0\\green0\\blue0;}");
            }
            else
            {
                // With no table present, one is inserted before the first group that follows the
                // \rtf header, or one character before the first closing brace if no such group
                // exists.
                int headEndPosition = rt.IndexOf("\\rtf");
                int headBeginPosition = rt.IndexOf('{', headEndPosition);
                if (headBeginPosition == -1)
                    headBeginPosition = rt.IndexOf('}', headEndPosition) - 1;
                rt = rt.Insert(headBeginPosition, "{\\colortbl ;\\red255\\green0\\blue0;\\red0\\green128\\blue0;\\red0\\green0\\blue255;\\red0\\green0\\blue0;}");
            }

            for (int i = 0; i < rt.Length; i++)
            {
                if (rt[i] == '[')
                {
                    // col is inserted verbatim into the RTF, so it must be valid RTF text. When
                    // brackets were added here, the two characters "[ " are first removed; when
                    // str was null, the existing bracket stays visible. The index then moves six
                    // places past the insertion point.
                    if (!first)
                    {
                        rt = RemoveString(rt, i, 2);
                        rt = rt.Insert(i, col);
                    }
                    else
                    {
                        rt = rt.Insert(i, col);
                    }
                    i += 6;
                }
                else if (rt[i] == ']')
                {
                    // For added brackets, the space and the bracket are removed; otherwise the
                    // bracket stays. In both cases \cf4 is inserted to return to the fourth table
                    // entry.
                    if (!first)
                    {
                        rt = RemoveString(rt, i - 1, 2);
                        rt = rt.Insert(i, "\\cf4 ");
                    }
                    else
                    {
                        rt = rt.Insert(i + 1, "\\cf4 ");
                    }
                    i += 1;
                }
            }
            rtf.Rtf = rt;
        }

        /// <summary>
        /// Replaces only the first occurrence. It tries the exact text, then the text with its
        /// first letter upper-cased, then all upper case, and stops at the first form found; for
        /// "apple" in "Apple pie" the second form matches. oldStr must have at least one character
        /// because Substring(0, 1) is taken up front, and no match returns origin unchanged.
        /// </summary>
        public static string ReplaceSubstring(string origin, string oldStr, string newStr)
        {
            string str2 = oldStr.Substring(0, 1).ToUpper() + oldStr.Substring(1);
            string str3 = oldStr.ToUpper();
            int oldPosition;
            oldPosition = origin.IndexOf(oldStr);
            if (oldPosition > -1)
            {
                return origin.Substring(0, oldPosition) + newStr + origin.Substring(oldPosition + oldStr.Length);
            }
            else
            {
                oldStr = str2;
                oldPosition = origin.IndexOf(oldStr);
                if (oldPosition > -1)
                {
                    return origin.Substring(0, oldPosition) + newStr + origin.Substring(oldPosition + oldStr.Length);
                }
                else
                {
                    oldStr = str3;
                    oldPosition = origin.IndexOf(oldStr);
                    if (oldPosition > -1)
                    {
                        return origin.Substring(0, oldPosition) + newStr + origin.Substring(oldPosition + oldStr.Length);
                    }
                    else
                    {
                        return origin;
                    }
                }
            }
        }

        /// <summary>
        /// Cuts len characters starting at start, clamping instead of throwing. A start beyond the
        /// end returns origin, and a range that runs past the end keeps only the part before start;
        /// for example ("abcdef", 2, 2) gives "abef" and ("abcdef", 4, 5) gives "abcd".
        /// </summary>
        public static string RemoveString(string origin, int start, int len)
        {
            if (origin == null || origin.Length < start)
            {
                return origin;
            }

            string ret = origin.Substring(0, start);
            if (origin.Length < start+len)
            {
                return ret;
            }

            return ret + origin.Substring(start + len);
        }
        #endregion

        /// <summary>
        /// Rewrites the whole dictionary file from the table. Root attributes come from the content
        /// and register globals, and each row becomes an item whose attribute names match what
        /// AddXMLNodeToMainDic reads back. Nothing happens without a table or while inLogin is
        /// false. Every listed column must exist with the cast type and hold no DBNull, since the
        /// direct casts throw otherwise and nothing is written.
        /// </summary>
        public static void SaveDictionaryToFile(DataTable dict)
        {
            if (dict == null || !inLogin) return;

            XmlDocument mainDoc = new XmlDocument();
            mainDoc.LoadXml("<items />");

            mainDoc.DocumentElement.SetAttribute("content_name", contentName);
            mainDoc.DocumentElement.SetAttribute("content_version", contentVersion);
            mainDoc.DocumentElement.SetAttribute("content_author", contentAuthor);
            mainDoc.DocumentElement.SetAttribute("content_levels", registerLevels);
            mainDoc.DocumentElement.SetAttribute("content_code", courseId);
            mainDoc.DocumentElement.SetAttribute("content_date", contentCreateTime);
            mainDoc.DocumentElement.SetAttribute("content_number_per_test", contentNumberPerTest);
            mainDoc.DocumentElement.SetAttribute("content_numbers", contentTotalNumber);

            for (int i = 0; i < dict.Rows.Count; i++)
            {
                XmlElement xe = mainDoc.CreateElement("item");
                xe.SetAttribute("Word", (string)dict.Rows[i]["Word"]);
                xe.SetAttribute("Explanation", (string)dict.Rows[i]["Explanation"]);
                xe.SetAttribute("Example", (string)dict.Rows[i]["Example"]);
                xe.SetAttribute("ComeFrom", (string)dict.Rows[i]["ComeFrom"]);
                // TryTimes must fit in Int16. Dates are written as yyyyMMdd_HHmmss, the
                // 15-character form getSafeDate parses.
                xe.SetAttribute("TryTimes", Convert.ToString(Convert.ToInt16(dict.Rows[i]["TryTimes"])));
                xe.SetAttribute("LastTryDate", ((DateTime)dict.Rows[i]["LastTryDate"]).ToString("yyyyMMdd_HHmmss"));
                xe.SetAttribute("TryMark", Convert.ToString(Convert.ToDouble(dict.Rows[i]["TryMark"])));
                xe.SetAttribute("Synonym", (string)dict.Rows[i]["Synonym"]);
                xe.SetAttribute("Antonym", (string)dict.Rows[i]["Antonym"]);
                xe.SetAttribute("Type", (string)dict.Rows[i]["Type"]);
                xe.SetAttribute("rc", (string)dict.Rows[i]["rc"]);
                xe.SetAttribute("sc", (string)dict.Rows[i]["sc"]);
                xe.SetAttribute("SkipDay", ((DateTime)dict.Rows[i]["SkipDay"]).ToString("yyyyMMdd_HHmmss"));
                xe.SetAttribute("FailDay", ((DateTime)dict.Rows[i]["FailDay"]).ToString("yyyyMMdd_HHmmss"));
                xe.SetAttribute("explanation2", (string)dict.Rows[i]["explanation2"]);
                xe.SetAttribute("sound1", (string)dict.Rows[i]["sound1"]);
                xe.SetAttribute("sound2", (string)dict.Rows[i]["sound2"]);
                xe.SetAttribute("sound", (string)dict.Rows[i]["sound"]);

                xe.SetAttribute("guid", (string)dict.Rows[i]["guid"]);
                xe.SetAttribute("note", (string)dict.Rows[i]["note"]);

                mainDoc.DocumentElement.AppendChild(xe);
            }

            SaveXML(mainDoc, "dictionary");
        }

        #region Count Report
        /// <summary>
        /// Returns the fraction of recorded results equal to "1" across the R, W, M and L
        /// attributes of the node's children. An attribute counts only when non-empty, and any
        /// value other than "1" counts as wrong. For one child with R="1" and W="0" plus another
        /// with M="1", three results are counted and two are right, giving about 0.667. No
        /// children, or no recorded results, give 0; every child must be an element because of the
        /// cast.
        /// </summary>
        public static double GetReportMark(XmlNode node)
        {
            XmlNodeList sub = node.ChildNodes;
            int totalCount = 0;
            int correctCount = 0;
            if (sub.Count == 0) return 0.0d;

            string v;
            foreach(XmlNode xe in sub)
            {
                v = Utilities.GetElementAttribute((XmlElement)xe, "R", "");
                if (v.Length > 0)
                {
                    totalCount++;
                    if (v.Equals("1"))
                    {
                        correctCount++;
                    }
                }

                v = Utilities.GetElementAttribute((XmlElement)xe, "W", "");
                if (v.Length > 0)
                {
                    totalCount++;
                    if (v.Equals("1"))
                    {
                        correctCount++;
                    }
                }

                v = Utilities.GetElementAttribute((XmlElement)xe, "M", "");
                if (v.Length > 0)
                {
                    totalCount++;
                    if (v.Equals("1"))
                    {
                        correctCount++;
                    }
                }

                v = Utilities.GetElementAttribute((XmlElement)xe, "L", "");
                if (v.Length > 0)
                {
                    totalCount++;
                    if (v.Equals("1"))
                    {
                        correctCount++;
                    }
                }
            }

            if(totalCount!=0)
            {
                return 1.0d * correctCount / totalCount;
            }
            else
            {
                return 0.0d;
            }
        }
        #endregion

        /// <summary>
        /// Speaks one field chosen by index: 1 the word, 2 the explanation, 3 the example. An empty
        /// field is filled from the first grid row whose other known field matches exactly: the
        /// explanation finds the word, and the word finds the explanation. For the example, the
        /// word is used when present, otherwise the explanation. Any other index speaks an empty
        /// string, and the asynchronous flag lets the call return without waiting for speech.
        /// </summary>
        public static void ReadingSomething(SpeechLib.SpVoice vox, string word, string explanation, string example, int index, DataGridView view)
        {
            string preReading = "";
            if (index == 1)
            {
                if (word.Length == 0 && view != null)
                {
                    for (int i = 0; i < view.Rows.Count; i++)
                    {
                        string curExplain = view.Rows[i].Cells["Explanation"].Value.ToString();
                        if (explanation.Equals(curExplain))
                        {
                            word = view.Rows[i].Cells["Word"].Value.ToString();
                            break;
                        }
                    }
                }
                preReading = word;
            }

            if (index == 2)
            {
                if (explanation.Length == 0 && view != null)
                {
                    for (int i = 0; i < view.Rows.Count; i++)
                    {
                        string curWord = view.Rows[i].Cells["Word"].Value.ToString();
                        if (word.Equals(curWord))
                        {
                            explanation = view.Rows[i].Cells["Explanation"].Value.ToString();
                            break;
                        }
                    }
                }
                preReading = explanation;
            }

            if (index == 3)
            {
                if (example.Length == 0 && view != null)
                {
                    if (word.Length > 0)
                    {
                        for (int i = 0; i < view.Rows.Count; i++)
                        {
                            string curWord = view.Rows[i].Cells["word"].Value.ToString();
                            if (word.Equals(curWord))
                            {
                                example = view.Rows[i].Cells["Example"].Value.ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < view.Rows.Count; i++)
                        {
                            string curExplain = view.Rows[i].Cells["Explanation"].Value.ToString();
                            if (explanation.Equals(curExplain))
                            {
                                example = view.Rows[i].Cells["Example"].Value.ToString();
                                break;
                            }
                        }
                    }
                }
                preReading = example;
            }
            vox.Speak(preReading, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
        }

        /// <summary>
        /// Speaks each ticked field of the row in the order word, explanation, example; each Speak
        /// call is asynchronous, so the method returns at once.
        /// </summary>
        public static void ReadingRow(SpeechLib.SpVoice vox, DataGridViewRow row, CheckBox word, CheckBox explanation, CheckBox example)
        {
            if (word.Checked)
            {
                vox.Speak(row.Cells["Word"].Value.ToString(), SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
            }
            if (explanation.Checked)
            {
                vox.Speak(row.Cells["Explanation"].Value.ToString(), SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
            }
            if (example.Checked)
            {
                vox.Speak(row.Cells["Example"].Value.ToString(), SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
            }
        }

        /// <summary>
        /// Selects and scrolls to the first case-sensitive occurrence of str; if it is absent, the
        /// selection and scroll position are left alone.
        /// </summary>
        public static void MoveScrollOfRichBox(RichTextBox box, string str)
        {
            string curDisplayText = box.Text;
            int curIndex = curDisplayText.IndexOf(str);
            if (curIndex < 0)
            {
                return;
            }
            box.Select(curIndex, str.Length);
            box.ScrollToCaret();
        }

        #region DecodeStreamTo, EncodeStreamTo
        /// <summary>
        /// Returns the UTF-8 text held gzip-compressed in file. Files written by EncodeAnn start
        /// with a fixed seven-byte header; when the first six bytes match it, reading continues
        /// after all seven. Otherwise the stream is rewound, so a bare gzip file is also accepted.
        /// Errors propagate to ReadFromXML, which catches them.
        /// </summary>
        private static string DecodeAnn(string file)
        {
            string content = "";

            using (Stream fin = File.OpenRead(file))
            {
                byte[] input = new byte[7];
                fin.Read(input, 0, 7);
                if (input[0] != 10u || input[1] != 11u || input[2] != 12u || input[3] != 13u || input[4] != 14u || input[5] != 15u)
                {
                    fin.Seek(0, SeekOrigin.Begin);
                }

                // GetStringFromStream reads the decompressed bytes as UTF-8 in pieces until the
                // gzip stream ends.
                using (GZipStream gzip = new GZipStream(fin, CompressionMode.Decompress))
                {
                    content = GetStringFromStream(gzip);
                }
                fin.Close();
            }

            return content;
        }

        /// <summary>
        /// Replaces file with the fixed seven-byte header followed by the gzip-compressed UTF-8
        /// bytes of xml, the layout DecodeAnn expects. Up to five attempts are made to delete an
        /// existing file, pausing one second after each failure so a file briefly held open
        /// elsewhere can be released. If the file is still there afterwards, File.Create truncates
        /// and overwrites it.
        /// </summary>
        private static void EncodeAnn(string xml, string file)
        {
            for (int i = 0; i < 5; i++)
            {
                if(File.Exists(file))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                }
                break;
            }

            try
            {
                // WriteThrough with a 512 KB buffer asks the system to pass writes through to disk
                // rather than hold them in its cache.
                using (Stream fout = File.Create(file, 524288, FileOptions.WriteThrough))
                {
                    // prepare
                    byte[] header = new byte[7];
                    header[0] = 10;
                    header[1] = 11;
                    header[2] = 12;
                    header[3] = 13;
                    header[4] = 14;
                    header[5] = 15;
                    header[6] = 16;
                    fout.Write(header, 0, 7);

                    byte[] data = Encoding.UTF8.GetBytes(xml);
                    // Disposing the gzip stream writes its final compressed block, so all
                    // compressed data is written before the file is closed.
                    using (GZipStream gzip = new GZipStream(fout, CompressionMode.Compress))
                    {
                        gzip.Write(data, 0, data.Length);
                    }

                    fout.Close();
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Only access-denied errors are reported, through g_AnneMessageBox with the data
                // folder path; the data is then not saved.
                g_AnneMessageBox.ShowMsg(productName, "Save Data", "Your data haven't been saved for File Access Error. " +
                    "\r\nPlease ensure files in " + DefaultPath + " are able to write.", "warning");
            }
        }
        #endregion

        #region Decompress, Compress
        /// <summary>
        /// Stream counterpart of DecodeAnn for the T route. It skips the seven-byte header when the
        /// first six bytes match, otherwise rewinds, so source must be seekable; then it pumps the
        /// decompressed bytes to destination.
        /// </summary>
        static void Decompress(Stream source, Stream destination)
        {
            // header
            byte[] header = new byte[7];
            source.Read(header, 0, 7);
            if (header[0] != 10u || header[1] != 11u || header[2] != 12u || header[3] != 13u || header[4] != 14u || header[5] != 15u)
            {
                source.Seek(0, SeekOrigin.Begin);
            }

            // source is compressed file
            using(GZipStream gzip = new GZipStream(source, CompressionMode.Decompress))
            {
                Pump(gzip, destination);
            }
        }
        /// <summary>
        /// Writes the same header as EncodeAnn to destination, followed by the gzip of source;
        /// disposing the gzip stream at the end flushes it and, by default, also closes
        /// destination.
        /// </summary>
        static void Compress(Stream source, Stream destination)
        {
            byte[] header = new byte[7];
            header[0] = 10;
            header[1] = 11;
            header[2] = 12;
            header[3] = 13;
            header[4] = 14;
            header[5] = 15;
            header[6] = 16;
            destination.Write(header, 0, 7);

            using (GZipStream gzip = new GZipStream(destination, CompressionMode.Compress))
            {
                Pump(source, gzip);
            }
        }
        /// <summary>
        /// Copies in 4096-byte blocks until Read returns 0; neither stream is closed or rewound.
        /// </summary>
        static void Pump(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            int readBytes;
            while ((readBytes = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, readBytes);
            }
        }
        #endregion

        #region GetStringFromStream, PutStringToStream, BackupFolderToFile, RestoreFileToFolders
        /// <summary>
        /// Decodes UTF-8 from input in 4096-byte pieces. When a full piece ends on a non-ASCII
        /// byte, it looks back over the last five bytes for the lead byte of the final character.
        /// It then reads the missing continuation bytes into the 32 spare bytes at the end of the
        /// buffer, so each piece passed to the decoder ends on a whole character where possible.
        /// </summary>
        public static string GetStringFromStream(Stream input)
        {
            StringBuilder sb = new StringBuilder("");
            int pieceBytes = 4096;

            byte[] buffer = new byte[pieceBytes+32];
            Decoder decoder = Encoding.UTF8.GetDecoder();
            int readBytes;
            while ((readBytes = input.Read(buffer, 0, pieceBytes)) != 0)
            {
                int appendBytes = 0;
                int lead;
                // If the piece ends with a three-byte lead (224 to 239) in the last position, i is
                // 0 and lead is 2, so two more bytes are read; if that lead sits one byte earlier,
                // i is 1 and lead is 1. A lead whose character is already complete gives zero or
                // less, and nothing extra is read.
                if (readBytes == pieceBytes && buffer[readBytes - 1] >= 128)
                {
                    lead = 0;
                    for (int i = 0; i < 5; i++)
                    {
                        if (buffer[readBytes - 1 - i] >= 192)
                        {
                            if (buffer[readBytes - 1 - i] < 224)
                            {
                                lead = 1 - i;
                                break;
                            }
                            else if (buffer[readBytes - 1 - i] < 240)
                            {
                                lead = 2 - i;
                                break;
                            }
                            else if (buffer[readBytes - 1 - i] < 248)
                            {
                                lead = 3 - i;
                                break;
                            }
                            else if (buffer[readBytes - 1 - i] < 252)
                            {
                                lead = 4 - i;
                                break;
                            }
                            else if (buffer[readBytes - 1 - i] < 254)
                            {
                                lead = 5 - i;
                                break;
                            }
                        }
                    }

                    // Read may return fewer than lead bytes; the decoder is reused across pieces
                    // and keeps state, so any partial character it receives is completed on the
                    // next call.
                    if (lead > 0)
                    {
                        appendBytes = input.Read(buffer, pieceBytes, lead);
                    }
                }

                char[] str = new char[decoder.GetCharCount(buffer, 0, readBytes + appendBytes)];
                decoder.GetChars(buffer, 0, readBytes + appendBytes, str, 0);
                sb.Append(str);
            }

            return sb.ToString();
        }
        /// <summary>
        /// Writes the UTF-8 bytes of str with no byte-order mark and no length prefix, so a reader
        /// must find the end itself, as GetStringFromStream does by reading to the end.
        /// </summary>
        public static void PutStringToStream(string str, Stream output)
        {
            StringBuilder sb = new StringBuilder("");
            byte[] buffer = Encoding.UTF8.GetBytes(str);
            output.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Copies a tree breadth-first. Starting from diSource, the directory list grows as
        /// subfolders matching DirectoryFilter are found, and FolderLimit caps how many are
        /// scanned. With limit 1, only top-level files are copied, but first-level subfolders are
        /// still created. Null or empty filters become "*", destination paths keep each item's path
        /// relative to diSource, and with Overwrite false existing files are kept. Any exception
        /// silently ends the copy, leaving whatever was already copied.
        /// </summary>
        public static void FolderCopy(DirectoryInfo diSource, DirectoryInfo diDestination, string FileFilter, string DirectoryFilter, bool Overwrite, int FolderLimit)
        {
            int CurrentIndex = 0;
            List<DirectoryInfo> directory = new List<DirectoryInfo>();
            List<FileInfo> files = new List<FileInfo>();

            try
            {
                if (DirectoryFilter == null || DirectoryFilter == "") { DirectoryFilter = "*"; }
                if (FileFilter == null || FileFilter == "") { FileFilter = "*"; }

                directory.Add(diSource);
                while (CurrentIndex < directory.Count & CurrentIndex < FolderLimit)
                {
                    foreach(DirectoryInfo dir in directory[CurrentIndex].GetDirectories(DirectoryFilter))
                    {
                        directory.Add(dir);
                    }
                    foreach(FileInfo file in directory[CurrentIndex].GetFiles(FileFilter))
                    {
                        files.Add(file);
                    }
                    CurrentIndex += 1;
                }
                
                foreach (DirectoryInfo sourceDir in directory)
                {
                    if (sourceDir.Exists)
                    {
                        string destDir = diDestination.FullName + "\\" + sourceDir.FullName.Remove(0, diSource.FullName.Length);
                        if (!Directory.Exists(destDir))
                        {
                            Directory.CreateDirectory(destDir);
                        }
                    }
                }

                foreach (FileInfo sourceFile in files)
                {
                    if (sourceFile.Exists)
                    {
                        string destFile = diDestination.FullName + "\\" + sourceFile.FullName.Remove(0, diSource.FullName.Length);
                        if (Overwrite)
                        {
                            sourceFile.CopyTo(destFile, true);
                        }
                        else
                        {
                            if (!File.Exists(destFile))
                            {
                                sourceFile.CopyTo(destFile, true);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Packs every file under diSource except *_bak.ann into one archive. The raw contents are
        /// written back to back, then a UTF-8 &lt;files&gt; index giving each file's path relative
        /// to diSource and its length, then a trailer from CommonTools.GetHeaderLengthInt32 holding
        /// the index's byte length. FolderLimit caps the scanned directories as in FolderCopy.
        /// Errors are rethrown to the caller, and a partly written archive may remain at destFile.
        /// </summary>
        public static void BackupFolderToFile(DirectoryInfo diSource, string destFile, int FolderLimit)
        {
            int CurrentIndex = 0;
            List<DirectoryInfo> directory = new List<DirectoryInfo>();
            List<FileInfo> files = new List<FileInfo>();

            try
            {
                directory.Add(diSource);
                while (CurrentIndex < directory.Count & CurrentIndex < FolderLimit)
                {
                    foreach (DirectoryInfo dir in directory[CurrentIndex].GetDirectories("*"))
                    {
                        directory.Add(dir);
                    }
                    foreach (FileInfo file in directory[CurrentIndex].GetFiles("*"))
                    {
                        // Skip the backup files
                        if(!file.FullName.EndsWith("_bak.ann"))
                        {
                            files.Add(file);
                        }
                    }
                    CurrentIndex += 1;
                }
                
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<files />");

                using (Stream dest = File.Create(destFile))
                {
                    Stream source;

                    foreach (FileInfo sourceFile in files)
                    {
                        if (sourceFile.Exists)
                        {
                            source = File.OpenRead(sourceFile.FullName);
                            using (source)
                            {
                                // copy file content to destination file
                                // set information to xml
                                XmlElement ele = doc.CreateElement("file");
                                // Index entries are added in the same order their bytes are
                                // written, and restoring depends on that order to find each file's
                                // data.
                                ele.SetAttribute("file", sourceFile.FullName.Remove(0, diSource.FullName.Length));
                                ele.SetAttribute("length", Convert.ToString(source.Length));
                                doc.DocumentElement.AppendChild(ele);

                                Pump(source, dest);
                            }
                        }
                    }

                    // Writing the index after all file data, followed by its length, lets the
                    // reader locate it from the end without knowing how many files come before it.
                    byte[] data = Encoding.UTF8.GetBytes(doc.OuterXml);
                    dest.Write(data, 0, data.Length);

                    // Header length
                    byte[] veryTail = CommonTools.GetHeaderLengthInt32(data.Length);
                    dest.Write(veryTail, 0, veryTail.Length);
                    
                    dest.Close();
                }
            }
            catch
            {
                // The caller warns that the backup has not been completed.
                throw;
            }
        }

        /// <summary>
        /// Unpacks an archive made by BackupFolderToFile into destFolder. It reads the index length
        /// from the trailer and the index just before it, then walks the entries from the start of
        /// the file, reading each file's length bytes in turn. Returns true when every entry was
        /// handled. On any error it returns false, and files already restored stay in place.
        /// </summary>
        public static bool RestoreFileToFolders(string file, string destFolder)
        {
            Stream source = null;
            try
            {
                source = File.OpenRead(file);

                // Read very tail data
                source.Seek(-4, SeekOrigin.End);
                byte[] veryTailBuffer = new byte[4];
                source.Read(veryTailBuffer, 0, 4);
                int veryTailLength = CommonTools.GetHeaderLengthInt32(veryTailBuffer);

                // Read xml data
                source.Seek(-4-veryTailLength, SeekOrigin.End);
                byte[] xmlBuffer = new byte[veryTailLength];
                source.Read(xmlBuffer, 0, veryTailLength);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Encoding.UTF8.GetString(xmlBuffer));
                XmlNodeList nodes = doc.DocumentElement.ChildNodes;

                // File data starts at offset 0, so entries are consumed in index order from there.
                source.Seek(0, SeekOrigin.Begin);
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlElement node = (XmlElement)nodes[i];
                    int dataSize = Convert.ToInt32(node.GetAttribute("length"));
                    string destFile = destFolder +"\\"+ node.GetAttribute("file");

                    // An entry whose path resolves outside destFolder, for instance one naming
                    // ..\other.txt, is not written; its bytes are skipped so the following entries
                    // still line up.
                    if (!IsPathInsideFolder(destFolder, destFile))
                    {
                        source.Seek(dataSize, SeekOrigin.Current);
                        continue;
                    }

                    // Missing parent folders are created, and any existing file is removed before
                    // the stored bytes are written.
                    CheckFoldersExisting(destFile, true);
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                    byte[] buffer = new byte[dataSize];
                    source.Read(buffer, 0, dataSize);

                    using (Stream dest = File.Create(destFile))
                    {
                        dest.Write(buffer, 0, dataSize);
                    }
                }
            }
            catch
            {
                if (source != null) source.Close();
                return false;
            }
            
            if (source != null) source.Close();
            return true;
        }

        /// <summary>
        /// Compares full paths case-insensitively after appending a separator to the folder. For
        /// folder C:\data, the file C:\data\a.txt passes, while C:\data2\a.txt and C:\data\..\x.txt
        /// do not.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string file)
        {
            string baseFull = Path.GetFullPath(folder + "\\");
            string fileFull = Path.GetFullPath(file);
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Makes sure a folder exists, treating path as a file name when isFileName is true. An
        /// existing file or folder returns true at once; for a file name, the part before the last
        /// backslash is used. The first three segments are joined without being created, and each
        /// deeper one is created in turn: C:\a\b\c\d.txt reduces to C:\a\b\c, which starts as
        /// C:\a\b before C:\a\b\c is created. Fewer than three segments, or a failed creation,
        /// returns false.
        /// </summary>
        public static bool CheckFoldersExisting(string path, bool isFileName)
        {
            if (isFileName)
            {
                if (File.Exists(path))
                    return true;
                path = path.Substring(0, path.LastIndexOf("\\"));
            }
            else
            {
                if (Directory.Exists(path))
                    return true;
            }

            try
            {
                string[] part = path.Split('\\');
                path = part[0] + "\\" + part[1] + "\\" + part[2];
                for (int i = 3; i < part.Length; i++)
                {
                    path += "\\" + part[i];
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Sends one field update for the user to the course service as a GET request and returns
        /// the raw response text, which callers load as XML. It returns an error &lt;Result&gt;
        /// element instead when the email is under 3 characters and the key is also under 5, or
        /// when the request or read fails for any reason.
        /// </summary>
        public static string UpdateUserInfo(String co, String em, String ke, String fi, String va)
        {
            if (em.Length < 3 && ke.Length < 5)
            {
                return "<Result error=\"Parameter failure. \r\nPlease ensure your Email and Key are ready.\" />";
            }

            try
            {
                StringBuilder result = new StringBuilder(524288);
                WebRequest webrequest = WebRequest.Create(defaultUrl +
                    "/service/service_userdataupdate.aspx?coursetype=" + co + "&email="
                    + em + "&key=" + ke + "&field=" + fi + "&value=" + va);
                HttpWebResponse webreponse = (HttpWebResponse)webrequest.GetResponse();
                Stream s = webreponse.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");

                StreamReader reader = new StreamReader(s, encode);

                // The body is read in 1024-character chunks until Read returns 0.
                char[] a = new char[1024];
                int count = reader.Read(a, 0, 1024);
                while (count > 0)
                {
                    String str = new String(a, 0, count);
                    result = result.Append(str);
                    count = reader.Read(a, 0, 1024);
                }
                webreponse.Close();
                s.Close();
                reader.Close();

                return result.ToString();
            }
            catch
            {
                return "<Result error=\"Network failure. \r\nPlease ensure your Internet works and "+defaultUrl+" is accessible.\" />";
            }
        }

        /// <summary>
        /// Checks the registration with the service by writing the machine identifier to the
        /// hide_progress field and inspecting the reply. An error attribute longer than five
        /// characters counts as failure and is shown only when show is true. A status of normal, in
        /// any letter case, maintains a hide_mark list of identifiers joined by ":::" with a
        /// counter last. Other statuses produce a notice only when show is true, and the parsed
        /// reply is returned for callers to inspect.
        /// </summary>
        public static XmlDocument SubscribeVerify(bool show, string email, string courseId, string key)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;

            string path = "hide_progress";
            // The machine name identifies this installation; if it is empty, the creation time of
            // the data folder is used instead.
            string value = System.Environment.MachineName;
            if (value.Length == 0)
            {
                value = System.IO.Directory.GetCreationTime(defaultPath).ToString("yyyyMMddHHmmss");
            }

            string str = Utilities.UpdateUserInfo(courseId, email, key, path, value);
            xdoc.LoadXml(str);

            if (xdoc.DocumentElement.GetAttribute("error").Length > 5)
            {
                if (show)
                {
                    Utilities.g_AnneMessageBox.ShowMsg(productName, "Register Course", xdoc.DocumentElement.GetAttribute("error"), "warning");
                }
            }
            else
            {
                if (xdoc.DocumentElement.GetAttribute("status").Equals("normal", StringComparison.InvariantCultureIgnoreCase))
                {
                    // ok, but there may only one client
                    // for boardcast
                    string mark = xdoc.DocumentElement.GetAttribute("hide_mark");
                    // With identifier PC1, an empty mark becomes "PC1:::0", a mark "PC2:::0"
                    // becomes "PC1:::PC2:::0", and a mark already starting with PC1 is kept as it
                    // is.
                    if (mark.Length == 0)
                    {
                        mark = value + ":::0";
                    }
                    else
                    {
                        if (!mark.StartsWith(value))
                        {
                            mark = value + ":::" + mark;
                        }
                    }

                    // With show, the combined mark is sent back at once. Without it, the counter
                    // after the last ":::" is read, and the mark is extended and sent only when
                    // the learned-word count exceeds that counter plus a twelfth of the total
                    // (3000 by default, giving 250). With counter 0, 251 learned words append
                    // ":::0" and trigger a send.
                    if (show)
                    {
                        Utilities.UpdateUserInfo(courseId, email, key, "hide_mark", mark);
                    }
                    else
                    {
                        int changes = 0;
                        int pos = mark.LastIndexOf(":::");
                        if (pos > -1)
                        {
                            changes = Utilities.getSafeInt(mark.Substring(pos + 3));
                        }
                        if (contentLearnedWord > changes + Utilities.getSafeInt(contentTotalNumber, 3000) / 12)
                        {
                            // renew
                            mark = mark + ":::" + Convert.ToString(changes);
                            Utilities.UpdateUserInfo(courseId, email, key, "hide_mark", mark);
                        }
                    }
                }
                else
                {
                    // forbidden
                    if (show)
                    {
                        Utilities.g_AnneMessageBox.ShowMsg(productName, "Register Course", "Your course status is not \"Normal\". \r\n[For example, you already canceled it.]", "info");
                    }
                }
            }

            return xdoc;
        }
        
        // for guard
        public static XmlDocument ConfirmPrimaryKeyOnline(string email, string courseId, string timeStamp)
        {
            StringBuilder result = new StringBuilder(524288);
            try
            {
                string index = email.Substring(0, 2).ToLower();
                if (index[0] < 'a' || index[0] > 'z' || index[1] < 'a' || index[1] > 'z')
                    index = "other";

                WebRequest webrequest = WebRequest.Create(defaultUrl +
                    "/service/service_userdataupdate10.aspx?coursetype=" + courseId + "&email="
                    + email + "&field=" + index + "&value=" + timeStamp);
                HttpWebResponse webreponse = (HttpWebResponse)webrequest.GetResponse();
                Stream s = webreponse.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("utf-8");

                StreamReader reader = new StreamReader(s, encode);

                char[] a = new char[1024];
                int count = reader.Read(a, 0, 1024);
                while (count > 0)
                {
                    String str = new String(a, 0, count);
                    result = result.Append(str);
                    count = reader.Read(a, 0, 1024);
                }
                webreponse.Close();
                s.Close();
                reader.Close();
            }
            catch
            {
                result.Append("<Result error=\"Network failure. \r\nPlease ensure your Internet works and " + defaultUrl + " is accessible.\" />");
            }

            XmlDocument phaseNetDoc = new XmlDocument();
            phaseNetDoc.XmlResolver = null;
            phaseNetDoc.LoadXml(result.ToString());
            return phaseNetDoc;
        }

        /// <summary>
        /// Tells whether the term w occurs in the example sentence e as whole tokens, ignoring
        /// case. e is split on spaces and punctuation. A single-word term must equal one token, and
        /// a phrase of up to six words must equal consecutive tokens beginning where its first word
        /// matches. For w "look up" and e "Please look up the word.", "look" and "up" are adjacent
        /// tokens, so the result is true, whereas "looking" never matches "look".
        /// </summary>
        public static bool WordsInExample(string w, string e)
        {
            char[] delim = { ' ', ',', '.', ';', '\'', '"', '\r', '\n', '/', '\\', '(', ')', ':', '&' };
            string[] werds = e.Split(delim);

            int i = 0;
            string tryWord = "";
            for (; i < werds.Length; i++)
            {
                if (w.ToLower().Equals(werds[i].ToLower()))
                {
                    tryWord = w;
                    break;
                }

                // The phrase check runs only if w as a whole also appears somewhere in e, ignoring
                // case. Runs of delimiters produce empty tokens between words, which break a
                // phrase match, and reading past the last token throws and is caught, leaving that
                // starting position unmatched.
                if (werds[i].Length > 0 && w.ToLower().StartsWith(werds[i].ToLower()+" "))
                {
                    int pos = e.ToLower().IndexOf(w.ToLower());
                    if (pos >= 0)
                    {
                        bool lower = false;
                        try
                        {
                            if (w.ToLower().Equals(werds[i].ToLower() + " " + werds[i + 1].ToLower()))
                            {
                                i++;
                            }
                            else if (w.ToLower().Equals(werds[i].ToLower() + " " + werds[i + 1].ToLower() + " " + werds[i + 2].ToLower()))
                            {
                                i++; i++;
                            }
                            else if (w.ToLower().Equals(werds[i].ToLower() + " " + werds[i + 1].ToLower() + " " + werds[i + 2].ToLower() + " " + werds[i + 3].ToLower()))
                            {
                                i++; i++; i++;
                            }
                            else if (w.ToLower().Equals(werds[i].ToLower() + " " + werds[i + 1].ToLower() + " " + werds[i + 2].ToLower() + " " + werds[i + 3].ToLower() + " " + werds[i + 4].ToLower()))
                            {
                                i++; i++; i++; i++;
                            }
                            else if (w.ToLower().Equals(werds[i].ToLower() + " " + werds[i + 1].ToLower() + " " + werds[i + 2].ToLower() + " " + werds[i + 3].ToLower() + " " + werds[i + 4].ToLower() + " " + werds[i + 5].ToLower()))
                            {
                                i++; i++; i++; i++; i++;
                            }
                            else
                            {
                                lower = true;
                            }

                            if (!lower)
                            {
                                tryWord = w;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            if (tryWord.Length > 0)
            {
                return true;
            }
            return false;
        }

        // Only once, set for avoiding repeat!
        public static bool WordsInExampleOnce(string w, string e)
        {
            bool first = WordsInExample(w, e);
            if (first)
            {
                int pos = e.ToLower().IndexOf(w.ToLower());
                if (pos > -1)
                {
                    first = !WordsInExample(w, e.Substring(pos + w.Length));
                }
                else
                {
                    first = false;
                }
            }
            return first;
        }

        /// <summary>
        /// Appends one row to mainDic built from an item element, the inverse of
        /// SaveDictionaryToFile; the table must have every column named here. Missing text
        /// attributes become empty strings, numbers go through getSafeInt and getSafeDouble so bad
        /// text becomes 0, and dates go through getSafeDate. select starts false and visible true.
        /// An item without a guid gets a new one in braced form, which is not written back to the
        /// element.
        /// </summary>
        public static void AddXMLNodeToMainDic(DataTable mainDic, XmlElement listingNode)
        {
            DataRow dr = mainDic.NewRow();
            string backup = Utilities.GetElementAttribute(listingNode, "Word", "");
            dr["Word"] = backup;

            backup = Utilities.GetElementAttribute(listingNode, "Explanation", "");
            dr["Explanation"] = backup;

            backup = Utilities.GetElementAttribute(listingNode, "LastTryDate", "");
            DateTime dt = Utilities.getSafeDate(backup);
            // LastTryDate is set only when the parsed date differs from DateTime.MinValue;
            // otherwise the column keeps whatever the table gives a new row.
            if (!dt.Equals(DateTime.MinValue))
            {
                dr["LastTryDate"] = dt;
            }

            backup = Utilities.GetElementAttribute(listingNode, "TryTimes", "");
            dr["TryTimes"] = Utilities.getSafeInt(backup);
            backup = Utilities.GetElementAttribute(listingNode, "TryMark", "");
            dr["TryMark"] = Utilities.getSafeDouble(backup);
            backup = Utilities.GetElementAttribute(listingNode, "Example", "");
            dr["Example"] = backup;

            backup = Utilities.GetElementAttribute(listingNode, "ComeFrom", "");
            dr["ComeFrom"] = backup;
            backup = Utilities.GetElementAttribute(listingNode, "Synonym", "");
            dr["Synonym"] = backup;
            backup = Utilities.GetElementAttribute(listingNode, "Antonym", "");
            dr["Antonym"] = backup;

            dr["select"] = false;
            dr["visible"] = true;

            backup = Utilities.GetElementAttribute(listingNode, "guid", Guid.NewGuid().ToString("b"));
            dr["guid"] = backup;

            backup = Utilities.GetElementAttribute(listingNode, "Type", "");
            dr["Type"] = backup;
            backup = Utilities.GetElementAttribute(listingNode, "note", "");
            dr["note"] = backup;

            backup = Utilities.GetElementAttribute(listingNode, "rc", "");
            dr["rc"] = backup;
            backup = Utilities.GetElementAttribute(listingNode, "sc", "");
            dr["sc"] = backup;

            backup = Utilities.GetElementAttribute(listingNode, "SkipDay", "");
            dt = Utilities.getSafeDate(backup);
            dr["SkipDay"] = dt;

            backup = Utilities.GetElementAttribute(listingNode, "FailDay", "");
            dt = Utilities.getSafeDate(backup);
            dr["FailDay"] = dt;

            backup = Utilities.GetElementAttribute(listingNode, "explanation2", "");
            dr["explanation2"] = backup;

            backup = Utilities.GetElementAttribute(listingNode, "sound1", "");
            dr["sound1"] = backup;
            backup = Utilities.GetElementAttribute(listingNode, "sound2", "");
            dr["sound2"] = backup;
            backup = Utilities.GetElementAttribute(listingNode, "sound", "");
            dr["sound"] = backup;

            mainDic.Rows.Add(dr);
        }

        /// <summary>
        /// Downloads url to localFile after deleting any existing copy. It returns an empty string
        /// on success and the exception message on any failure, so callers test for an empty
        /// result.
        /// </summary>
        public static string DownloadByURL(string localFile, string url)
        {
            WebClient client = new WebClient();

            try
            {
                if (File.Exists(localFile))
                {
                    File.Delete(localFile);
                }
                client.DownloadFile(url, localFile);

                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Chooses the display name. Without registerName, every type returns userName. With it,
        /// type 0 gives registerName followed by userName in parentheses, type 1 gives registerName
        /// alone, and any other type gives the first piece before a space or comma, so "First Last"
        /// becomes "First" and a leading space gives an empty string.
        /// </summary>
        public static string GetUserNameForShow(int type)
        {
            string ret = "";
            if(type == 0)
            {
                if (string.IsNullOrEmpty(Utilities.registerName))
                {
                    ret = Utilities.userName;
                }
                else
                {
                    ret = Utilities.registerName + "(" + Utilities.userName + ")";
                }
            }
            else if (type == 1)
            {
                if (string.IsNullOrEmpty(Utilities.registerName))
                {
                    ret = Utilities.userName;
                }
                else
                {
                    ret = Utilities.registerName;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Utilities.registerName))
                {
                    ret = Utilities.userName;
                }
                else
                {
                    string[] ary = Utilities.registerName.Split(new char[] { ' ', ',' });
                    ret = ary[0].Trim();
                }
            }
            return ret;
        }

        /// <summary>
        /// Rewrites the row's rc column through CombineReminderCount; a null row is ignored.
        /// </summary>
        public static void AdjustReminderCount(DataRow row, int rcFlag)
        {
            if (row == null)
            {
                return;
            }
            string org = row["rc"].ToString();
            row["rc"] = CombineReminderCount(org, rcFlag);
        }

        /// <summary>
        /// rc holds "flag:count". rcFlag 1 sets the flag and adds one to the count only when the
        /// flag was not already 1, so "0:3" becomes "1:4" and "1:4" stays "1:4". Any other rcFlag
        /// clears the flag and keeps the count, so "1:4" becomes "0:4". Null, empty or values
        /// shorter than three characters start from "0:0", and a count that will not parse is taken
        /// as 0.
        /// </summary>
        public static string CombineReminderCount(string original, int rcFlag)
        {
            if (string.IsNullOrEmpty(original) || original.Length < 3)
            {
                original = "0:0";
            }

            string str;
            if (rcFlag == 1)
            {
                int rest = Utilities.getSafeInt(original.Substring(2), 0) + (original.StartsWith("1") ? 0 : 1);
                str = "1:" + Convert.ToString(rest);
            }
            else
            {
                int rest = Utilities.getSafeInt(original.Substring(2), 0);
                str = "0:" + Convert.ToString(rest);
            }

            return str;
        }
    }
}
