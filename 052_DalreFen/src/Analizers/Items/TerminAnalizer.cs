/*
 * Finds an invoice's payment due date among its text lines and writes it into Faktura.Termin, with
 * a position where a source is known. SearchItem looks for dates first in lines carrying the
 * due-date label, and only if none turn up there does it scan every line. When several dates are
 * found and no card or cash keyword appears, the first date 1 to 89 days after the invoice date is
 * taken. Otherwise the invoice date is copied. Init must run first, because it loads the keyword
 * list and the invoice date element.
 */
using DalreFen.Analizers;
using DalreFen.ApiItems;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.ExtApi;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [AnalizeAttribute(AnalizeDataType.Termin_platnosci)]
    public class TerminAnalizer : BaseDate
    {
        /// <summary>
        /// Init overwrites this with the language's list. Each entry is used as a case-insensitive
        /// regex.
        /// </summary>
        string[] CartOrCash = new string[] { "karta", "g(o|0)t(ó|o|0)wka" };

        /// <summary>
        /// The label regex accepts 1 or l in place of i, and letters without Polish diacritics, so
        /// that common OCR misreadings still match.
        /// </summary>
        readonly string[] terminPatterns = new string[]
        {
            "term(i|1|l)n p(ł|l)atno(ś|s)ci"
        };

        /// <summary>
        /// Invoice date element taken in Init. It serves both as the fallback due date and as the
        /// base for the 90-day window.
        /// </summary>
        private DataElement data_fvat;

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<Core.DocItems.ResultsItem> results, Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            CartOrCash = lang.Transalte.CartOrCash;
            this.data_fvat = faktura.Data;
        }

        public override void SearchItem()
        {
            base.SearchItem();
            var lines_wzorzec = SearchByPattern();

            var dates = new Dictionary<DateTime, ResultFakturaItem>();

            // Label lines are tried first. An empty result there falls back to scanning all lines.
            if (lines_wzorzec.Count > 0)
                dates = SearchDatesInLines(lines_wzorzec);
            if (dates.Count == 0)
                dates = SearchDatesInLines(Lines);

            if (dates.Count == 1)
            {
                Faktura.Termin.Name = data_fvat.Data;
                Faktura.Termin.SetPosition(data_fvat.GetPositionItem());
            }
            else
            {
                ResultFakturaItem bestTermin = null;
                if (dates.Count > 1)
                    bestTermin = GetBestTermin(dates);

                // A card or cash keyword on any line outranks a date chosen by GetBestTermin.
                if (CheckIsCartOrCash())
                {
                    Faktura.Termin.Name = data_fvat.Data;
                    Faktura.Termin.SetPosition(data_fvat.GetPositionItem());
                }
                else if (bestTermin == null)
                {
                    // No position is set here, unlike the other branches, because no candidate
                    // line was chosen. A later page of a document keeps the due date an earlier
                    // page read.
                    if (Faktura.MultiPage == 0 || string.IsNullOrEmpty(Faktura.Termin.Name))
                        Faktura.Termin.Name = Faktura.Data.Data;
                }
                else
                {
                    Faktura.Termin.Name = ((DateTime)bestTermin.Item).ToString(output_format);
                    Faktura.Termin.SetPosition(bestTermin.Position);
                }
            }
        }

        /// <summary>
        /// Every replacement pair is applied to a line's text before each date pattern is tried.
        /// The dictionary is keyed by date, so it can hold each date only once.
        /// </summary>
        private Dictionary<DateTime, ResultFakturaItem> SearchDatesInLines(List<LineItem> lines)
        {
            Dictionary<DateTime, ResultFakturaItem> dates = new Dictionary<DateTime, ResultFakturaItem>();
            foreach (var itm in lines)
            {
                var txt = itm.Text;
                foreach (var item in replacment)
                    txt = txt.Replace(item.Key, item.Value);

                foreach (var item in patterns_date)
                {
                    SearchDateF(dates, itm, txt, item);
                }
            }

            return dates;
        }

        private List<LineItem> SearchByPattern()
        {
            List<LineItem> outLineItem = new List<LineItem>();
            foreach (var pattern in terminPatterns)
            {
                Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
                foreach (var lin in Lines)
                {
                    Match match = regex.Match(lin.Text);
                    if (match.Success)
                        outLineItem.Add(lin);
                }
            }
            return outLineItem;
        }

        /// <summary>
        /// Returns the first entry the dictionary yields whose date lies 1 to 89 whole days after
        /// the invoice date. For example, a date 14 days later gives diff 14 and is taken, while
        /// the same day (0) or 90 days later is skipped. Returns null when the invoice date has no
        /// value.
        /// </summary>
        private ResultFakturaItem GetBestTermin(Dictionary<DateTime, ResultFakturaItem> daty)
        {
            if (!data_fvat.DataVal.HasValue)
                return null;

            foreach (var item in daty)
            {
                var diff = (item.Key - data_fvat.DataVal.Value).Days;
                if (diff > 0 && diff < 90)
                {
                    return item.Value;
                }
            }
            return null;
        }

        private bool CheckIsCartOrCash()
        {
            foreach (var itm in Lines)
            {
                foreach (var pt in CartOrCash)
                {
                    var regex = new Regex(pt, RegexOptions.IgnoreCase);
                    var match = regex.Match(itm.Text);
                    if (match.Success)
                        return true;
                }
            }
            return false;
        }
    }
}
