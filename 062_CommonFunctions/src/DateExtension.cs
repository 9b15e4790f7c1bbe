using System;
using System.Text.RegularExpressions;

namespace Common.Functions
{
    public static class DateExtension
    {
        /// <summary>
        /// Reads a date found in scanned text: three numbers with any separators, day-month-year
        /// or, when the first has four digits, year-month-day; a two-digit year is 20yy. E.g.
        /// "12.03.2020", "2020-03-12", "5/3/20 ". Null when it is no valid date.
        /// </summary>
        public static DateTime? String2Dt(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            MatchCollection parts = Regex.Matches(value, @"\d+");
            if (parts.Count != 3)
                return null;
            string p0 = parts[0].Value, p1 = parts[1].Value, p2 = parts[2].Value;
            int year, month, day;
            if (p0.Length == 4)
            {
                year = int.Parse(p0);
                month = int.Parse(p1);
                day = int.Parse(p2);
                if (p2.Length > 2) return null;
            }
            else
            {
                if (p0.Length > 2 || (p2.Length != 2 && p2.Length != 4)) return null;
                day = int.Parse(p0);
                month = int.Parse(p1);
                year = p2.Length == 2 ? 2000 + int.Parse(p2) : int.Parse(p2);
            }
            if (p1.Length > 2 || year < 1 || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
                return null;
            return new DateTime(year, month, day);
        }
    }
}
