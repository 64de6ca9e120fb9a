/*
 * Maps between course codes and their display names in both directions by a linear search of a
 * two-column table. Input that matches nothing is returned unchanged.
 */
namespace TalbeRel
{
    /// <summary>
    /// Course codes and their display names.
    /// </summary>
    public class BackEndUtilities
    {
        /// <summary>
        /// Column 0 holds the code and column 1 the name; matches are exact and case-sensitive.
        /// </summary>
        private static readonly string[,] courses = {
            { "exbs", "SAT 3600 Words" }, { "exbi", "IELTS 3600 Words" },
            { "exbt", "TOEFL 4800 Words" }, { "exbg", "GRE 4800 Words" } };

        public static string GetCourseNameByCode(string code)
        {
            for (int i = 0; i < courses.GetLength(0); i++)
            {
                if (courses[i, 0].Equals(code))
                    return courses[i, 1];
            }
            return code;
        }

        public static string GetCourseCodeByName(string name)
        {
            for (int i = 0; i < courses.GetLength(0); i++)
            {
                if (courses[i, 1].Equals(name))
                    return courses[i, 0];
            }
            return name;
        }
    }
}
