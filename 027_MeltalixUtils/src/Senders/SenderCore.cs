/*
 * Shared template helpers for the senders: filtering templates by kind and filling in
 * placeholders.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Utils.Senders
{
    public class SenderCore
    {
        protected static List<Szablony> SearchSzablon(RodzajSzablonu typ, List<Szablony> temp)
        {
            temp = temp.Where(q => q.Rodzaj == typ.DescriptionAttr()).ToList();
            return temp;
        }

        public static string GetMessage(string tresc, Dictionary<string, string> values)
        {
            string result = tresc;
            // Keys are replaced as plain text in dictionary order. With {N} mapped to Ann, the
            // text Hi {N} becomes Hi Ann. A later key can also match text that an earlier value
            // inserted.
            foreach (var v in values)
            {
                result = result.Replace(v.Key, v.Value);
            }
            return result;
        }
    }
}
