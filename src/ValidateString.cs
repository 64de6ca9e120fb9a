using System.Text.RegularExpressions;

namespace TalbeRel
{
    /// <summary>
    /// Input checks for e-mail addresses, web addresses and account names. Empty text passes;
    /// callers that need a value check for it themselves.
    /// </summary>
    public class ValidateString
    {
        public const int EMAIL = 1;
        public const int URL = 2;
        public const int NAME = 3;

        public static bool IsOK(string text, int kind)
        {
            string s = text == null ? "" : text.Trim();
            if (s.Length == 0)
                return true;
            switch (kind)
            {
                case EMAIL:
                    return Regex.IsMatch(s, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
                case URL:
                    return Regex.IsMatch(s, @"^(https?://)?[\w-]+(\.[\w-]+)+(:\d+)?(/\S*)?$");
                case NAME:
                    return Regex.IsMatch(s, @"^[A-Za-z][A-Za-z0-9]*$");
            }
            return false;
        }
    }
}
