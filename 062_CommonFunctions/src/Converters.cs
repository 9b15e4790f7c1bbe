using Common.Functions.Crypt;
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Common.Functions
{
    /// <summary>
    /// Conversions between the text forms kept in invoices, settings and the database and their
    /// values. Dates are written as dd-MM-yyyy, the form the OCR gives invoice dates.
    /// </summary>
    public static class Converters
    {
        private const string DATE_FORMAT = "dd-MM-yyyy";

        /// <summary>
        /// Forms tried in turn before the culture parsers, so day-first text is never read
        /// month-first.
        /// </summary>
        private static readonly string[] DateFormats = new string[]
        {
            "dd-MM-yyyy", "d-M-yyyy", "yyyy-MM-dd", "dd.MM.yyyy", "d.M.yyyy", "yyyy.MM.dd",
            "dd/MM/yyyy", "d/M/yyyy", "yyyy/MM/dd",
            "dd-MM-yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "dd.MM.yyyy HH:mm:ss", "d.M.yyyy H:mm:ss",
            "dd/MM/yyyy HH:mm:ss", "dd-MM-yyyy HH:mm", "yyyy-MM-dd HH:mm", "dd.MM.yyyy HH:mm",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyyMMdd"
        };

        /// <summary>
        /// Klucz kodowania haseł zapisywanych w ustawieniach; wyliczany z własnej frazy.
        /// </summary>
        private static readonly byte[] Klucz = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Common.Functions|ustawienia|hasla"));

        public static string DateToString(this DateTime date)
        {
            return date.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A missing date gives an empty string.
        /// </summary>
        public static string DateToString(this DateTime? date)
        {
            return date.HasValue ? date.Value.DateToString() : string.Empty;
        }

        /// <summary>
        /// Like DateToString, with hours and minutes when withTime is set; a missing date gives an
        /// empty string.
        /// </summary>
        public static string Date2String(this DateTime? date, bool withTime)
        {
            if (!date.HasValue)
                return string.Empty;
            return date.Value.ToString(withTime ? DATE_FORMAT + " HH:mm" : DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Throws FormatException when the text is no date.
        /// </summary>
        public static DateTime StringToDate(this string value)
        {
            DateTime result;
            if (!TryStringToDate(value, out result))
                throw new FormatException("Nieprawidłowa data: " + value);
            return result;
        }

        public static DateTime StringToDate(string value, string format)
        {
            return DateTime.ParseExact(value.Trim(), format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Null when the text is empty or no date.
        /// </summary>
        public static DateTime? StringToDate2(string value)
        {
            DateTime result;
            return TryStringToDate(value, out result) ? result : (DateTime?)null;
        }

        /// <summary>
        /// DateTime.MinValue when the text is empty or no date.
        /// </summary>
        public static DateTime StringToDateMin(this string value)
        {
            DateTime result;
            return TryStringToDate(value, out result) ? result : DateTime.MinValue;
        }

        /// <summary>
        /// Gives the date read from the text; when it can't be read, the first day of the current
        /// month and false.
        /// </summary>
        public static bool ParseDateFirstMonthDay(this string value, out DateTime date)
        {
            if (TryStringToDate(value, out date))
                return true;
            date = DateTime.Today.FirstMonthDay();
            return false;
        }

        /// <summary>
        /// Year and month as text, e.g. "2024-03".
        /// </summary>
        public static string DateToRokMiesiac(DateTime date)
        {
            return date.ToString("yyyy-MM", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Year and month as a number, e.g. 202403.
        /// </summary>
        public static int RokMiesiac(DateTime date)
        {
            return date.Year * 100 + date.Month;
        }

        private static bool TryStringToDate(string value, out DateTime result)
        {
            result = DateTime.MinValue;
            if (string.IsNullOrWhiteSpace(value))
                return false;
            value = value.Trim();
            if (DateTime.TryParseExact(value, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result))
                return true;
            return DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out result)
                || DateTime.TryParse(value, new CultureInfo("pl-PL"), DateTimeStyles.AllowWhiteSpaces, out result)
                || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result);
        }

        /// <summary>
        /// Reads an amount written with ',' or '.' as the decimal separator and spaces or the other
        /// separator grouping thousands, e.g. "1 234,56" or "1,234.56".
        /// </summary>
        public static bool DecimalTryParse(string value, out decimal result)
        {
            result = 0;
            if (string.IsNullOrWhiteSpace(value))
                return false;
            string s = value.Trim().Replace(" ", "").Replace("\u00A0", "");
            int comma = s.LastIndexOf(',');
            int dot = s.LastIndexOf('.');
            if (comma >= 0 && dot >= 0)
            {
                // The later one separates the decimals, the other groups thousands.
                char group = comma > dot ? '.' : ',';
                s = s.Replace(group.ToString(), "");
            }
            else
            {
                char sep = comma >= 0 ? ',' : '.';
                // Repeated, the separator groups thousands, e.g. "1.234.567".
                if (s.IndexOf(sep) != s.LastIndexOf(sep))
                    s = s.Replace(sep.ToString(), "");
            }
            s = s.Replace(',', '.');
            return decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// Same reading as the out form, for any value's text; result keeps its value when the
        /// value can't be read.
        /// </summary>
        public static bool DecimalTryParse(object value, ref decimal result)
        {
            decimal d;
            if (!DecimalTryParse(value?.ToString(), out d))
                return false;
            result = d;
            return true;
        }

        /// <summary>
        /// 0 when the text is no amount.
        /// </summary>
        public static decimal StringToDecimal(this string value)
        {
            decimal result;
            return DecimalTryParse(value, out result) ? result : 0;
        }

        /// <summary>
        /// Two decimals after ',' and thousands grouped with spaces, e.g. "1 234,56".
        /// </summary>
        public static string DecimalToString(this decimal value)
        {
            var format = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = " ", NumberDecimalDigits = 2 };
            return value.ToString("N2", format);
        }

        /// <summary>
        /// An amount as a whole number of hundredths (grosze), e.g. 12.34 gives 1234.
        /// </summary>
        public static long DecimalToLong(this decimal value)
        {
            return (long)Math.Round(value * 100, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Back from hundredths, e.g. 1234 gives 12.34.
        /// </summary>
        public static decimal LongToDecimal(long value)
        {
            return value / 100m;
        }

        /// <summary>
        /// 0 for null or DBNull.
        /// </summary>
        public static int GetInt(this object value)
        {
            if (value == null || value == DBNull.Value)
                return 0;
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Koduje hasło do zapisu w ustawieniach; Decrypt odwraca. Puste daje pusty tekst.
        /// </summary>
        public static string Encrypt(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(value)));
        }

        public static string Decrypt(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(value)));
        }

        private static byte[] Xor(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
                data[i] ^= (byte)(Klucz[i % Klucz.Length] + i / Klucz.Length);
            return data;
        }

        public static string ToMd5(this string value)
        {
            return MD5Coder.EncodePassword(value);
        }
    }
}
