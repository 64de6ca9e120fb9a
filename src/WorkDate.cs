using System;

namespace TalbeRel
{
    /// <summary>
    /// The program's notion of now. A clock set back before the last login does not move the
    /// study days back: NowF never returns a time earlier than that login.
    /// </summary>
    public class WorkDate
    {
        private DateTime lastLogin = DateTime.MinValue;

        public void SetLoginTime(string lastOpenDate)
        {
            DateTime last;
            lastLogin = DateTime.TryParseExact(lastOpenDate, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out last) ? last : DateTime.MinValue;
        }

        public DateTime NowF(MainForm caller)
        {
            DateTime now = DateTime.Now;
            return now < lastLogin ? lastLogin : now;
        }

        public string CurDate(MainForm caller)
        {
            return NowF(caller).ToString("yyyy-MM-dd");
        }
    }
}
