/*
 * Adjusts the base position reader for the bank type set by the attribute. Column edges come from
 * word X positions repeated across the position lines. First-line groups are read in the order
 * dates, type, amounts, account number, and the title, source-account and sender markers become
 * '#' separators.
 */
using Common.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using DalreFen.Core;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.Helpers;

using DocItems = DalreFen.Core.DocItems;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.mBank)]
    public class MBankPositionReader : PositionReader, IPositionReader
    {
        protected override List<int> AddStartEnd(List<int> index, List<List<int>> indexLine)
        {
            index.Add(indexLine[0].Last());
            return index;
        }
        protected override void GetElementFirstLine(List<string> grupy, Pozycja pozycja)
        {
            GetDatyByGroup(pozycja, grupy);
            GetTypeByGroup(pozycja, grupy);
            GetAmountsByGroup(pozycja, grupy);
            GetAccountNumberByGroup(pozycja, grupy);
        }
        
        protected override string ClearGroup(string value)
        {
            value=  base.ClearGroup(value);
            var t = new[] { "tyt.:", " z rach.:", "od:",";" };
            for (int i = 0; i < t.Length; i++)
                value = value.Replace(t[i], "#");
            return value;
        }

        protected override void GetDatyByGroup(Pozycja newPozycja, List<string> groups)
        {
            var daty = new List<DateTime>();
            for (int index =0; index< groups.Count;index++)
            {
                string dat = groups[index];
                List<DateTime> data = WyciagToolsItems.GetDatyByLine(ref dat, lang).Values.ToList();

                if (data.Count > 0)
                {
                    daty.AddRange(data);
                    groups[index] = dat;
                    // Scanning stops once two dates are collected, and groups after that keep
                    // their date text.
                    if (daty.Count >= 2) break;
                }
            }
                

            // The earlier date is the operation date and the later the booking date, so one date
            // sets both; if no group holds a date, Min throws InvalidOperationException.
            newPozycja.DataOperacji = daty.Min();
            newPozycja.DataKsiegowania = daty.Max();
        }
        protected override void IndexGroupWords(List<DocItems.LineItem> linesPoz)
        {
            var words = new Dictionary<int, int>();
            foreach (var p in pozycjeMap)
            {
                // Counts how many words start at each X across every position's line range, Item2
                // included.
                for (var l = p.Item1; l < p.Item2 + 1; l++)
                {
                    var items = linesPoz[l].Words.Select(x => x.X).ToList();
                    foreach (var item in items)
                    {
                        if (words.ContainsKey(item))
                            words[item]++;
                        else
                            words.Add(item, 1);

                    }
                }
            }
            var word = linesPoz[0].Words.Last();
            #region Ustalaniedwacolumn kwota
            if (countAmount > 1)
            {
                // With more than one amount column, X positions beyond two thirds of the page
                // width are dropped, e.g. width 600 keeps only X below 396.
                int maxGr = (int)(word.PageWidth * 0.66);
                words = words.Where(x => x.Key < maxGr).ToDictionary(x => x.Key, x => x.Value);
            }
            #endregion
            // An edge needs an X shared by more than one word and by at least CountIndexPozycji
            // words; the first line's last word X is removed, and 0 and the page width close the
            // range.
            var index = words.Where(x => x.Value > 1 && x.Value >= CountIndexPozycji).Select(x => { var t = x; return t.Key; }).ToList();
            if (index.Contains(word.X)) index.Remove(word.X);
            index.Add(0); index.Add((int)word.PageWidth);
            IndexGroup = index.OrderBy(x => x).ToArray();
        }
    }
}
