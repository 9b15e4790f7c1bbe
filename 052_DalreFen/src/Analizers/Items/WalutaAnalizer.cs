/*
 * Sets Faktura.Currency from the text lines in two passes. In the first pass, each currency's
 * keywords are tried as case-insensitive regexes against every line, and the first hit stores that
 * currency's Description and ends the search. Precedence therefore follows currency and keyword
 * order, not line order. If nothing matches, amounts followed by a euro or dollar sign are counted
 * over all lines, and only more than two such amounts switch the currency. Otherwise the
 * language's default is used.
 */
using Common.Functions;
using DalreFen.Analizers;
using DalreFen.ApiItems;
using DalreFen.AnalizeItems;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Helpers;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [AnalizeAttribute(AnalizeDataType.Waluta)]
    public class WalutaAnalizer : CoreAnalizer, IFakturaItem
    {
        readonly string euro = @"(?<AMOUNT>[\d.,]+){1}\s*(?<SYMBOL>[€])";
        readonly string dolar = @"(?<AMOUNT>[\d.,]+){1}\s*(?<SYMBOL>[$])";

        Dictionary<WalutaEnum, List<string>> currencies = null;

        string defaultCurrency = "PLN";

        public override void Init(Interfaces.IItemAnalizer itemAnalizer, Faktura faktura, List<Core.DocItems.ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            defaultCurrency = lang.Transalte.DefaultCurrency;
            currencies = new Dictionary<WalutaEnum, List<string>>()
            {
                { WalutaEnum.PLN, new List<string>() { @"PLN", "zł" } },
                { WalutaEnum.EURO, new List<string>() { @"EURO", "EUR" } }
            };

            // Only for Belgian documents does a bare euro sign count as a keyword, so there a
            // single € settles the currency in the first pass.
            if (analizerParams.Lang == Core.Languages.Belgia)
            {
                currencies[WalutaEnum.EURO].Add("€");
                currencies[WalutaEnum.EURO].Add("(€)");
            }
        }

        public override void SearchItem()
        {
            base.SearchItem();

            foreach (var itm in currencies)
            {
                foreach (var pt in itm.Value)
                {
                    foreach (var line in Lines)
                    {
                        Regex regex = new Regex(pt, RegexOptions.IgnoreCase);
                        var mtches = regex.Matches(line.Text);
                        if (mtches.Count>0)
                        {
                            Faktura.Currency = Common.Functions.Tools.DescriptionAttr(itm.Key);
                            return;
                        }
                    }
                }
            }

            Int32 countEuro = 0;
            Int32 countDolar = 0;

            foreach (var line in Lines)
            {
                countEuro += MatchesCount(euro, line.Text);
                countDolar += MatchesCount(dolar, line.Text);
            }

            // Euro is checked before dollar. Two amounts such as "10,00 €" give countEuro 2, which
            // is not enough, so the check falls through.
            if (countEuro > 2)
            {
                Faktura.Currency = Common.Functions.Tools.DescriptionAttr(WalutaEnum.EURO);
            }
            else if (countDolar > 2)
            {
                Faktura.Currency = Common.Functions.Tools.DescriptionAttr(WalutaEnum.Dolar);
            }
            else
                Faktura.Currency = defaultCurrency;
        }

        /// <summary>
        /// This matches without IgnoreCase, unlike the keyword pass.
        /// </summary>
        private Int32 MatchesCount(String p,String txt)
        {
            Regex regex = new Regex(p);
            var mCount = regex.Matches(txt).Count;
            return mCount;
        }
    }
}
