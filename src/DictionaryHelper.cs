/*
 * Builds vocabulary XML documents and checks short keys against recent months.
 * MakeGeneralDictionary merges a legacy word list, a word-frequency file and the caller's main
 * dictionary table into one general dictionary file. It uses the table's select column to record
 * which rows have already been written. AddWordsToDictionaryByLevel copies the words whose code
 * matches a level into another document. Each Verify method rebuilds candidate keys month by month
 * through a Get…Key method, and those all reduce a prefixed string to ten hex characters with the
 * same hash routine.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TalbeRel;
using System.Data;
using System.Security.Cryptography;


namespace TalbeRel
{
	public class DictionaryHelper
	{
		/// <summary>
		/// Supplies the main dictionary table through GetMainDic; MakeGeneralDictionary reads it
		/// and also writes its select column.
		/// </summary>
		private MainForm caller;

		public DictionaryHelper(MainForm _caller)
		{
			this.caller = _caller;
		}



		/// <summary>
		/// Every word ends up as at least one item in the output. A legacy word found in the table
		/// gives one item per matching row, with code set to its legacy Code plus "S". A legacy
		/// word not found gives one item built from the legacy element. A table row never matched
		/// gives an item with code "S". Afterwards every row's select is true.
		/// </summary>
		public void MakeGeneralDictionary()
		{
			XmlDocument source = new XmlDocument();
			source.Load("C:\\pacificlavadic\\legacyword.xml");

			XmlDocument docfrq = new XmlDocument();
			docfrq.Load("C:\\pacificlavadic\\xxxx1_4_2001.xml");

			// Maps each word (attribute n) to its frequency (attribute f). Only the first entry
			// for a duplicated word is kept.
			Dictionary<string, string> frqdic = new Dictionary<string, string>();
			XmlNodeList nl = docfrq.DocumentElement.ChildNodes;
			int count = nl.Count;
			for (int i = 0; i < count; i++)
			{
				string key = ((XmlElement)nl[i]).GetAttribute("n");
				if (!frqdic.ContainsKey(key))
				{
					frqdic.Add(key, ((XmlElement)nl[i]).GetAttribute("f"));
				}

			}

			XmlDocument desc = new XmlDocument();
			desc.LoadXml("<general_dictionary />");

			nl = source.DocumentElement.ChildNodes;
			count = nl.Count;

			for (int i = 0; i < count; i++)
			{
				// The cast assumes every child node is an element; a comment or text node here
				// would throw InvalidCastException.
				XmlElement ele = (XmlElement)nl[i];

				string word = ele.GetAttribute("Word");

				bool find = false;

				// for courses is already loaded

				int index = GetMainDicRowByWord(word, 0);
				// Walks every table row whose Word equals this word exactly (case-sensitive). Each
				// lookup restarts one past the previous hit, so a word in rows 2 and 7 yields
				// indexes 2, 7, then -1.
				while (index > -1)
				{
					find = true;

					System.Data.DataRow dr = caller.GetMainDic().Rows[index];

					string guid = dr["guid"].ToString();
					string type = dr["Type"].ToString();
					string explanation = dr["Explanation"].ToString();
					string example = dr["Example"].ToString();
					string code = ele.GetAttribute("Code") + "S" ;
        		
					// Marks the row as written so the final pass over the table skips it.
					dr["select"]  = true;

					// Words missing from the frequency file get the frequency "1".
					string freq = (frqdic.ContainsKey(word)) ? frqdic[word] : "1";

					XmlElement item = desc.CreateElement("item");
					desc.DocumentElement.AppendChild(item);
					item.SetAttribute("Word", word);

					item.SetAttribute("Type", type);
					item.SetAttribute("Explanation", explanation);
					item.SetAttribute("Example", example);
					item.SetAttribute("guid", guid);
					item.SetAttribute("code", code);
					item.SetAttribute("freq", freq);

					index = GetMainDicRowByWord(word, index+1);
				}



				// for legacy only word

				if (!find)
				{
					// A legacy entry without a guid gets a fresh one in braced form ("b" format).
					string guid = Utilities.GetElementAttribute(ele, "guid", Guid.NewGuid().ToString("b"));
					string type = "";
					string explanation = Utilities.GetElementAttribute(ele, "Explanation", "");
					string example = Utilities.GetElementAttribute(ele, "Example", "");
					string code = Utilities.GetElementAttribute(ele, "Code", "");

					string freq = (frqdic.ContainsKey(word)) ? frqdic[word] : "1";

					XmlElement item = desc.CreateElement("item");
					desc.DocumentElement.AppendChild(item);
					item.SetAttribute("Word", word);

					item.SetAttribute("Type", type);
					item.SetAttribute("Explanation", explanation);
					item.SetAttribute("Example", example);
					item.SetAttribute("guid", guid);
					item.SetAttribute("code", code);
					item.SetAttribute("freq", freq);
				}
			}



			// Emits table rows that no legacy word matched. The cast needs select to hold a
			// boolean in every row; a DBNull value would throw.
			for (int i = 0; i < caller.GetMainDic().Rows.Count; i++)
			{
				System.Data.DataRow dr = caller.GetMainDic().Rows[i];
				if (!(bool)dr["select"])
				{
					string word = dr["Word"].ToString();
					string guid = dr["guid"].ToString();
					string type = dr["Type"].ToString();
					string explanation = dr["Explanation"].ToString();
					string example = dr["Example"].ToString();
					string code = "S" ;
					dr["select"] = true;

					string freq = (frqdic.ContainsKey(word)) ? frqdic[word] : "1";

					XmlElement item = desc.CreateElement("item");
					desc.DocumentElement.AppendChild(item);
					item.SetAttribute("Word", word);

					item.SetAttribute("Type", type);
					item.SetAttribute("Explanation", explanation);
					item.SetAttribute("Example", example);
					item.SetAttribute("guid", guid);
					item.SetAttribute("code", code);
					item.SetAttribute("freq", freq);
				}
			}

			// Overwrites any existing file at this fixed path.
			desc.Save("C:\\pacificlavadic\\genDic.xml");


		}

		private string GetFreqence(string word, XmlDocument docfrq)
		{
			XmlNodeList nl = docfrq.DocumentElement.ChildNodes;

			int count = nl.Count;
			for (int i = 0; i < count; i++)
			{
				XmlElement ele = (XmlElement)nl[i];
				string name = ele.GetAttribute("n");
				if (name.Equals(word))
					return ele.GetAttribute("f");
			}

			return "1";

		}

		/// <summary>
		/// Linear scan from start to the end of the table; returns -1 when start is past the last
		/// row or nothing matches.
		/// </summary>
		private int GetMainDicRowByWord(string word, int start)
		{
			for (int i = start; i < caller.GetMainDic().Rows.Count; i++)
			{
				if (word.Equals(caller.GetMainDic().Rows[i]["Word"].ToString()))
				{
					return i;
				}
			}
			return -1;
		}


		public void AddWordsToDictionaryByLevel(XmlDocument source, XmlDocument desc, string level)
		{
			// Drops the first three characters of content_code, uppercases the rest and appends
			// the level. If content_code is missing, the default "dummy" gives "MY" followed by
			// the level.
			string levelString = Utilities.GetElementAttribute(source.DocumentElement, "content_code", "dummy").Substring(3).ToUpper() + level;
			XmlNodeList nl = source.DocumentElement.ChildNodes;

			for (int i = 0;  i < nl.Count;  i++)
			{
				XmlElement ele = (XmlElement)nl[i];

				// Substring match, case-sensitive. Any element whose Code contains levelString
				// anywhere is copied.
				if (Utilities.GetElementAttribute(ele, "Code", "dummy").Contains(levelString))
				{
					// Practice fields such as TryTimes, rc, sc and note start empty. The remaining
					// fields are copied from the source element with empty defaults.
					XmlNode lEle = desc.CreateElement("item");
					((XmlElement)lEle).SetAttribute("Word", Utilities.GetElementAttribute(ele, "Word", ""));
					((XmlElement)lEle).SetAttribute("Explanation", Utilities.GetElementAttribute(ele, "Explanation", ""));
					((XmlElement)lEle).SetAttribute("Example", Utilities.GetElementAttribute(ele, "Example", ""));
					((XmlElement)lEle).SetAttribute("ComeFrom", Utilities.GetElementAttribute(ele, "ComeFrom", ""));
					((XmlElement)lEle).SetAttribute("TryTimes", "");
					((XmlElement)lEle).SetAttribute("LastTryDate", "");
					((XmlElement)lEle).SetAttribute("TryMark", "");
					((XmlElement)lEle).SetAttribute("Synonym", Utilities.GetElementAttribute(ele, "Synonym", ""));
					((XmlElement)lEle).SetAttribute("Antonym", Utilities.GetElementAttribute(ele, "Code", ""));
					((XmlElement)lEle).SetAttribute("Type", Utilities.GetElementAttribute(ele, "Type", ""));
					((XmlElement)lEle).SetAttribute("rc", "");
					((XmlElement)lEle).SetAttribute("sc", "");
					((XmlElement)lEle).SetAttribute("SkipDay", "");
					((XmlElement)lEle).SetAttribute("FailDay", "");
					((XmlElement)lEle).SetAttribute("explanation2", "");
					((XmlElement)lEle).SetAttribute("sound1", "");
					((XmlElement)lEle).SetAttribute("sound2", "");
					((XmlElement)lEle).SetAttribute("sound", Utilities.GetElementAttribute(ele, "Pronounce", ""));
					((XmlElement)lEle).SetAttribute("guid", Utilities.GetElementAttribute(ele, "guid", ""));
					((XmlElement)lEle).SetAttribute("note", "");

					desc.DocumentElement.AppendChild(lEle);
				}
			}
		}
		

		/// <summary>
		/// Accepts a key made for the current month or any of the previous 11. For example, in
		/// March it tries the months from March back to the April of the previous year.
		/// </summary>
		public bool VerifyCourseKey(string courseId, int level, string subscriber, string key)
		{
			DateTime now = System.DateTime.Now;
			for (int i = 0; i < 12; i++)
			{
				string date = now.AddMonths(-i).ToString("yyyyMM");
				string ck = GetCourseKey(courseId, level, subscriber, date);
				if (ck.Equals(key))
					return true;
			}
			return false;
		}

		public bool VerifySchoolKey(string courseId, string subscriber, string key)
		{
			DateTime now = System.DateTime.Now;
			// Unlike course keys, school keys stay valid for the current month plus the previous
			// 23.
			for (int i = 0; i < 24; i++)
			{
				string date = now.AddMonths(-i).ToString("yyyyMM");
				string ck = GetSchoolKey(courseId, subscriber, date);
				if (ck.Equals(key))
					return true;
			}
			return false;
		}

		public bool VerifyLEKey(string courseId, string subscriber, string code, string key)
		{
			DateTime now = System.DateTime.Now;
			for (int i = 0; i < 24; i++)
			{
				string date = now.AddMonths(-i).ToString("yyyyMM");
				string ck = GetLEKey(courseId, subscriber, date, code);
				if (ck.Equals(key))
					return true;
			}
			return false;
		}

		public string GetCourseKey(string courseId, int level, string subscriber, string date)
		{
			// The level and date are part of the hashed text, so a key matches only one course,
			// level, subscriber and month.
			string input = "s" + Convert.ToString(level) + courseId + subscriber + date;

			return GetShortHashByInput(input);
		}

		public string GetSchoolKey(string courseId, string subscriber, string date)
		{
			string input = "t-" + courseId + subscriber + date;

			return GetShortHashByInput(input);
		}

		public string GetLEKey(string courseId, string subscriber, string date, string code)
		{
			string input = "p" + code + courseId + subscriber + date;

			return GetShortHashByInput(input);
		}

		private string GetShortHashByInput(string input)
		{

			// Input is lowercased first, so ids and subscribers differing only in letter case
			// produce the same key.
			byte[] orval = ASCIIEncoding.ASCII.GetBytes(input.ToLower());
			byte[] hashval = new MD5CryptoServiceProvider().ComputeHash(orval);

			int len = hashval.Length;
			// MD5 gives 16 bytes. The first byte sets the start position (its high nibble, 0–15)
			// and a stride (its low nibble plus one, 1–16). For 0x3A the start is 3 and the stride
			// is 11.
			int step = hashval[0] / 16;
			int first = (hashval[0] % 16) +1;

			StringBuilder code = new StringBuilder();

				int pos = step;
			pos = SkipPosition(pos, first, len);
			// SkipPosition keeps pos within 0–15. With start 3 and stride 11, the first three
			// picks are bytes 14, 9 and 4. The first five characters use each chosen byte's low
			// hex digit.
			code.Append(hashval[pos].ToString("x2").Substring(1,1));

			pos = SkipPosition(pos, first, len);
			code.Append(hashval[pos].ToString("x2").Substring(1,1));

			pos = SkipPosition(pos, first, len);
			code.Append(hashval[pos].ToString("x2").Substring(1,1));

			pos = SkipPosition(pos, 1, len);
			code.Append(hashval[pos].ToString("x2").Substring(1,1));

			pos = SkipPosition(pos, first, len);
			code.Append(hashval[pos].ToString("x2").Substring(1,1));

			pos = SkipPosition(pos, 1, len);
			// The last five characters use the high hex digit of each chosen byte. The result is
			// always ten characters long.
			code.Append(hashval[pos].ToString("x2").Substring(0,1));

			pos = SkipPosition(pos, 1, len);
			code.Append(hashval[pos].ToString("x2").Substring(0,1));

			pos = SkipPosition(pos, first, len);
			code.Append(hashval[pos].ToString("x2").Substring(0,1));

			pos = SkipPosition(pos, 1, len);
			code.Append(hashval[pos].ToString("x2").Substring(0,1));

			pos = SkipPosition(pos, 1, len);
			code.Append(hashval[pos].ToString("x2").Substring(0,1));



			// Uppercased, so the Verify methods' case-sensitive Equals only matches keys given in
			// uppercase.
			return code.ToString().ToUpper();
		}

		/// <summary>
		/// Adds step and wraps once past mod. With cur below 16 and step at most 16, the result
		/// stays in 0–15; for example, 14 plus 11 gives 9.
		/// </summary>
		private int SkipPosition(int cur, int step, int mod)
		{
			if (cur + step >= mod)
			{
				cur = cur + step - mod;
			}
			else
			{
				cur += step;
			}
			return cur;
		}

		public DataRow GetRowByGuid(DataTable dt, string guid)
		{
			// Doubles single quotes so the guid stays a single string literal in the filter, and
			// treats null as empty. Returns the first match or null.
			DataRow[] drs = dt.Select("guid = '" + (guid ?? "").Replace("'", "''") + "'");
			if (drs != null && drs.Length > 0)
			{
				return drs[0];
			}

			return null;
		}

		public DataRow GetRowByGuidEx(DataTable dt, string guid)
		{
			try
			{
				// Rows.Find needs a primary key on the table. If it has none, the exception is
				// swallowed and null is returned.
				DataRow dr = dt.Rows.Find(guid);
				if (dr != null)
				{
					return dr;
				}

			}
			catch
			{
			}

			return null;
		}

	}

}
