using System;

namespace Common.Functions
{
    public static class CustomDateTime
    {
        private static readonly string[] Miesiace =
        {
            "styczeń", "luty", "marzec", "kwiecień", "maj", "czerwiec",
            "lipiec", "sierpień", "wrzesień", "październik", "listopad", "grudzień"
        };

        /// <summary>
        /// The last second of the day, 23:59:59; whole seconds, so a database datetime doesn't
        /// round it into the next day.
        /// </summary>
        public static DateTime EndDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1);
        }

        public static DateTime FirstMonthDay(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// The month's last day, at midnight, e.g. 2013-01-31.
        /// </summary>
        public static DateTime LastMonthDay(DateTime date)
        {
            return date.FirstMonthDay().AddMonths(1).AddDays(-1);
        }

        public static DateTime EndOfMonth(this DateTime date)
        {
            return LastMonthDay(date);
        }

        /// <summary>
        /// Whole months from this date's month to the other's, e.g. January to March gives 2.
        /// </summary>
        public static int MonthDiff(this DateTime from, DateTime to)
        {
            return (to.Year - from.Year) * 12 + to.Month - from.Month;
        }

        /// <summary>
        /// Polish name of month 1-12, e.g. 3 gives "marzec"; another number gives itself as text.
        /// </summary>
        public static string GetMonthName(this int miesiac)
        {
            return miesiac >= 1 && miesiac <= 12 ? Miesiace[miesiac - 1] : miesiac.ToString();
        }

        /// <summary>
        /// Day off: Saturday, Sunday or a Polish public holiday (Easter-based ones included; 24
        /// December from 2025 on).
        /// </summary>
        public static bool IsHoliday(DateTime date)
        {
            DateTime d = date.Date;
            if (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)
                return true;
            int m = d.Month, day = d.Day;
            if ((m == 1 && (day == 1 || day == 6)) || (m == 5 && (day == 1 || day == 3)) || (m == 8 && day == 15)
                || (m == 11 && (day == 1 || day == 11)) || (m == 12 && (day == 25 || day == 26))
                || (m == 12 && day == 24 && d.Year >= 2025))
                return true;
            DateTime easter = Easter(d.Year);
            return d == easter || d == easter.AddDays(1) || d == easter.AddDays(49) || d == easter.AddDays(60);
        }

        /// <summary>
        /// Easter Sunday of the Gregorian calendar.
        /// </summary>
        private static DateTime Easter(int year)
        {
            int a = year % 19, b = year / 100, c = year % 100;
            int d = b / 4, e = b % 4, f = (b + 8) / 25, g = (b - f + 1) / 3;
            int h = (19 * a + b - d - g + 15) % 30;
            int i = c / 4, k = c % 4;
            int l = (32 + 2 * e + 2 * i - h - k) % 7;
            int m = (a + 11 * h + 22 * l) / 451;
            int month = (h + l - 7 * m + 114) / 31;
            int day = (h + l - 7 * m + 114) % 31 + 1;
            return new DateTime(year, month, day);
        }
    }
}
