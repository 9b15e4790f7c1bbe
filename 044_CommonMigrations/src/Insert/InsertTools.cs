/*
 * Turns a yyyyMMdd prefix into a date, returning null for null, empty or under-eight-character
 * input; characters after the eighth are ignored, and non-digits or an impossible month or day
 * throw.
 */
using System;

namespace Common.Migrations.Insert
{
    public class InsertTools
    {
        public static DateTime? StringToDatetime(string v)
        {
            if (string.IsNullOrEmpty(v))
                return null;
            if (v.Length < 8)
                return null;

            string rok = v.Substring(0, 4);
            string miesiac = v.Substring(4, 2);
            string dzien = v.Substring(6, 2);

            return new DateTime(Convert.ToInt32(rok), Convert.ToInt32(miesiac), Convert.ToInt32(dzien));
        }
    }
}
