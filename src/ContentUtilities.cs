/*
 * Tracks each word's study progress in a DataRow through its TryTimes, TryMark and sc columns.
 * WordStatusAdjust reads these columns, applies one event code, and writes them back along with
 * date columns; the two test methods read the same columns to classify a row. A TryTimes value
 * below -10000 marks a planned word: PLANNED subtracts 15000 and most other events add it back. A
 * TryMark of -1 marks a locked word.
 */
using System;
using System.Data;
using System.Drawing.Imaging;

namespace TalbeRel
{
    public class ContentUtilities
    {

        /// <summary>
        /// Event codes passed as the type argument of WordStatusAdjust; LOCKED's -1 matches the
        /// TryMark value that event stores.
        /// </summary>
        public static int PLANNED = -21,
            UNPLANNED = -22,
            LOCKED = -1,
            RESETWORD = 0,
            LEARNOK = 10,
            LEARNFAILED = 11,
            REVIEWOK = 20,
            REVIEWFAILED = 21,
            SKIPONE = 30,
            SKIPANY = 31,
            SKIPTO = 32;

        /// <summary>
        /// A type matching no code still writes the three columns back, so unparsed values are
        /// stored as the defaults getSafeInt and getSafeDouble return, and LastTryDate is still
        /// set.
        /// </summary>
        public static void WordStatusAdjust(DataRow row, int type, DateTime date, double skip)
        {
            int TryTimes, SkipCount;
            double TryMark;
            TryTimes = Utilities.getSafeInt(Convert.ToString(row["TryTimes"]), 0);
            SkipCount = Utilities.getSafeInt(Convert.ToString(row["sc"]), 0);
            TryMark = Utilities.getSafeDouble(Convert.ToString(row["TryMark"]));

            if (type == ContentUtilities.PLANNED)
            {
                // Example: TryTimes 3 becomes -14997, so the row counts as planned, and a later
                // +15000 restores 3. Applying PLANNED twice gives -29997; one +15000 then leaves
                // -14997, so the row is still planned.
                TryTimes = -15000 + TryTimes;
            }
            else if (type == ContentUtilities.UNPLANNED)
            {
                if (TryTimes < -10000)
                    TryTimes += 15000;
            }
            else if (type == ContentUtilities.LOCKED)
            {
                if (TryTimes < -10000)
                    TryTimes += 15000;
                TryMark = -1d;
            }
            else if (type == ContentUtilities.RESETWORD)
            {
                TryTimes = 0;
                TryMark = 0d;
            }
            else if (type == ContentUtilities.LEARNOK)
            {
                TryTimes++;
                if (TryTimes < -10000)
                    TryTimes += 15000;
                TryMark = 1d;
            }
            else if (type == ContentUtilities.LEARNFAILED)
            {
                TryTimes++;
                if (TryTimes < -10000)
                    TryTimes += 15000;
                TryMark = 0d;

                row["FailDay"] = date;
            }
            else if (type == ContentUtilities.REVIEWOK)
            {
                TryTimes++;
                if (TryTimes < -10000)
                    TryTimes += 15000;
                TryMark++;
            }
            else if (type == ContentUtilities.REVIEWFAILED)
            {
                TryTimes++;
                if (TryTimes < -10000)
                    TryTimes += 15000;

                // Floored so a failed review cannot push a positive mark below zero; a locked mark
                // of -1 is left as it is.
                if (TryMark > 0)
                    TryMark--;
                row["FailDay"] = date;
            }
            else if (type == ContentUtilities.SKIPONE)
            {
                TryTimes++;
                if (TryTimes < -10000)
                    TryTimes += 15000;

                TryMark++;
                SkipCount++;
                row["SkipDay"] = date;
            }
            else if (type == ContentUtilities.SKIPANY)
            {
                // A skip of zero leaves TryTimes unchanged but still stamps SkipDay.
                if (skip != 0)
                    TryTimes++;
                if (TryTimes < -10000)
                    TryTimes += 15000;
                TryMark += skip;
                // Convert.ToInt16 rounds half to even, so a skip of 2.5 adds 2 to SkipCount while
                // TryMark gains the full 2.5.
                SkipCount += Convert.ToInt16(skip);
                if (TryMark < 0)
                    TryMark = 0;
                if (SkipCount < 0)
                    SkipCount = 0;
                row["SkipDay"] = date;
            }
            else if (type == ContentUtilities.SKIPTO)
            {
                TryTimes++;
                if (TryTimes < -10000)
                    TryTimes += 15000;

                // SkipCount grows by the distance jumped. Example: TryMark 1 and skip 4 add 3 and
                // set TryMark to 4; jumping back from 3 to 0 subtracts 3, floored at 0.
                SkipCount += Convert.ToInt16(skip - TryMark);
                TryMark = skip;
                if (TryMark < 0)
                    TryMark = 0;
                if (SkipCount < 0)
                    SkipCount = 0;
                row["SkipDay"] = date;
            }

            row["TryTimes"] = TryTimes;
            row["TryMark"] = TryMark;
            row["sc"] = SkipCount;

            // Passing DateTime.MinValue leaves LastTryDate untouched, although FailDay or SkipDay
            // still receive that value.
            if (date.CompareTo(DateTime.MinValue) != 0)
                row["LastTryDate"] = date;
        }

        /// <summary>
        /// A row is new when its mark is 0; without includedPlan, planned rows (TryTimes below
        /// -10000) are left out.
        /// </summary>
        public static bool WordStatusTestNew(DataRow row, bool includedPlan)
        {
            int TryTimes;
            double TryMark;
            TryTimes = Utilities.getSafeInt(Convert.ToString(row["TryTimes"]), 0);
            TryMark = Utilities.getSafeDouble(Convert.ToString(row["TryMark"]));

            if (includedPlan)
            {
                return TryMark == 0;
            }
            else
            {
                return TryMark == 0 && TryTimes >= -10000;
            }
        }
        /// <summary>
        /// A row counts as used when its mark is positive or it is locked (-1); includedPlan also
        /// counts planned rows.
        /// </summary>
        public static bool WordStatusTestUsed(DataRow row, bool includedPlan)
        {
            int TryTimes;
            double TryMark;
            TryTimes = Utilities.getSafeInt(Convert.ToString(row["TryTimes"]), 0);
            TryMark = Utilities.getSafeDouble(Convert.ToString(row["TryMark"]));

            if (includedPlan)
            {
                return TryMark > 0 || TryTimes < -10000 || TryMark == -1d;
            }
            else
            {
                return TryMark > 0 || TryMark == -1d;
            }
        }
    }
}
