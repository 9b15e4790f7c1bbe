/*
 * Builds one text block in Result from an EppInfo and the registered EppNaglowek headers with
 * their EppZawartosc lines. Callers set Info, add headers with AddValues, then call DoConvert.
 * Each object becomes one comma-separated line of its OrderAttribute-marked properties, read by
 * reflection in ascending Index, under the markers [INFO], [NAGLOWEK] and [ZAWARTOSC].
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Meltalix.Lang;

namespace Common.Insert.Classes
{
    public class EppConverter
    {
        public EppInfo Info { get; set; }
        private readonly Dictionary<EppNaglowek, List<EppZawartosc>> content;
        public string Result { get; private set; } = string.Empty;

        public EppConverter()
        {
            content = new Dictionary<EppNaglowek, List<EppZawartosc>>();
        }

        public void AddValues(EppNaglowek nag, List<EppZawartosc> zawartosc)
        {
            // Headers are dictionary keys compared by reference, so adding the same instance twice
            // makes Dictionary.Add throw ArgumentException.
            content.Add(nag, zawartosc);
        }

        public void DoConvert()
        {
            if (Info == null)
            {
                throw new Exception(MainLang.HeaderIsEmpty);
            }
            // Result is assigned, not appended to, so each call rebuilds it from scratch; a null
            // Info throws before Result changes.
            Result = "[INFO]\n";
            Result += GetStringFromObject(Info.GetType(), Info) + "\n";

            foreach (var con in content)
            {
                Result += "[NAGLOWEK]\n";
                Result += GetStringFromObject(con.Key.GetType(), con.Key) + "\n";
                Result += "[ZAWARTOSC]\n";
                foreach (var z in con.Value)
                {
                    Result += GetStringFromObject(z.GetType(), z) + "\n";
                }
            }
        }

        private string GetStringFromObject(Type t, object obj)
        {
            var list = new Dictionary<int, PropertyInfo>();
            foreach (PropertyInfo p in t.GetProperties())
            {
                var attrs = p.GetCustomAttributes(typeof(OrderAttribute), false);
                if (attrs.Length > 0)
                {
                    var attr = attrs.Cast<OrderAttribute>().Single();
                    // For a repeated Index, whichever property GetProperties returns first keeps
                    // the column and the other is not written.
                    if (!list.ContainsKey(attr.Index))
                    {
                        list.Add(attr.Index, p);
                    }
                }
            }

            list = list.OrderBy(p => p.Key).ToDictionary(p => p.Key, p => p.Value);
            var builder = string.Empty;
            foreach (var property in list)
            {
                var value = property.Value.GetValue(obj, null);
                if (value == null)
                {
                    // A null value still writes its comma, so the columns after it keep their
                    // positions.
                    builder += ",";
                    continue;
                }

                if (value.GetType() == typeof(string))
                {
                    // Inner double quotes are dropped, not escaped, before the value is wrapped in
                    // quotes.
                    builder += "\"" + value.ToString().Replace("\"", "") + "\",";
                }
                else if (value.GetType() == typeof(bool))
                {
                    builder += Convert.ToInt32((bool)value) + ",";
                }
                else if (value.GetType() == typeof(DateTime))
                {
                    builder += ((DateTime)value).ToString("yyyyMMddHHmmss") + ",";
                }
                else if (value.GetType() == typeof(int))
                {
                    builder += value + ",";
                }
                else if (value.GetType() == typeof(decimal))
                {
                    // Always four places with a dot: 12.5 becomes 12.5000 under any culture.
                    builder += ((decimal)value).ToString("0.0000", CultureInfo.InvariantCulture) + ",";
                }
            }

            // Trailing null columns also vanish here: values "a", null, null give "a" rather than
            // "a",,.
            return builder.TrimEnd(',');
        }
    }
}
