/*
 * Fills message templates from objects by reflection. Each public property marked with
 * ItemDescAttribute supplies a placeholder, its Desc text, which is replaced in the template by
 * the property's value. GetItemDest lists the placeholders a type offers, and GenerateMessage
 * performs the substitution.
 */
using Meltalix.Business.Attributes;
using System;
using System.Collections.Generic;
using System.Reflection;
using TelteVia.Analizer.Items;

namespace TelteVia.Analizer.Helpers
{
    /// <summary>
    /// podmiana pól omjektu na znaczniki z atrybutu
    /// </summary>
    public class ItemDescHelper
    {
        /// <summary>
        /// Returns the Desc of each ItemDescAttribute found on T's public properties, in reflection
        /// order; a type with no marked properties yields an empty list.
        /// </summary>
        public static List<string> GetItemDest<T>()
        {
            PropertyInfo[] pr = typeof(T).GetProperties();
            List<string> entries = new List<string>();

            foreach (PropertyInfo pi in pr)
            {
                foreach (object ob in pi.GetCustomAttributes(true))
                {
                    ItemDescAttribute i = ob as ItemDescAttribute;
                    if (i == null)
                        continue;

                    entries.Add(i.Desc);
                }
            }

            return entries;
        }

        public static string GenerateMessage(string body, object obj, string break_line)
        {
            foreach (PropertyInfo pi in obj.GetType().GetProperties())
            {
                foreach (object ob in pi.GetCustomAttributes(true))
                {
                    ItemDescAttribute i = ob as ItemDescAttribute;
                    if (i == null)
                        continue;

                    // A null property value replaces the placeholder with an empty string.
                    object val = pi.GetValue(obj);
                    string replace_val = string.Empty;
                    // Any generic value is enumerated as an IList, one element per line. For
                    // Faktury holding two invoices, {ListaFaktur} becomes each invoice's ToString
                    // followed by break_line, so the text also ends with break_line.
                    if (val != null && val.GetType().IsGenericType)
                    {
                        // list
                        foreach (var d in (System.Collections.IList)val)
                        {
                            replace_val += d.ToString() + break_line;
                        }
                    }
                    else if (val != null)
                    {
                        if (val.GetType() == typeof(decimal))
                        {
                            // Decimals use the current culture's currency format with two
                            // decimals, so a RazemBrutto of 350.5 renders as 350.50 in that
                            // culture's currency style.
                            replace_val = ((decimal)val).ToString("c2");
                        }
                        else
                            replace_val = val.ToString();
                    }

                    // Replace acts on every occurrence, and a placeholder missing from body leaves
                    // it unchanged.
                    body = body.Replace(i.Desc, replace_val);
                }
            }

            return body;
        }
    }
}
