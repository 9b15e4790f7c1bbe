/*
 * Reads the OCR lines of an invoice, extracts the numeric amounts in each line, and turns them
 * into VAT positions made of a net amount, a VAT amount and a rate. SearchItem drives the whole
 * process. It first tries to match gross, net and VAT amounts within one line through
 * BruttoFinder, then treats neighbouring lines as columns. Next it applies keyword heuristics for
 * ZW, NP, zero-rate, foreign-total and numbers_regex_oo lines, and last falls back to the document
 * total when the counterparty fails the VAT status check. Helpers take amounts from the shared
 * Lines collection and map them back to their LineItem by LineId. SetPozycjeVat merges the results
 * into Faktura.PozycjeFvat.PozycjaNr.
 */
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.DaneFaktury.HelperItems;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [Analize(AnalizeDataType.PozycjeFaktury)]
    public class PozycjeFakturyAnalizer : CoreAnalizer, AnalizeItems.IFakturaItem
    {

        /// <summary>
        /// Maps a rate code to the lowercase words that mark it; SetPozycjeVat writes -1 as "ZW"
        /// and -2 as "NP". Matching is against whole space-separated words, so "zw" inside a longer
        /// word does not count.
        /// </summary>
        readonly Dictionary<decimal, List<string>> search_words = new Dictionary<decimal, List<string>>()
        {
            { -1, new List<string>() { "zw", "zw.", "nd" } },
            { -2, new List<string>() { "np" } }
        };

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> result, Lang.Lang lang, AnalizerParams analizerParams)
        {
            // The base initialisation runs first, so Lines is read below only after the inherited
            // state has been set up.
            base.Init(itemAnalizer, faktura, result, lang, analizerParams);
            this.Lang = lang;
            // Filled with every word of every line in Lines, in line order.
            words = new List<WordItem>();
            foreach (LineItem item in Lines)
                words.AddRange(item.Words);
        }

        public override void SearchItem()
        {
            // Base search runs before any position is collected here.
            base.SearchItem();
            PozycjeCollections result = new PozycjeCollections();
            for (int i = 0; i < ResultsOcr.Count; i++)
            {
                // Each OCR result is checked on its own for a discount marker, so lines of one
                // result never affect the cut of another.
                ObnizkaCheckResult odnizka = ResultsOcr[i].SprawdzCzyJestObnizka();
                // Only the lines after a discount marker are passed to GetPozycjeFvat below.
                List<LineItem> lines = odnizka.Znaleziono ? ResultsOcr[i].Lines.Where(x => x.LineNumer > odnizka.Line.LineNumer).ToList() : ResultsOcr[i].Lines;
                // Positions from every OCR result accumulate into the one collection, keeping the
                // line each came from.
                PozycjeCollections kwoty_fvat = GetPozycjeFvat(lines);
                foreach (var item in kwoty_fvat.Pozycje)
                    result.AddPozycja(item.Netto, item.Vat, item.StawkaVat, item.StawkaVatMob, item.Line);
            }
            Tuple<LineItem, decimal> razem = FindKwotaRazem();
            // Both sides are rounded up before comparing. For example, a total of 1230.40 gives
            // 1231, while positions summing to 1230.00 give 1230, so the zero-rate search below
            // adds its positions.
            decimal kwota_round = Math.Ceiling(razem.Item2),
                sprawdzana = Math.Ceiling(result.Pozycje.Sum(x => x.Brutto));
            // The check is skipped when no total line was found (total 0) or when nothing was
            // collected, which the fallbacks below handle instead.
            if (kwota_round > 0 && result.Pozycje.Count > 0 && kwota_round != sprawdzana)
                SetPozycje0Procent(result);

            if (Faktura.ForeignInvoice)
            {
                for (int i = 0; i < ResultsOcr.Count; i++)
                {
                    PozycjeCollections kwoty_fvat = GetForrignPozycjeFvat();
                    foreach (var item in kwoty_fvat.Pozycje)
                        result.AddPozycja(item.Netto, item.Vat, item.StawkaVat, item.StawkaVatMob, item.Line);
                }
            }

            // Only when nothing has been found does the inverted search run; its result replaces
            // the collection, and the loop stops at the first non-empty one.
            if (Faktura.IsInverted && result.Pozycje.Count == 0)
            {
                for (int i = 0; i < ResultsOcr.Count; i++)
                {
                    result = GetOOInverted();
                    if (result.Pozycje.Count > 0)
                        break;
                }
            }

            // Fallbacks run in a fixed order: zero-rate first, and the counterparty check only if
            // that also found nothing.
            if (result.Pozycje.Count == 0)
                SetPozycje0Procent(result);

            if (result.Pozycje.Count == 0)
                FindPodatnikBezVatPozNP(result);

            // The stored array keeps the positions already on the invoice and appends the new
            // ones.
            Faktura.PozycjeFvat.PozycjaNr = SetPozycjeVat(result).ToArray();
        }

        List<NrPozycjiClass> SetPozycjeVat(PozycjeCollections kwotyFvat)
        {
            // Existing invoice positions are kept at the front of the list.
            List<NrPozycjiClass> pozycje = new List<NrPozycjiClass>();
            pozycje.AddRange(Faktura.PozycjeFvat.PozycjaNr);
            // With nothing found and nothing stored, one default position is added, so the array
            // is never empty.
            if (kwotyFvat.Pozycje.Count == 0 && pozycje.Count == 0)
                pozycje.Add(new NrPozycjiClass());
            else
            {
                for (int i = 0; i < kwotyFvat.Pozycje.Count; i++)
                {
                    // A new position is dropped when a stored one has the same StawkaVatMob and a
                    // net amount at least as large.
                    if (pozycje.Any(x => x.StawkaVatMob == kwotyFvat.Pozycje[i].StawkaVatMob && x.KwotaNetto >= kwotyFvat.Pozycje[i].Netto))
                        continue;

                    NrPozycjiClass item = new NrPozycjiClass() { KwotaNetto = Math.Round(kwotyFvat.Pozycje[i].Netto, 2) };

                    // A rate of 0.23 becomes (int)23 and the text "23"; 0 becomes "0". Codes below
                    // -1 other than -2 leave StawkaVat unset.
                    if (kwotyFvat.Pozycje[i].StawkaVat > -1)
                        item.StawkaVat = ((int)(kwotyFvat.Pozycje[i].StawkaVat * 100)).ToString().Replace(",", ".");
                    else if (kwotyFvat.Pozycje[i].StawkaVat == -1)
                        item.StawkaVat = "ZW";
                    else if (kwotyFvat.Pozycje[i].StawkaVat == -2)
                        item.StawkaVat = "NP";

                    item.KwotaVat = kwotyFvat.Pozycje[i].Vat;
                    item.StawkaVatMob = kwotyFvat.Pozycje[i].StawkaVatMob;
                    // The number counts from 1 over the new positions only, including any skipped
                    // ones, so it can have gaps.
                    item.LpPozycji = i + 1;
                    pozycje.Add(item);
                    // The net and gross amounts are located in the source line and their boxes
                    // combined into one position.
                    PositionItem positionNeto = SearchPositionDecimal(kwotyFvat.Pozycje[i].Line, kwotyFvat.Pozycje[i].Netto);
                    PositionItem positionBrutto = SearchPositionDecimal(kwotyFvat.Pozycje[i].Line, item.KwotaBrutto);

                    item.SetPosition(GetPozycjaPositionItem(positionNeto, positionBrutto));
                }
            }
            return pozycje;
        }

        PositionItem GetPozycjaPositionItem(params PositionItem[] items)
        {
            // Amounts not found in the line are dropped; with none left there is no position.
            items = items.Where(x => x != null).ToArray();
            if (items.Length == 0)
                return null;

            // Boxes are ordered left to right; the leftmost gives the origin, page and rotation.
            var list = items.OrderBy(a => a.X).ToList();

            var item = list.FirstOrDefault();
            var width = item.Width;
            var height = item.Height;
            // With two or more boxes, width runs from the leftmost X to the rightmost X and height
            // is first.Y minus last.Y. For example, boxes at (100, 50) and (300, 40) give width
            // 200 and height 10. A single box keeps its own size.
            if (list.Count > 1)
            {
                var last = list[list.Count - 1];
                width = last.X - item.X;
                height = item.Y - last.Y;
            }
            return item == null ? null : new PositionItem
            {
                X = item.X,
                Y = item.Y,
                Width = width,
                Height = height,
                PageNr = item.PageNr,
                Rotate = item.Rotate
            };
        }

        /// <summary>
        /// Metoda sprawdza pozycje faktury
        /// </summary>
        /// <param name="lines">Sprawdzany kod OCR</param>
        /// <returns>Lista z wartościami</returns>
        public PozycjeCollections GetPozycjeFvat(List<LineItem> lines)
        {
            // Distinct amounts are used for the gross/net/VAT match; the column search runs only
            // if the per-line search finds nothing.
            Dictionary<string, List<decimal>> kwoty = GetKwotyRegex(lines, true);
            PozycjeCollections result = FindInLine(kwoty);
            if (result.Pozycje.Count == 0)
                result = FindInWords(kwoty);

            //Próba znalezienia stawki 0%
            Dictionary<string, List<decimal>> kwoty0 = GetKwotyRegex(lines, false);
            List<KeyValuePair<decimal, decimal>> stawki = FindStawkaZW_NP(kwoty0).ToList();
            foreach (var item in stawki)
            {
                // Code -2 maps to NieOpodatkowane; every other code returned (only -1) maps to
                // Zwolnione. VAT is always 0.
                StawkaVatMob stawkaMob = item.Key == -2 ? StawkaVatMob.NieOpodatkowane : StawkaVatMob.Zwolnione;
                result.AddPozycja(item.Value, 0, item.Key, stawkaMob);
            }

            // These lines are taken from all of Lines, not from the lines argument.
            List<LineItem> lines_oo = GetKwotyOO();
            if (lines_oo.Count > 0)
            {
                kwoty = GetKwotyRegex(lines_oo, false);
                PozycjeCollections kwoty_fvat_oo = FindInLineOO(kwoty);
                foreach (var item in kwoty_fvat_oo.Pozycje)
                    result.AddPozycja(item.Netto, item.Vat, item.StawkaVat, item.StawkaVatMob, item.Line);
            }

            return result;
        }


        /// <summary>
        /// Pobiera pozycje z fotowek zagranicznych
        /// </summary>
        /// <returns>Lista pozycji</returns>
        public PozycjeCollections GetForrignPozycjeFvat()
        {
            // Only lines with a word matching the total pattern, case-insensitive (for example
            // "Total" or "TOTA1"), are searched.
            List<LineItem> lines = SearchForeignValues();

            Dictionary<string, List<decimal>> kwoty = GetKwotyRegex(lines, false);
            PozycjeCollections result = new PozycjeCollections();
            foreach (var item in kwoty)
            {
                // Each matching line gives one non-taxable position: its largest amount, with zero
                // VAT.
                decimal kwota = item.Value.Max();
                result.AddPozycja(kwota, 0.00m, -2, StawkaVatMob.NieOpodatkowane, Lines.FirstOrDefault(a => a.LineId == item.Key));
            }
            // With no total line, the zero-rate search over the whole document is used instead;
            // its key is always 0.
            if (result.Pozycje.Count == 0)
            {
                Dictionary<string, List<decimal>> kwoty0 = GetKwotyRegex(Lines, false);
                FindStawka0Pr(kwoty0).ToList().ForEach(x => result.AddPozycja(x.Value, 0, x.Key, 0));
            }
            return result;
        }

        /// <summary>
        /// Metoda szukająca pozycje w tej samej linji
        /// </summary>
        /// <param name="items">Wszytskie kwoty w pliku</param>
        /// <returns></returns>
        PozycjeCollections FindInLine(Dictionary<string, List<decimal>> items)
        {
            PozycjeCollections collections = new PozycjeCollections();

            foreach (var it in items)
            {
                // Amounts are tried from largest to smallest as the gross value, and the first one
                // BruttoFinder accepts ends the line, so each line yields at most one position.
                var wartosci = it.Value.OrderByDescending(t => t).ToList();
                foreach (var v in wartosci)
                    if (CheckBrutto(v, it.Value, Lines.FirstOrDefault(a => a.LineId == it.Key), collections))
                        break;
            }

            // Matches are then kept only if their rate or VAT amount appears among the document's
            // amounts.
            var result = ChechStawki(collections, items);
            return result;
        }

        /// <summary>
        /// Fukcja sprawdza czy pozycja składa się ze składników których stawka vat jest w odpowiednich koordynatach
        /// </summary>
        /// <param name="pozycjeCollections"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        PozycjeCollections ChechStawki(PozycjeCollections pozycjeCollections, Dictionary<string, List<decimal>> items)
        {
            PozycjeCollections result = new PozycjeCollections();
            List<List<decimal>> values = items.Values.ToList();
            foreach (var item in pozycjeCollections.Pozycje)
            {
                // A position passes when any line, not only its own, holds the rate as a fraction,
                // the rate times 100, or the VAT amount. For example, rate 0.23 passes if some
                // line has 0.23 or 23.
                bool isCorect = CheckStawka(item, values);
                if (isCorect)
                    result.Pozycje.Add(item);
            }
            return result;
        }

        bool CheckStawka(PozycjaFaktury pozycja, List<List<decimal>> items)
        {
            foreach (var item in items)
            {
                if ((item.Contains(pozycja.StawkaVat) || item.Contains(pozycja.StawkaVat * 100)) || item.Contains(pozycja.Vat))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Funkcja sprawdza pozycje
        /// </summary>
        /// <param name="v">wartośc do sprawdzenia</param>
        /// <param name="kwoty">Lista kwot</param>
        /// <param name="line">Sprawdzana linia</param>
        /// <param name="result">Lista rezultatów</param>
        /// <returns>Czy prawidlowy rezultat</returns>
        bool CheckBrutto(decimal v, List<decimal> kwoty, LineItem line, PozycjeCollections result)
        {
            // Amounts within 0.1 of zero are never treated as gross.
            if (v < 0.1m && v > -0.1m)
                return false;

            // A new finder is created per call, so no state carries over between amounts.
            BruttoFinder finder = new BruttoFinder(Lang);
            if (finder.FindBrutto(v, kwoty))
            {
                result.AddPozycja(finder.Netto, finder.Vat, finder.StawkaVat, finder.StawkaVatMob, line);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Funkcja szuka stawek ZW oraz NP
        /// </summary>
        /// <param name="items">Wszystkie sprawdane pozycje</param>
        /// <returns>Lista znalezionych stawek</returns>
        Dictionary<decimal, decimal> FindStawkaZW_NP(Dictionary<string, List<decimal>> items)
        {
            // The result holds at most one amount per rate code: the largest found in the
            // document.
            Dictionary<decimal, decimal> result = new Dictionary<decimal, decimal>();
            foreach (var it in items)
            {
                foreach (var v in it.Value)
                {
                    // Zero is skipped; a non-zero amount counts only if it appears at least twice
                    // in the same line.
                    if (v == 0) continue;
                    var t = it.Value.Count(h => h == v);
                    if (t > 1)
                    {
                        LineItem l = Lines.FirstOrDefault(a => a.LineId == it.Key);
                        var lct = l.ClearText.Split(' ').Length;
                        foreach (var kvp in search_words)
                        {
                            foreach(var ssw in kvp.Value)
                            {
                                string _w = ssw;
                                // Words are split on single spaces and compared in lowercase
                                // against each marker word.
                                var words = l.Text.Split(' ');
                                if (words.Count(n => n.ToLower() == _w) > 0)
                                {
                                    if (!result.ContainsKey(kvp.Key))
                                        result.Add(kvp.Key, v);
                                    else
                                    {
                                        if (result[kvp.Key] < v)
                                            result[kvp.Key] = v;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Funkcja szuka stawki 0 w dokumencie po procentach
        /// </summary>
        /// <param name="items">Lista elementów</param>
        /// <returns>Pusta, lub wartość wyszukana</returns>
        Dictionary<decimal, decimal> FindStawka0Pr(Dictionary<string, List<decimal>> items)
        {
            Dictionary<decimal, decimal> result = new Dictionary<decimal, decimal>();
            // The list is compared with single words from a space split, so an entry containing a
            // space never matches.
            var snv = new List<string> { "0%", "0 %", "0.00", "bv", "0,00" };
            foreach (var it in items)
            {
                foreach (var v in it.Value)
                {
                    // As in FindStawkaZW_NP, only non-zero amounts repeated within one line are
                    // considered.
                    if (v == 0) continue;
                    var t = it.Value.Count(h => h == v);
                    if (t > 1)
                    {
                        LineItem l = Lines.FirstOrDefault(a => a.LineId == it.Key);
                        var words = l.Text.Split(' ');
                        foreach (var s in snv)
                        {
                            if (words.Count(n => n.ToLower() == s) > 0)
                            {
                                // Key 0 is created as soon as a marker is seen. If the only
                                // repeated amounts are negative, it stays at value 0.
                                if (!result.ContainsKey(0))
                                    result.Add(0, 0);

                                if (result[0] < v) 
                                    result[0] = v;

                            }
                        }
                    }
                }
            }
            return result;
        }

        void SetPozycje0Procent(PozycjeCollections kwoty_fvat)
        {
            // The whole document is searched, not only the lines after a discount marker, and any
            // find is added with StawkaVatMob 0.
            Dictionary<string, List<decimal>> kwoty = GetKwotyRegex(Lines, false);
            FindStawka0Pr(kwoty).ToList().ForEach(x => kwoty_fvat.AddPozycja(x.Value, 0, x.Key, 0));
        }

        /// <summary>
        /// Metoda szukająca pozycje w coalumnach
        /// </summary>
        /// <param name="items">Wszytskie kwoty w pliku</param>
        /// <returns></returns>
        PozycjeCollections FindInWords(Dictionary<string, List<decimal>> items)
        {
            PozycjeCollections collections = new PozycjeCollections();
            // Lines are grouped into overlapping windows of three, taken in the dictionary's
            // enumeration order. With 5 lines the windows are 0-1-2, 1-2-3, 2-3-4 and 3-2-1. With
            // 3 lines the second window is 1-0-(-1), and GetValuesList skips the -1.
            for (int i = 0; i < items.Count - 1; i++)
            {
                List<decimal> values;
                if (items.Count > 2)
                {
                    if (i == 0)
                        values = GetValuesList(items, new int[] { 0, 1, 2 });
                    else if (i == items.Count - 2)
                        values = GetValuesList(items, new int[] { i, i - 1, i - 2 });
                    else
                        values = GetValuesList(items, new int[] { i, i + 1, i + 2 });
                }
                else if (items.Count == 2)
                    values = GetValuesList(items, new int[] { 0, 1 });
                else
                    return collections;

                // Every pooled amount is tried as gross against the whole pool, with no early stop
                // and no source line. A window can therefore yield several positions, and these
                // positions carry no line to locate later.
                foreach (decimal v in values)
                    CheckBrutto(v, values, null, collections);
            }
            return collections;
        }

        List<decimal> GetValuesList(Dictionary<string, List<decimal>> items, int[] lines_nr)
        {
            List<decimal> result = new List<decimal>();
            foreach (var l in lines_nr)
            {
                // Negative indexes come from the window at the end of a short dictionary and are
                // skipped.
                if (l < 0) continue;
                List<decimal> _ds = items.ElementAt(l).Value;
                // A line with more than three amounts contributes only its three largest. For
                // example, [5, 120, 23, 97.56] becomes [120, 97.56, 23].
                if (_ds.Count > 3)
                {
                    _ds = _ds.OrderByDescending(v => v).ToList();
                    _ds = _ds.GetRange(0, 3);
                }
                result.AddRange(_ds);
            }
            return result;
        }

        /// <summary>
        /// Metoda rozdziałowa
        /// </summary>
        /// <param name="list"></param>
        Dictionary<string, List<decimal>> GetKwotyRegex(List<LineItem> list, bool distinct)
        {
            var kwoty = new Dictionary<string, List<decimal>>();
            foreach (var line in list)
            {
                // Lines shorter than 3 characters are skipped. A line ID is parsed again only if
                // an earlier line with that ID gave no amounts, because DoRegex adds a key only
                // when it finds something.
                if (line.Text.Length < 3)
                    continue;
                else if (!kwoty.ContainsKey(line.LineId))
                    DoRegex(line, kwoty, distinct);
            }
            return kwoty;
        }

        string BuildText(string txt)
        {
            StringBuilder strBuild = new StringBuilder();
            // The first character is copied unchanged; the loop below starts at index 1 of the
            // rewritten text.
            if (txt.Length > 0)
                strBuild.Append(txt[0]);

            // Separators with a stray space around them are merged into one dot. For example,
            // "234, 56" becomes "234.56". The replacement runs only when the first occurrence is
            // not at the very start.
            string[] replacer = new string[]{ ". ", " .", ", ", " ," };
            foreach (var s in replacer)
            {
                if (txt.IndexOf(s) > 0)
                    txt = txt.Replace(s, ".");
            }
            for (int i = 1; i < txt.Length - 1; i++)
            {
                // A dot or comma right after a digit and before a space is dropped.
                if ((txt[i] == '.' || txt[i] == ',') && txt[i + 1] == ' ' && char.IsDigit(txt[i - 1]) && txt[i] != '%')
                    strBuild.Append("");
                else
                    strBuild.Append(txt[i]);
            }
            if (txt.Length > 1)
                strBuild.Append(txt[txt.Length - 1]);
            // Every uppercase S becomes 5, including letters in words, and spaces, commas and dots
            // are trimmed from both ends.
            return strBuild.ToString().Replace("S", "5").Trim(new char[]{ ' ', ',', '.' });
        }

        /// <summary>
        /// Funkcja szuka wyrazeń regulanych dla kwot
        /// </summary>
        /// <param name="line">Sprawdzana linijka</param>
        /// <param name="items">Słownik dopasowań</param>
        /// <param name="distinct">Czy usuwa powtarzające się kwoty w linji</param>
        private void DoRegex(LineItem line, Dictionary<string, List<decimal>> items, bool distinct)
        {
            string txt = BuildText(line.Text);
            CurrencyFinder currencyFinder = new CurrencyFinder();
            currencyFinder.SearchAmounts(line);
            // If the raw line gives fewer than 4 amounts, the cleaned text is searched instead;
            // the finder's lists then hold the results of that search.
            if (currencyFinder.Kwoty.Count < 4)
            {
                currencyFinder = new CurrencyFinder();
                currencyFinder.SearchAmounts(txt.GetClearText());
            }
            // In distinct mode, an amount already listed for the line is not added again, even
            // across repeated calls for the same ID.
            List<decimal> kwoty = distinct ? currencyFinder.KwotyDistinct : currencyFinder.Kwoty;
            foreach (var match in kwoty)
            {
                // The key is created only when at least one amount is found, so lines with no
                // amounts are absent from the dictionary.
                if (!items.ContainsKey(line.LineId))
                    items.Add(line.LineId, new List<decimal>());

                if (distinct)
                {
                    if (items[line.LineId].Count(k => k == match) == 0)
                        items[line.LineId].Add(match);
                }
                else
                    items[line.LineId].Add(match);
            }
        }

        /// <summary>
        /// Case-insensitive patterns applied by GetKwotyOO; the middle one needs a space on both
        /// sides.
        /// </summary>
        readonly string[] numbers_regex_oo = { @"[o,0]dwr[o,0]tne", @" oo ", @"[0,o]bc" };

        public PozycjeCollections GetOOInverted()
        {
            // Distinct amounts feed FindInLine; each one is then checked for repetition in its
            // line's raw text.
            Dictionary<string, List<decimal>> kwoty = GetKwotyRegex(Lines, true);
            List<decimal> decimals = new List<decimal>();
            foreach (var item in kwoty)
            {
                foreach (var id in item.Value)
                    decimals.AddRange(GetCountInLine(item.Key, id));
            }
            PozycjeCollections collections = FindInLine(kwoty);
            if (decimals.Count > 0)
            {
                // Only the largest repeated amount in the document becomes the extra non-taxable
                // position. For example, "500,00 0,00 500,00" gives 500.
                decimal maxKwota = decimals.Max();
                collections.AddPozycja(maxKwota, 0, -2, StawkaVatMob.NieOpodatkowane);
            }
            return collections;
        }

        List<decimal> GetCountInLine(string line_id, decimal kwota)
        {
            LineItem line = Lines.FirstOrDefault(g => g.LineId == line_id);

            List<decimal> decimals = new List<decimal>();
            // The line text is searched without the word pass, which would add each amount again.
            CurrencyFinder currencyFinder = new CurrencyFinder();
            currencyFinder.SearchAmounts(line.Text);
            // The returned list holds the amount once if it occurs two or more times in the line,
            // and is empty otherwise.
            if (currencyFinder.Kwoty.Count(b => b == kwota) > 1)
                decimals.Add(kwota);

            return decimals;
        }

        List<decimal> FindKwotyInLine(LineItem l)
        {
            CurrencyFinder currencyFinder = new CurrencyFinder();
            currencyFinder.SearchAmounts(l);
            // Uses the pass that includes the line's words and returns each amount once.
            return currencyFinder.KwotyDistinct;
        }

        List<LineItem> GetKwotyOO()
        {
            List<LineItem> lines = new List<LineItem>();
            foreach (var item in Lines)
            {
                foreach (var search in numbers_regex_oo)
                {
                    Regex regex = new Regex(search, RegexOptions.IgnoreCase);
                    Match matchwordcolumn = regex.Match(item.Text);
                    // A line matching several patterns is added once per pattern; GetKwotyRegex
                    // then skips the repeated ID when the first pass found amounts.
                    if (matchwordcolumn.Success)
                        lines.Add(item);
                }
            }
            return lines;
        }

        PozycjeCollections FindInLineOO(Dictionary<string, List<decimal>> items)
        {
            PozycjeCollections collections = new PozycjeCollections();

            foreach (var it in items)
            {
                var wartosci = it.Value.OrderByDescending(t => t).ToList();
                BruttoFinder finder = new BruttoFinder(Lang);
                // Lines whose amounts the finder accepts are left out, and only the remaining
                // lines are searched for non-taxable amounts.
                bool _ok = finder.CheckValues(wartosci);

                if (_ok) 
                    continue;
                foreach (var v in wartosci)
                {
                    // Only amounts occurring exactly twice in the line count; three or more
                    // occurrences are ignored.
                    int dups = wartosci.Count(q => q == v);

                    if (dups == 2)
                        collections.AddPozycja(v, 0, -2, StawkaVatMob.NieOpodatkowane, Lines.FirstOrDefault(a => a.LineId == it.Key));
                }

            }
            return collections;
        }

        List<LineItem> SearchForeignValues()
        {
            List<LineItem> lines = new List<LineItem>();
            // The character classes allow a 0 for o and a 1, l or i for the last letter; this also
            // matches inside longer words such as "subtotal".
            string regex = @"t[o,0]ta[1,l,i]";
            Regex numbers = new Regex(regex, RegexOptions.IgnoreCase);

            foreach (var item in Lines)
            {
                Match matchwordcolumn = numbers.Match(item.Text);
                if (matchwordcolumn.Success)
                    lines.Add(item);
            }
            return lines;
        }

        Tuple<LineItem, decimal> FindKwotaRazem()
        {
            decimal result = 0;
            LineItem line = null;
            List<LineItem> lines = new List<LineItem>();
            foreach (var item in Lines)
            {
                // The break stops a line from being added once per keyword.
                foreach (var search in razemWords)
                {
                    Regex regex = new Regex(search, RegexOptions.IgnoreCase);
                    Match matchwordcolumn = regex.Match(item.Text);
                    if (matchwordcolumn.Success)
                    {
                        lines.Add(item);
                        break;
                    }
                }
            }
            foreach (var item in lines)
            {
                var kwoty = FindKwotyInLine(item);
                if (kwoty.Count > 0)
                {
                    // The largest amount across all keyword lines wins. Ties keep the earlier
                    // line, and with no positive amount the result is (null, 0).
                    var kw = kwoty.Max();
                    if (kw > result)
                    {
                        result = kw;
                        line = item;
                    }
                }
            }
            return new Tuple<LineItem, decimal>(line, result);
        }

        /// <summary>
        /// Case-insensitive regex patterns; the middle one allows 0 or o and ł or l.
        /// </summary>
        readonly List<string> razemWords = new List<string>() { "razem", "d[0,o] zap[ł,l]aty", "suma" };

        /// <summary>
        /// Fukcja sprawdza czy jest podmiotem nie płacącym vat
        /// </summary>
        /// <param name="kwotyFvat"></param>
        void FindPodatnikBezVatPozNP(PozycjeCollections kwotyFvat)
        {
            // Without a counterparty NIP, no status check or position is made.
            if (string.IsNullOrEmpty(Faktura.Kontrahent.NIP))
                return;

            StatusVatChecker statusVat = new StatusVatChecker();
            bool podatnikVat = statusVat.CheckStatusVat(Faktura.Kontrahent.NIP);

            if (podatnikVat)
                return;

            // A total of 0 means no keyword line with a positive amount, so nothing is added.
            var razem = FindKwotaRazem();
            if (razem.Item2 == 0)
                return;

            // The whole document total becomes one non-taxable position with zero VAT, linked to
            // the line it came from.
            kwotyFvat.AddPozycja(razem.Item2, 0, -2, StawkaVatMob.NieOpodatkowane, razem.Item1);
        }
        /// <summary>
        /// Set by Init.
        /// </summary>
        List<WordItem> words = null;
    }
}
