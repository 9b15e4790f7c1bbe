using System;
using System.Globalization;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Daty w fakturze są tekstem: OCR zapisuje "dd-MM-yyyy", okna krótką datę bieżącej kultury.
    /// </summary>
    internal static class DateParser
    {
        static readonly string[] formats = new string[] { "dd-MM-yyyy", "dd.MM.yyyy", "yyyy-MM-dd", "yyyy.MM.dd" };

        /// <summary>
        /// Null dla pustego lub nieczytelnego tekstu.
        /// </summary>
        public static DateTime? Parse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return null;
            s = s.Trim();
            DateTime dt;
            if (DateTime.TryParseExact(s, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                return dt;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            return null;
        }
    }
}
