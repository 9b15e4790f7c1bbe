using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Migrations.Symfonia
{
    public class SymfoniaItemCore
    {
        //tablica z aktualnymi liniami odczytu
        protected string[] lines;

        //biblioteka z aktualnymi wierszami symfonii
        protected string[] current_lines;

        /// <summary>
        /// The lines are expected to hold "key=value" entries for a single block.
        /// </summary>
        public SymfoniaItemCore(string[] lines)
        {
            this.lines = lines;
        }

        /// <summary>
        /// szukanie wartości w symfonii
        /// </summary>
        /// <param name="name">nazwa elementu</param>
        /// <returns></returns>
        protected object SearchValue(string name)
        {
            foreach (string l in lines)
            {
                // Any line containing a second "=" splits into more than two parts and is skipped,
                // so a value that itself contains "=" is never found.
                string[] r = l.Split('=');
                if (r.Length == 2)
                {
                    // The first matching line wins, so when a key appears twice the later value is
                    // ignored.
                    if (name.ToUpper() == r[0].Trim().ToUpper())
                        return r[1].Trim();
                }
            }

            return null;
        }

        /// <summary>
        /// załadnowanie danych
        /// </summary>
        public void LoadData()
        {
            // Each property is loaded on its own. A conversion failure shows an error box and
            // leaves that property at its default, and loading continues with the next one.
            foreach (System.Reflection.PropertyInfo property in GetType().GetProperties())
            {
                try
                {
                    List<SymfoniaElementAttribute> all = property.GetCustomAttributes(typeof(SymfoniaElementAttribute), true).Cast<SymfoniaElementAttribute>().ToList();
                    SymfoniaElementAttribute name = all.FirstOrDefault();
                    if (name != null)
                    {
                        object o = SearchValue(name.Name);
                        // A missing key keeps the property's initial value, for example -1 for IDs
                        // or DateTime.MinValue for dates.
                        if (o != null)
                            property.SetValue(this, ValuesConverter(o, property.PropertyType), null);
                    }
                }
                catch (Exception e)
                {
                    Common.UI.CommonDialogs.MessageBoxError(e);
                }
            }
        }

        private object ValuesConverter(object v, Type t)
        {
            // A comma is replaced with a dot and the value is read with the invariant culture,
            // so "12.50" and "12,50" are both read as 12.5 whatever the current culture is.
            if (t == typeof(decimal))
                return Convert.ToDecimal(v.ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            else if (t == typeof(DateTime))
                return Functions.Converters.StringToDate(v.ToString());
            else
                return Convert.ChangeType(v, t);
        }
    }
}
