/*
 * Turns regex matches over report file names into list entries. ReportFileItem reads named groups
 * g1 (a run of timestamp digits), g2 (name parts) and g3 (the report type) and builds a readable
 * title. ReportCategoryItem joins the g1 captures into a flag string and a capitalized label. Two
 * category items count as equal when their flags match.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZedGraph;
using System.Media;

namespace TalbeRel
{
    internal class ReportFileItem
    {
        private Match match;
        private string fileName;

        public ReportFileItem(Match _match, string _fileName)
        {
            match = _match;
            fileName = _fileName;
        }

        public string GetReportFimeName()
        {
            // Keeps only the base name without ".ann", so "C:\\Reports\\week1.ann" gives "week1"
            // (also for the paths with '/', '.' or '-' that Mono lists).
            return System.IO.Path.GetFileNameWithoutExtension(fileName);
        }

        public override string ToString()
        {
            string strTitle = "";

            string strTime = match.Groups["g1"].Captures[0].Value;
            // A 14-digit value is regrouped, so "12345678901234" becomes "1234-56-78 90:12:34";
            // any other value is kept as it is.
            strTitle = Regex.Replace(strTime, @"^([\d]{4})([\d]{2})([\d]{2})([\d]{2})([\d]{2})([\d]{2})$", @"$1-$2-$3 $4:$5:$6");

            string strType = match.Groups["g3"].Captures[0].Value;
            // "activity_" is tested first, so a type that holds both markers takes this branch.
            if (Regex.IsMatch(strType, @"activity_"))
            {
                //activity
                Group groupName = match.Groups["g2"];
                // There must be at least two captures and both must be longer than 4 characters;
                // otherwise the title is only the time.
                if (groupName.Captures.Count > 1 && groupName.Captures[0].Value.Length > 4 && groupName.Captures[1].Value.Length > 4)
                {//is not empty
                    // Keeps the last four word characters before the trailing underscore, so
                    // "abcdef_" gives "cdef"; a capture that doesn't fit the pattern is kept
                    // whole.
                    strTitle += " (" + Regex.Replace(groupName.Captures[0].Value, @"^([\w]+)([\w])([\w]{3})_$", @"$2$3") + "-" + Regex.Replace(groupName.Captures[1].Value, @"^([\w]+)([\w])([\w]{3})_$", @"$2$3") + ")";
                }
            }
            else if (Regex.IsMatch(strType, @"analysis_"))
            {//analysis
                Group groupName = match.Groups["g2"];
                if (groupName.Captures.Count > 1 && groupName.Captures[0].Value.Length > 4 && groupName.Captures[1].Value.Length > 4)
                {//is not empty
                    // Upper-cases the first character and trims underscores from the rest, so
                    // "sleep_" gives "Sleep".
                    strTitle += " (" + groupName.Captures[0].Value.Substring(0, 1).ToUpper() + groupName.Captures[0].Value.Substring(1).Trim('_') + " " + groupName.Captures[1].Value.Substring(0, 1).ToUpper() + groupName.Captures[1].Value.Substring(1).Trim('_') + ")";
                }
            }

            return strTitle;
        }

    }

    internal class ReportCategoryItem
    {
        private Match match;

        public ReportCategoryItem(Match _match)
        {
            match = _match;
        }

        /// <summary>
        /// The raw captures are joined with no separator, and Equals compares items by this string.
        /// </summary>
        public string GetFileFlag()
        {
            string strValue = "";
            Group group = match.Groups["g1"];
            foreach (Capture ture in group.Captures)
            {
                strValue += ture.Value;
            }
            return strValue;
        }

        public override string ToString()
        {
            string strValue = "";
            Group group = match.Groups["g1"];
            foreach (Capture ture in group.Captures)
            {
                // Strips spaces, underscores and dots, lower-cases, then capitalizes the first
                // letter, so "_DAILY." gives "Daily".
                string str = ture.Value.Trim(' ', '_', '.').ToLower();
                str = str.Substring(0, 1).ToUpper() + str.Substring(1);
                strValue += str + " ";
            }

            return strValue.Trim(' ', '_', '.');
        }

        public override bool Equals(object obj)
        {
            // Another ReportCategoryItem is compared by flag; any other object falls back to
            // reference equality.
            if (obj is ReportCategoryItem)
            {
                return GetFileFlag().Equals(((ReportCategoryItem)obj).GetFileFlag());
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
