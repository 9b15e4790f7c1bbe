/*
 * Sets Faktura.MPP from the language's MPP keywords: true as soon as any keyword, read as a
 * case-insensitive regular expression, matches any line, and false otherwise.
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

    [AnalizeAttribute(AnalizeDataType.MPP)]
    public class MppAnalizer : CoreAnalizer, IFakturaItem
    {
        /// <summary>
        /// Null until Init loads the language patterns, so Init must run before SearchItem.
        /// </summary>
        private string[] patterns_mpp = null;

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            patterns_mpp = lang.Transalte.Mpp_keywords;
        }

        public override void SearchItem()
        {

            foreach (string k in patterns_mpp)
            {
                // A new Regex is built per keyword, and keywords are matched as patterns, so any
                // regex metacharacters in them take effect.
                Regex regex = new Regex(k, RegexOptions.IgnoreCase);
                foreach (LineItem l in Lines)
                {
                    Match mk = regex.Match(l.Text);
                    if (mk.Success)
                    {
                        Faktura.MPP = true;
                        return;
                    }
                }
            }
            Faktura.MPP = false;
        }


    }
}
