/*
 * Pulls monetary amounts out of text, or out of a line and its words, and adds them to Kwoty,
 * which this class never clears, so successive calls add up. Each text is first tried as a single
 * number; if that fails, each regex match in it is tried. The line overload skips values already
 * collected.
 */
using DalreFen.Core.DocItems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Common.Functions;

namespace DalreFen.Helpers
{
    public class CurrencyFinder
    {
        public List<decimal> Kwoty { get; } = null;
        public List<decimal> KwotyDistinct => Kwoty.Distinct().ToList();
        /// <summary>
        /// Optional minus, one to three digits, further three-digit groups optionally separated by
        /// whitespace, then a required ',' or '.' and one or two digits; '1 234,56' matches and
        /// loses its spaces before parsing.
        /// </summary>
        private readonly string numberRegex = @"[-]?(\d{1,3}(?:\s*\d{3})*(?:[,.]\d{1,2}))";
        public CurrencyFinder()
        {
            Kwoty = new List<decimal>();
        }
        private string PrepareText(string txt)
        {
            // Upper-cases the text, turns O, S and L into 0, 5 and 1, and turns dots into commas,
            // so '12.5o' becomes '12,50'.
            return txt.ToUpper().Replace("O", "0").Replace("S", "5").Replace("L", "1").Replace(".", ",");
        }
        private void DoRegex(string text, bool checkExist = false)
        {
            decimal k;
            k = 0.0M;
            // Text that parses as a whole is added without the duplicate check, even when
            // checkExist is true.
            if (CanAdd(text, ref k))
            {
                Kwoty.Add(k);
                return;
            }

            Regex rg = new Regex(numberRegex, RegexOptions.IgnoreCase);
            MatchCollection matched = rg.Matches(text);
            foreach (Match m in matched)
            {
                string nr = m.Value.Replace(" ", "");
                if (CanAdd(nr, ref k))
                {
                    if (checkExist && !Kwoty.Any(v => v == k))
                        Kwoty.Add(k);
                    else if (!checkExist)
                        Kwoty.Add(k);
                }
            }
        }
        private bool CanAdd(string nr,ref decimal k)
        {
            // Rejects empty text, text starting with a comma and values of 99000000 or more.
            return nr.Length > 0 && nr[0] != ',' && Converters.DecimalTryParse(nr, ref k) && k < 99000000;
        }
        public void SearchAmounts(string text)
        {
            DoRegex(PrepareText(text), false);
        }
        public void SearchAmounts(LineItem l)
        {

            // The line text is scanned as it is; only the words go through PrepareText.
            DoRegex(l.Text, true);

            foreach (var w in l.Words)
                DoRegex(PrepareText(w.Text), true);
        }
    }
}
