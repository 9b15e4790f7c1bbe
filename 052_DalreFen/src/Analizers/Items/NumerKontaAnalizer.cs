/*
 * Finds the invoice's bank account number in its text lines. GetTmpNumery normalizes each line,
 * matches it against the account patterns and slides a 26-digit window over each match. It keeps
 * the windows that pass a mod-97 check, each with the line where it was first seen. SearchItem
 * stores the first candidate that differs from the client's own account. Init must run first,
 * since it swaps in the language's patterns.
 */
using DalreFen.AnalizeItems;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Helpers;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{
    [AnalizeAttribute(AnalizeDataType.NumerKonta)]
    public class NumerKontaAnalizer : CoreAnalizer, IFakturaItem
    {
        /// <summary>
        /// Default pattern, used only until Init replaces it with the language's list.
        /// </summary>
        private string[] wzorce_konta =
        {
       @"\d{26,}",
        };

        public override void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> results, DalreFen.Lang.Lang lang, AnalizerParams analizerParams)
        {
            base.Init(itemAnalizer, faktura, results, lang, analizerParams);
            wzorce_konta = lang.Transalte.Wzorce_konta;
        }
        public override void SearchItem()
        {
            base.SearchItem();

            var tmpNumery = GetTmpNumery();


            foreach (var numer in tmpNumery)
            {
                // Skips the client's own account; with no other candidate, the invoice field is
                // left unchanged.
                if (numer.Key != AnalizerParams.NumerKontaKlienta)
                {
                    Faktura.NumerKonta.Text = numer.Key;
                    Faktura.NumerKonta.SetPosition(numer.Value.Position);
                    return;
                }


            }
        }
        private Dictionary<string, ResultFakturaItem> GetTmpNumery()
        {
            var tmpNumery = new Dictionary<string, ResultFakturaItem>();
            foreach (var line in Lines)
            {
                // Maps letters often misread as digits, so "12 1O" becomes "1210" and digit
                // patterns can match.
                var odpowiednik_usrednionych = line.Text.ToUpper().Replace("I", "1").Replace("S", "5").Replace("L", "1").Replace("O", "0").Replace("Q", "0").Replace(" ", "");

                foreach (string wzorzec in wzorce_konta)
                {

                    Regex regex = new Regex(wzorzec);
                    MatchCollection matches = regex.Matches(odpowiednik_usrednionych);
                    foreach (Match match in matches)
                    {
                        var numer = match.Value.Replace(" ", "");
                        var extractedNumbers = ExtractNumbers(numer);
                        foreach (var e in extractedNumbers)
                        {
                            if (!IsValidBankAccountNumber(e)) continue;
                            // A number found on several lines keeps its first line and position.
                            if (!tmpNumery.ContainsKey(e))
                            {
                                var pos = SearchPosition(e, line);
                                tmpNumery.Add(e, new ResultFakturaItem(line, pos, e));
                            }
                        }
                    }
                }
            }

            return tmpNumery;
        }
        private List<string> ExtractNumbers(string input)
        {
            // A 28-digit input yields three windows (offsets 0, 1, 2); an input shorter than 26
            // digits yields none.
            List<string> extractedNumbers = new List<string>();

            // Iterate over the string with a sliding window of size 26
            for (int i = 0; i <= input.Length - 26; i++)
            {
                extractedNumbers.Add(input.Substring(i, 26));
            }

            return extractedNumbers;
        }

        private bool IsValidBankAccountNumber(string input)
        {

            input = input.Replace(" ", string.Empty);
            if (input.Length != 26 && input.Length != 32)
                return false;

            string splitterPart = input.Substring(0, 2);
            string b = input.Substring(2);

            // Moves the first two digits to the end after the fixed digits; the number is valid
            // when the string leaves remainder 1 modulo 97.
            string l_sciezka = b + 2521 + splitterPart;

            var result = ModString(l_sciezka, 97);

            return result == 1;
        }
        int ModString(string x, int y)
        {

            if (string.IsNullOrEmpty(x)) return 0;

            string c = x.Substring(0, x.Length - 1);
            int d = int.Parse(x.Substring(x.Length - 1));

            // Folds in one digit per call from the left, so "123" gives 1, 12, then 123 % 97 = 26,
            // without parsing the whole 30-digit number.
            return ((ModString(c, y) * 10) + d) % y;
        }
    }

}
