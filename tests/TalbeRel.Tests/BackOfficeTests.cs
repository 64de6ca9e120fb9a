/*
 * Runs the back-office forms end to end on a logged-in MainForm whose MGN, DAT and WEB folders
 * point at copies under the test data path. The dictionary test edits and saves a word, rebuilds
 * the course and a language file, and reads both back through Published. It then checks an edit
 * under sorting, text import and the translator's Resume. The website test rebuilds pages, uploads
 * through the ftp program of stubs/ftp placed first on PATH, and fills the pad files.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using Xunit;

namespace TalbeRel.Tests
{
    /// <summary>
    /// The back-office windows over copies of the shipped back-end folders (run with MONO_IOMAP=all:
    /// the forms join folder and file names with backslashes).
    /// </summary>
    public class BackOfficeTests
    {
        /// <summary>
        /// Sets the three back-end folders before copying into them, so the forms and the copies
        /// agree; the older WEB folder setting is left as it was.
        /// </summary>
        private static MainForm BackOffice()
        {
            MainForm form = TestEnv.LoggedInMainForm();
            string root = Utilities.defaultPath + "/backend";
            Utilities.defaultBackEndMGN = root + "/mgn";
            Utilities.defaultBackEndDAT = root + "/dat";
            Utilities.defaultBackEndWEB = root + "/web";
            CommonTools.DirectoryCopy(Ui.RepoPath("backoffice/mgn"), Utilities.defaultBackEndMGN, true);
            CommonTools.DirectoryCopy(Ui.RepoPath("backoffice/dat"), Utilities.defaultBackEndDAT, true);
            CommonTools.DirectoryCopy(Ui.RepoPath("stubs/webserver/www"), Utilities.defaultBackEndWEB, true);
            return form;
        }

        /// <summary>
        /// The XML inside a published bizdata file, read the way the client reads it.
        /// </summary>
        private static XmlDocument Published(string file)
        {
            XmlDocument wrapped = new XmlDocument();
            wrapped.Load(file);
            // The root's value attribute holds the payload in Base64; the decoded bytes go to
            // published.ann in the data path, where ReadFromXML loads them by the name published.
            File.WriteAllBytes(Utilities.defaultPath + "/published.ann", Convert.FromBase64String(wrapped.DocumentElement.GetAttribute("value")));
            return Utilities.ReadFromXML(new XmlDocument(), Utilities.defaultPath, "published", "<items />");
        }

        [Fact]
        public void DictionarySupportSavesAnEditedWordAndPublishesTheCourseAndItsLanguageFile()
        {
            MainForm form = BackOffice();
            // A freq that is not a number loads as 0, and the items after it load too.
            XmlDocument gen = new XmlDocument();
            gen.Load(Utilities.defaultBackEndMGN + "/dic/genDic.xml");
            ((XmlElement)gen.DocumentElement.ChildNodes[2]).SetAttribute("freq", "abc");
            gen.Save(Utilities.defaultBackEndMGN + "/dic/genDic.xml");
            FormDictionary dic = new FormDictionary(form);
            dic.Show();
            Assert.Equal(gen.DocumentElement.ChildNodes.Count, Ui.Find<DataGridView>(dic, "dataGridView").Rows.Count);
            Ui.Find<TextBox>(dic, "t_explanation").Text = "become less intense";   // the first word, abate
            // l_save confirms with a MessageBox, answered inside its modal loop.
            Ui.Run<Form>(() => Ui.Call(dic, "l_save_LinkClicked"), f => f.Close());
            Assert.Contains("Explanation=\"become less intense\"", File.ReadAllText(Utilities.defaultBackEndMGN + "/dic/genDic.xml"));

            // Make Dictionary from the shipped master list gives the served course's words, guids, levels and examples again,
            // each example holding its word once.
            Func<XmlDocument, string[]> words = d => d.DocumentElement.ChildNodes.Cast<XmlElement>()
                .Select(w => w.GetAttribute("Word") + " " + w.GetAttribute("guid") + " " + w.GetAttribute("Code") + " " + w.GetAttribute("Example")).ToArray();
            // served is the shipped course file, read before the rebuild and used as the expected
            // result below.
            XmlDocument served = Published(Utilities.defaultBackEndWEB + "/bizdata/exbs64.xml");
            Assert.Empty(served.DocumentElement.ChildNodes.Cast<XmlElement>()
                .Where(w => !Utilities.WordsInExampleOnce(w.GetAttribute("Word"), w.GetAttribute("Example"))).Select(w => w.GetAttribute("Word")));
            // The rebuilt file is read from the same exbs64.xml, so the comparison with served
            // holds only for the course at combo index 1.
            Ui.Find<ComboBox>(dic, "comboBox_course").SelectedIndex = 1;
            Ui.Call(dic, "l_refresh_LinkClicked");
            // This version text must come back as the course's content_version and as parameter15
            // in channels.xml.
            Ui.Find<TextBox>(dic, "textBox_version").Text = "2024.31";
            Ui.Call(dic, "l_makeShortDic_LinkClicked");
            XmlDocument course = Published(Utilities.defaultBackEndWEB + "/bizdata/exbs64.xml");
            Assert.Equal("2024.31", course.DocumentElement.GetAttribute("content_version"));
            // words joins the Word, guid, Code and Example of each item in document order, so the
            // order and all four values must match.
            Assert.Equal(words(served), words(course));
            Assert.Equal(served.DocumentElement.GetAttribute("content_numbers"), course.DocumentElement.GetAttribute("content_numbers"));
            // The explanation saved above for abate reaches the first item of the rebuilt course.
            Assert.Equal("become less intense", ((XmlElement)course.DocumentElement.FirstChild).GetAttribute("Explanation"));
            Assert.Contains("parameter15=\"2024.31\"", File.ReadAllText(Utilities.defaultBackEndWEB + "/puredata/channels.xml"));

            XmlDocument led = new XmlDocument();
            // Of the two translations only one reaches es.xml; its guid is the one the import
            // below gives abate, and it becomes the file's first item.
            led.LoadXml("<words><word guid=\"{30f0d3b1-8a2f-43ce-b869-15db7a03913c}\" Explanation2=\"menguar\" />"
                + "<word guid=\"{93ffa798-cbd4-4ecb-ae55-495ca761a971}\" Explanation2=\"iconoclasta\" /></words>");
            Utilities.SaveXML(led, Utilities.defaultBackEndMGN + "/dic/languages", "led_es");
            Ui.Call(dic, "l_publishLanguageFiles_LinkClicked");
            XmlDocument es = Published(Utilities.defaultBackEndWEB + "/bizdata/exbs/es.xml");
            Assert.Equal(1, es.DocumentElement.ChildNodes.Count);   // only the course's words
            Assert.Equal("menguar", ((XmlElement)es.DocumentElement.FirstChild).GetAttribute("Explanation2"));
            Assert.Equal("Spanish", es.DocumentElement.GetAttribute("local_language"));

            // Sorted by Word: an edit that moves the word in the order, then one of its explanation, land on that word.
            DataGridView grid = Ui.Find<DataGridView>(dic, "dataGridView");
            // candid is found by value after sorting, because its row index depends on the sort;
            // renaming it to zzcandid moves it in the order before the save.
            grid.Sort(grid.Columns["Word"], System.ComponentModel.ListSortDirection.Ascending);
            int candid = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Word"].Value.Equals("candid")).Index;
            Ui.Call(dic, "dataGridView_CellClick", grid, new DataGridViewCellEventArgs(0, candid));
            Ui.Find<TextBox>(dic, "t_word").Text = "zzcandid";
            Ui.Find<TextBox>(dic, "t_explanation").Text = "frank";
            Ui.Run<Form>(() => Ui.Call(dic, "l_save_LinkClicked"), f => f.Close());
            // One attribute run checks that the new word and the new explanation sit on the same
            // element, with Pronounce and Type between them.
            Assert.Contains("Word=\"zzcandid\" Pronounce=\"\" Type=\"adj.\" Explanation=\"frank\"", File.ReadAllText(Utilities.defaultBackEndMGN + "/dic/genDic.xml"));

            // A text block imported with a '|' in its fields keeps each field in its place.
            File.WriteAllText(Utilities.defaultPath + "/import.txt", "GUID:{30f0d3b1-8a2f-43ce-b869-15db7a03913c}\nS1\nabate\nv.\nless | weaker\nIt began to abate | slowly.\nlessen\n");
            Ui.Call(dic, "ImportFromTXT", Utilities.defaultPath + "/import.txt");
            DataRow abate = Ui.Get<DataTable>(dic, "workDic").Select("Word = 'abate'")[0];
            Assert.Equal(new object[] { "less | weaker", "It began to abate | slowly.", "lessen" }, new[] { abate["Explanation"], abate["Example"], abate["Synonym"] });
            dic.Close();

            // The translator's Resume navigates again and keeps the form open.
            DataTable need = new DataTable();
            need.Columns.Add("guid");
            need.Columns.Add("Word");
            need.Columns.Add("Explanation2");
            using (Translator api = new Translator(need, "es", "en"))
            {
                api.Show();
                Ui.Find<TextBox>(api, "textBox_url").Text = Ui.Serve(Utilities.defaultPath);
                Ui.Click(api, "Resume");
                Ui.Call(api, "timer1_Tick");
                Assert.True(api.Visible);
            }
        }

        [Fact]
        public void WebsiteMaintenanceBuildsPagesUploadsThroughFtpAndUpdatesPads()
        {
            FormWebsite web = new FormWebsite(BackOffice());
            Ui.Call(web, "LinkLabel_rebuildPagesLinkClicked");
            // satword1200c.htm is one of the rebuilt pages; its heading and a link relative to its
            // own folder are checked.
            string page = File.ReadAllText(Utilities.defaultBackEndWEB + "/englishword1200/satword1200c.htm");
            Assert.Contains("<h1>SAT 1200 Words in 30 Days</h1>", page);
            Assert.Contains("<a href=\"../rightcolumn/news.htm\">", page);

            string kept = Utilities.defaultPath + "/ftp";
            // FTP_KEEP names the folder where the ftp program keeps a copy of each script it
            // receives; PATH is joined with ':', the Unix separator.
            Environment.SetEnvironmentVariable("FTP_KEEP", kept);
            Environment.SetEnvironmentVariable("PATH", Ui.RepoPath("stubs/ftp") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Ui.Call(web, "LinkLabel_uploadDicLinkClicked");
            Ui.WaitFor(() => Directory.Exists(kept) && Directory.GetFiles(kept).Length > 0, 5000);
            string script = File.ReadAllText(Directory.GetFiles(kept)[0]);
            Assert.StartsWith("open ftp.vocabhost.example\r\n", script);
            // The expected text mixes line ends: '\n' inside the lcd and mput lines, '\r\n' after
            // quit, and a backslash before bizdata.
            Assert.Contains("lcd " + Utilities.defaultBackEndWEB + "\\bizdata\nmput *.xml\nquit\r\n", script);
            // The script holds the password: it is gone once ftp.exe has ended.
            Ui.WaitFor(() => !File.Exists(Utilities.defaultBackEndDAT + "/pages/ftp/ftpexe.txt"), 5000);
            Assert.False(File.Exists(Utilities.defaultBackEndDAT + "/pages/ftp/ftpexe.txt"));

            // Update Pads, with a program version that holds no blank.
            Directory.CreateDirectory(Utilities.defaultBackEndWEB + "/englishvocabularybuilder");
            // Each course gets an installer folder named by its first letter, so gre uses
            // pub/exbg/out. That folder holds a 2048-byte setup.exe, and each course also gets a
            // pad file of empty elements for the update to fill.
            foreach (string course in new[] { "sat", "ielts", "toefl", "gre" })
            {
                string installer = Utilities.defaultBackEndMGN + "/pub/exb" + course[0] + "/out";
                Directory.CreateDirectory(installer);
                File.WriteAllBytes(installer + "/setup.exe", new byte[2048]);
                File.WriteAllText(Utilities.defaultBackEndWEB + "/englishvocabularybuilder/englishvocabularybuilder_" + course + "_pad.xml",
                    "<XML_DIZ_INFO><Program_Version /><File_Size_Bytes /><File_Size_K /><File_Size_MB /><Program_Release_Day />"
                    + "<Program_Release_Month /><Program_Release_Year /></XML_DIZ_INFO>");
            }
            Ui.Call(web, "LinkLabel_updatepadLinkClicked");
            string pad = File.ReadAllText(Utilities.defaultBackEndWEB + "/englishvocabularybuilder/englishvocabularybuilder_gre_pad.xml");
            Assert.Contains("<Program_Version>3.5.2</Program_Version>", pad);
            // 2048 bytes of setup.exe give File_Size_K 2, that is 2048 / 1024.
            Assert.Contains("<File_Size_K>2</File_Size_K>", pad);
        }
    }
}
