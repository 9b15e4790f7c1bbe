/*
 * Marks the invoice as a correction when any line matches one of the language's correction
 * keywords, each used as a case-insensitive regular expression. The first hit ends the search.
 */
using DalreFen.AnalizeItems;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{

    [AnalizeAttribute(AnalizeDataType.IsKorekta)]
    public class IsKoretkaAnalizer : CoreAnalizer, IFakturaItem
    {
        private string[] key_words = new string[] { "korekta", "fkor" };

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            // The built-in keyword list is only a default, and the language list replaces it.
            key_words = lang.Transalte.Key_words;
        }

        public override void SearchItem()
        {
            base.SearchItem();

            foreach (string k in key_words)
            {
                Regex regex = new Regex(k, RegexOptions.IgnoreCase);
                foreach (LineItem l in Lines)
                {
                    Match mk = regex.Match(l.Text);
                    if (mk.Success)
                    {
                        // IsKorekta is never set to false here, so when nothing matches it keeps
                        // its earlier value.
                        Faktura.IsKorekta = true;
                        return;
                    }
                }
            }

        }

    }
}
