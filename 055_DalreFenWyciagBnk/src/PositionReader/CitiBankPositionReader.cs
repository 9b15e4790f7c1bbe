/*
 * Reads transaction positions from the statement text for the bank type set by the attribute.
 * FindStartList marks the list start on the line after the IBAN header. Analize then replaces soft
 * hyphens, cuts the lines into groups at each day/month-plus-words line until the closing-balance
 * line, and turns each group into a Pozycja passed to AddPozycje under its group key. The first
 * line of a group supplies the booking date and two amounts. The remaining lines form a
 * description, from which an account number, counterparty name and title are split.
 */
using Common.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DalreFen.Core;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.ElementsFinders;
using DalreFen.WyciagBnk.Items;
using Common.Functions;

using DocItems = DalreFen.Core.DocItems;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.CitiBank)]
    public class CitiBankPositionReader : PositionReader, IPositionReader
    {

        public override void FindStartList(string text, int i)
        {
            var finder = new StartPositionsFinder();
            finder.AddPatternItem("Numer Rachunku w formacie IBAN\\s(\\S|\\s)+", "pl");
            // Positions begin on the line after the one holding the IBAN header, hence i + 1.
            if (finder.Find(text)) WyciagBankowy.PozStartListaPozycji = i + 1;
        }
        public override void Analize(List<DocItems.LineItem> lines, decimal saldoPoczatkowe, decimal saldoKoncowe)
        {

            ClearLines(lines);
            var pozycje = SplitLines(lines);
            ExtractData(pozycje);
        }

        private Dictionary<int, List<DocItems.LineItem>> SplitLines(List<DocItems.LineItem> lines)
        {
            const string pattern = "\\d{2}(\\/)\\d{2}\\s+[a-zA-Z\\sąĄeĘóÓśŚłŁżŻźŹćĆńŃ]+";
            const string endpattern = "\\d{2}(\\/)\\d{2}\\s+(SALDO KOŃCOWE)";
            var dictionary = new Dictionary<int, List<DocItems.LineItem>>();
            var pozycja = new List<DocItems.LineItem>();
            int key = 0;

            foreach (var line in lines)
            {
                var regex = new Regex(pattern, RegexOptions.IgnoreCase);
                var endRegex = new Regex(endpattern, RegexOptions.IgnoreCase);
                // The end pattern is tested first because a closing-balance line also fits the
                // start pattern, whose letter class includes Ń; in the other order it would open a
                // new group instead of stopping.
                if (endRegex.IsMatch(line.Text))
                {
                    break;
                }
                if (regex.IsMatch(line.Text))
                {
                    // A start line closes the group collected so far under the current key and
                    // opens a new one, so any lines before the first start line form group 0 on
                    // their own.
                    if (pozycja.Count > 0)
                    {
                        dictionary.Add(key, pozycja);
                        key++;
                        pozycja = new List<DocItems.LineItem>();
                    }
                    pozycja.Add(line);
                }
                else
                    pozycja.Add(line);
            }
            // The last group has no following start line, so it is added here; with no lines, or
            // an end line first, the dictionary stays empty.
            if (pozycja.Count > 0)
                dictionary.Add(key, pozycja);
            return dictionary;
        }
        private void ExtractData(Dictionary<int, List<DocItems.LineItem>> items)
        {
            foreach (var item in items)
            {
                var pozycja = new Pozycja();
                var desc = string.Empty;


                for (var i = 0; i < item.Value.Count; i++)
                {
                    if (i == 0)
                    {
                        // Rejoins split decimal points and minus signs so each amount is one
                        // token, e.g. "- 12 .50" becomes "-12.50".
                        var items1 = item.Value[i].Text.Replace(" .", ".").Replace("- ", "-").Split(new[] { ' ', ' ' }).Where(x => !string.IsNullOrEmpty(x)).ToArray();
                        var list = new List<decimal>();
                        foreach (var i1 in items1)
                        {
                            // Only the first token matching the day/month pattern sets the booking
                            // date, since later ones are skipped once it is no longer MinValue.
                            if (pozycja.DataKsiegowania == DateTime.MinValue) pozycja.DataKsiegowania = FindData(i1);
                            var amt = GetAmonut(i1);
                            // Zero is GetAmonut's no-amount result, so a token that converts to 0
                            // is dropped as well.
                            if (amt != 0) list.Add(amt);
                        }
                        // Amounts are set only when exactly two appear: the first is the operation
                        // amount, the second the balance after it; any other count leaves both
                        // unset.
                        if (list.Count == 2)
                        {
                            pozycja.Kwota = list[0];
                            pozycja.KwotaPo = list[1];
                        }
                    }
                    else
                        desc += item.Value[i].Text.Trim() + " ";
                }
                // desc is passed by ref, and the name/title split below works on the text as the
                // call leaves it.
                string nrKonta = NumerKonta.GetNrKontaZLini(ref desc);
                if (!string.IsNullOrEmpty(nrKonta))
                {
                    pozycja.NrKontaKontrahenta = nrKonta;
                    var items1 = desc.Split('#');
                    // Without a '#' in desc only the account number is stored, and name and title
                    // stay unset.
                    if (items1.Length > 1)
                    {
                        pozycja.NazwaKontrahenta = items1[0].Trim();
                        pozycja.Opis = items1[1].Trim();
                    }

                }
                else
                    pozycja.Opis = desc.Trim();
                AddPozycje(item.Key,pozycja);
            }
        }
       

        private DateTime FindData(string v)
        {
            var regex = new Regex(dataPattern, RegexOptions.IgnoreCase);
            if (regex.IsMatch(v)) return GetData(v);
            return DateTime.MinValue;
        }

        private DateTime GetData(string v)
        {
            var items = v.Split('/');
            // The year comes from the start of the statement period, the first part is the day and
            // the second the month; an impossible pair such as 31/02 makes the DateTime
            // constructor throw.
            return new DateTime(WyciagBankowy.Okres.OkresOd.Year, Convert.ToInt32(items[1]), Convert.ToInt32(items[0]));

        }
        private readonly string dataPattern = "\\d{2}(\\/)\\d{2}";
        /// <summary>
        /// The pattern is unanchored, so once commas are removed any token containing digits, a dot
        /// and one or two digits matches.
        /// </summary>
        private readonly string currencyPattern = @"[-]?\d{1,3}([,]\s*\d{3})*([.]\d{1,2})";
        private decimal GetAmonut(string v)
        {
            var regex = new Regex(currencyPattern, RegexOptions.IgnoreCase);
            // Commas are removed before matching, so "1,234.50" is tested and converted as
            // "1234.50".
            v = v.Trim().Replace(",", "");
            if (!regex.IsMatch(v)) return 0;
            return v.StringToDecimal();
        }


        private void ClearLines(List<DocItems.LineItem> lines)
        {
            // Soft hyphens become '-' so that minus signs printed as U+00AD reach the amount
            // parsing as real minus signs.
            foreach (var lineItem in lines)
                lineItem.Text = lineItem.Text.Replace('\u00AD', '-');
        }
    }
}
