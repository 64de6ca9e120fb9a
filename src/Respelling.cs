/*
 * Converts typed pronunciation codes into IPA or Arpabet text by running ordered chains of string
 * replacements. GetPronounce picks the target form from a type code, always builds IPA first with
 * GetIpaByPL, and for Arpabet feeds that IPA into GetArpabetByPL before wrapping each
 * semicolon-separated variant in slashes.
 */
using System;

namespace TalbeRel
{
    /// <summary>
    /// 把录入的发音转换成国际化的表达方式
    /// </summary>
    public class Respelling
    {
        public Respelling()
        {
        }

        /// <summary>
        /// 将录入的语音转换为所需的表达形式
        /// </summary>
        /// <param name="val">录入的发音</param>
        /// <param name="type">所需的表达形式</param>
        /// <returns></returns>
        public static string GetPronounce(string val,string type)
        {
            string pronounce = "";
            // A null type throws here. Any code other than "1" or "2" leaves the result empty, and
            // an empty string is returned.
            if (type.Equals("1"))
            {
                pronounce = GetIpaByPL(val);
            }
            else if (type.Equals("2"))
            {
                    pronounce = GetArpabetByPL(GetIpaByPL(val));
            }
            if (!string.IsNullOrEmpty(pronounce))
            {
                // Splitting on ';' and dropping blank pieces turns input such as " a ; b;" into
                // "/a/;/b/".
                string[] pron = pronounce.Split(';');
                pronounce = "";
                for (int i = 0; i < pron.Length; i++)
                {
                    if (!string.IsNullOrEmpty(pron[i].Trim()))
                    {
                        pronounce += "/" + pron[i].Trim() + "/;";
                    }
                }
                if (pronounce.Length > 0)
                {
                    // Removes the trailing ';' left by the loop. If every piece was blank, the
                    // length is zero and the empty string is returned.
                    pronounce=pronounce.Substring(0, pronounce.Length-1);
                }
            }

            return pronounce;
        }

        #region 翻译发音为IPA ，常用符号替换为Unicode
        /// <summary>
        /// 将录入的音标转换为Unicode
        /// </summary>
        /// <param name="val">录入的音标</param>
        /// <returns>Unicode</returns>
        public static string GetIpaByPL(string val)
        {
            // Order matters because each Replace works on the previous result. Multi-character
            // codes such as "B:" become "ɑr" before the single "B" rule can turn them into "ɑ:".
            string ipa = val;
            ipa = ipa.Replace("5", "'");
            ipa = ipa.Replace("9", ",");
            ipa = ipa.Replace("aJ", "aʊ");
            ipa = ipa.Replace("EJ", "oʊ");
            ipa = ipa.Replace("\\:", "ɜr");
            ipa = ipa.Replace("B:", "ɑr");
            ipa = ipa.Replace("e", "ɛ");
            ipa = ipa.Replace("A", "æ");
            ipa = ipa.Replace("B", "ɑ");
            ipa = ipa.Replace("C", "ɔ");
            ipa = ipa.Replace("E", "ə");
            ipa = ipa.Replace("F", "ʃ");
            ipa = ipa.Replace("H", "h");
            ipa = ipa.Replace("I", "ɪ");
            ipa = ipa.Replace("J", "ʊ");
            ipa = ipa.Replace("N", "ŋ");
            ipa = ipa.Replace("Q", "ʌ");
            ipa = ipa.Replace("R", "ɒ");
            ipa = ipa.Replace("T", "ð");
            ipa = ipa.Replace("V", "ʒ");
            ipa = ipa.Replace("W", "θ");
            ipa = ipa.Replace("^", "g");
            // These fix-ups repair pairs produced by the earlier single-letter rules, for example
            // "eI" becomes "ɛɪ" and then "eɪ", and "I:" becomes "ɪ:" and then "i:".
            ipa = ipa.Replace("ɛɪ", "eɪ");
            ipa = ipa.Replace("ɪ:", "i:");
            ipa = ipa.Replace("ɪɪ", "iɪ");
            return ipa.Replace("(?@)", "");
        }
        #endregion

        #region 翻译发音为Arpabet
        /// <summary>
        /// 将IPA符号转换为Arpabet符号
        /// </summary>
        /// <param name="val">IPA</param>
        /// <returns>Arpabet</returns>
        public static string GetArpabetByPL(string val)
        {
            string arp = val;

            // "j", "h", "i" and "u" are rewritten first, so the h, i, u and j letters that later
            // rules insert ("ch", "ih", "uh", "jh") are not rewritten again. Sequences such as
            // "ɛər", "eɪ" and "tʃ" are replaced before their single-symbol parts.
            arp = arp.Replace("j", "y");
            arp = arp.Replace("h", "hh");
            arp = arp.Replace("i", "iy");
            arp = arp.Replace("u", "uw");
            arp = arp.Replace("ɛər", "ehr");
            arp = arp.Replace("ɪər", "ihr");
            arp = arp.Replace("ʊər", "uhr");
            arp = arp.Replace("eɪ", "ey");
            arp = arp.Replace("ɑː", "aa");
            arp = arp.Replace("ɑr", "aar");
            arp = arp.Replace("aɪ", "ay");
            arp = arp.Replace("oʊ", "ow");
            arp = arp.Replace("ɔː", "ao");
            arp = arp.Replace("ɔɪ", "oy");
            arp = arp.Replace("aʊ", "aw");
            arp = arp.Replace("ɜr", "er");
            arp = arp.Replace("ər", "er");
            arp = arp.Replace("tʃ", "ch");
            arp = arp.Replace("dʒ", "jh");
            arp = arp.Replace("ŋ", "ng");
            arp = arp.Replace("ʃ", "sh");
            arp = arp.Replace("θ", "th");
            arp = arp.Replace("ð", "dh");
            arp = arp.Replace("ʒ", "zh");
            arp = arp.Replace("æ", "ae");
            arp = arp.Replace("ɛ", "eh");
            arp = arp.Replace("ɪ", "ih");
            arp = arp.Replace("ɒ", "aa");
            arp = arp.Replace("ɑ", "aa");
            arp = arp.Replace("ɔ", "ao");
            arp = arp.Replace("ʊ", "uh");
            arp = arp.Replace("ʌ", "ah");
            arp = arp.Replace("ə", "ah");
            // The ASCII colon is stripped last, so "i:" becomes "iy:" and then "iy".
            arp = arp.Replace(":", "");

            return arp;
        }
        #endregion

    }
}
