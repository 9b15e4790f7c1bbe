/*
 * Sets Faktura.MetodaKasowa to true when any language keyword, used as a case-insensitive regular
 * expression, matches any line, and to false otherwise.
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

    [AnalizeAttribute(AnalizeDataType.MetodaKasowa)]
    public class MetodaKasowaAnalizer : CoreAnalizer, IFakturaItem
    {
        /// <summary>
        /// Stays null until Init copies the language list, so calling SearchItem before Init would
        /// throw while enumerating it.
        /// </summary>
        private string[] patterns_mk = null;

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            patterns_mk = lang.Transalte.MetodaKasowa_keywords;
        }

        public override void SearchItem()
        {

            foreach (string k in patterns_mk)
            {
                Regex regex = new Regex(k, RegexOptions.IgnoreCase);
                foreach (LineItem l in Lines)
                {
                    Match mk = regex.Match(l.Text);
                    if (mk.Success)
                    {
                        // The first matching keyword and line end the search, and later keywords
                        // are not tried.
                        Faktura.MetodaKasowa = true;
                        return;
                    }
                }
            }
            // Unlike the correction check, a miss writes false explicitly.
            Faktura.MetodaKasowa = false;
        }


    }
}
