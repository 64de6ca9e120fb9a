/*
 * Fills the empty "Explanation2" cells of a DataTable with machine translations. It joins the
 * "Word" values of those rows into one query, loads a translate page in the embedded browser, and
 * splits the page's result_box text back into the rows. TryGet builds the query and records each
 * row's guid and position in guidPair, and DocumentCompleted writes the results back by those
 * positions. The looking flag and a non-empty guidPair block a second request until a page
 * completes. halt is set only after a full write-back, and it makes the next timer tick close the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Data;
using System.Threading;

namespace TalbeRel
{
    public partial class Translator : Form
    {
        public Translator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets dt, sourceCode and objCode, which TryGet reads on load.
        /// </summary>
        public  Translator(DataTable _dt, string _objCode, string _sourceCode)
        {
            InitializeComponent();
            dt = _dt;
            objCode = _objCode;
            sourceCode = _sourceCode;
            button_convert.Enabled = true;
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void comboBox_goal_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private string sourceCode;
        private string objCode;
        private bool looking = false;
        private bool halt = false;
        private Dictionary<string,int> guidPair = new Dictionary<string,int>();
        private DataTable dt;
        public void TryGet()
        {
            // Stops a new request while a page is pending or earlier results have not been
            // consumed.
            if (looking||guidPair.Count>0)
            {
                return;
            }
            string query = "";
            int index = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                if (string.IsNullOrEmpty(row["Explanation2"].ToString().Trim()))
                {
                    // The index is the row's slot in the delimited query, so the result split
                    // later can be matched back. Dictionary.Add throws on a duplicate guid.
                    guidPair.Add(row["guid"].ToString(),index);
                    query += row["Word"] + textBox_deli.Text;
                    index++;
                }
            }

            if (query.Length == 0)
            {
                return;
            }
            // Drops the delimiter appended after the last word, which assumes a one-character
            // delimiter.
            query = query.Substring(0,query.Length-1);
            // Only a "zhchs" source is URL-encoded and uppercased. For other sources the raw text
            // goes into the URL.
            if (sourceCode.Equals("zhchs"))
            {
                query = HttpUtility.UrlEncode(query, Encoding.UTF8).ToUpper();
            }

            // Maps the codes to the page's names: for example, source "zhchs" with goal "en" gives
            // "zh-CN|en".
            TranslateText(query, sourceCode.Replace("zhchs","zh-CN")+"|"+objCode.Replace("zhcht","zh-TW"), Encoding.UTF8);    
        }

        private void button_convert_Click(object sender, EventArgs e)
        {
            TryGet();
        }
        public void TranslateText(string input, string languagePair,Encoding encoding)
        {
            button_convert.Enabled = false;
            string url = String.Format("http://www.google.com/translate_t?hl=en&ie=UTF8&text={0}&langpair={1}", input, languagePair);
            textBox_url.Text = url;
            looking = true;
            halt = false;
            Uri uri=new Uri(url);

            webBrowser_gg.Navigate(url);
            // Starts the timer that watches halt and looking every five seconds.
            timer1.Enabled = true;
        }

        void webBrowser_gg_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (guidPair.Count == 0)
            {
                return;
            }
            HtmlElement res = webBrowser_gg.Document.GetElementById("result_box");
            if (res == null)
            {
                return;
            }
            string trans = res.InnerText;
            // Splits only on the first character of the delimiter box. With an empty box, the
            // whole text counts as a single piece.
            string[] arr = textBox_deli.Text.Length > 0 ? trans.Split(textBox_deli.Text[0]) : new string[] { trans };
            // Rows are written only when the piece count equals the requested count. Otherwise the
            // text is shown, halt stays false and the form stays open.
            if (arr.Length == guidPair.Count)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (guidPair.ContainsKey(row["guid"].ToString()))
                    {
                        row["Explanation2"] = arr[guidPair[row["guid"].ToString()]].Trim();
                    }
                }
                halt = true;
            }
            
            textBox_goal.Text = trans;
            // Clearing guidPair and looking lets TryGet issue the next request.
            guidPair.Clear();
            looking = false;
            button_convert.Enabled = true;
        }

        private void AddItemsToSource()
        {
            comboBox_souce.Items.Clear();
            comboBox_souce.Items.Add(new LanguangeCode("English", "en"));
            comboBox_souce.Items.Add(new LanguangeCode("Chinese (Simplified)", "zh-CN"));
        }

        private void AddItemsToGoal()
        {
        }

        private void Translator_Load(object sender, EventArgs e)
        {
            AddItemsToSource();
            AddItemsToGoal();
            TryGet();
        }

        private void button_browser_Click(object sender, EventArgs e)
        {
            // Resume navigates again whether or not a result has set halt, and clears halt so the
            // timer keeps the form open.
            looking = true;
            halt = false;
            webBrowser_gg.Url = new Uri(textBox_url.Text);
        }

        private void textBox_goal_TextChanged(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer during the tick keeps ticks from piling up. It is re-enabled
            // unless the form closes.
            timer1.Enabled = false;
            if (halt)
            {
                Close();
                return;
            }
            if (!looking) // display page over
            {
                Thread.Sleep(1000*(Convert.ToInt16(DateTime.Now.ToString("MM"))));
                timer1.Enabled = true;
                return;
            }
            timer1.Enabled = true;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
        }

        private DataRow GetRowByGuid(DataTable dt, string guid)
        {
            // Single quotes are doubled so that the guid stays one literal in the Select filter
            // expression.
            DataRow[] rows = dt.Select("guid = '" + (guid ?? "").Replace("'", "''") + "'");
            if (rows != null && rows.Length>0)
            {
                return rows[0];
            }
            return null;
        }
        
    }
}
