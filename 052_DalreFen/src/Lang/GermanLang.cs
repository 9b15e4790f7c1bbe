/*
 * Supplies the German settings of the ILang interface: tax-number patterns, prefixes and excluded
 * digit strings, invoice-number keywords, month names, payment forms, the EUR default, VAT rates
 * of 19 and 7 percent and the tolerance tables that BruttoFinder reads. The tax-number members and
 * Data_patterns are auto-properties created once, so every read returns the same instance. The
 * other array, list and dictionary getters build new ones on each read.
 */
using DalreFen.DaneFaktury;
using System.Collections.Generic;

namespace DalreFen.Lang
{
    public class GermanLang : ILang
    {
        public string[] Nr_fvat_patterns
        {
            get
            {
                return new string[] { @"rechnungsnummer", @"belegnummer" };
            }
        }

        public string[] Slashes_special_word
        {
            get
            {
                return new string[] { "FV", "FVAT", "FA/" };
            }
        }

        public string[] Prefix_words
        {
            get
            {
                return new string[] { "rechnungsnummer" };
            }
        }

        public string[] Keys_words
        {
            get
            {
                // Spellings of the invoice-number label with a space, a hyphen or nothing before
                // 'nr'.
                return new string[] { "rechnungsnummer", "belegnummer", "rechnung nr", "beleg nr", "rechnung-nr", "rechnungs-nr" };
            }
        }

        public string[] Static_words
        {
            get
            {
                // Exactly one space separates 'rechnungsnummer' from the nr group.
                return new string[] { @"rechnungsnummer (?<nr>[pattern])" };
            }
        }

        public string[] Sum_words
        {
            get
            {
                // Three labels that may introduce a total.
                return new string[] { @"total", @"gesamtbetrag",@"zwischensumme" };
            }
        }

        public string Faktura_word
        {
            get
            {
                return "rechnungsnummer";
            }
        }

        public string DataWord
        {
            get
            {
                return "datum";
            }
        }

        public Dictionary<int, string> Miesiace
        {
            get
            {
                // Each value holds alternatives separated by ';' and one or more spaces, e.g.
                // 'März; Marz' for month 3.
                return new Dictionary<int, string>
                { 
                    {1 , "Januar; Jan"},
                    {2 , "Februar"},
                    {3 , "März; Marz"},
                    {4 , @"April; Blumen;  Apr"},
                    {5 , "Mai"},
                    {6 , "Juni"},
                    {7 , "Juli"},
                    {8 , "August"},
                    {9 , "September; Sep"},
                    {10 , "Oktober"},
                    {11 , "November; Nov"},
                    {12 , "Dezember"},
                };
            }
        }

        public Dictionary<string, string[]> Patterns_przelew
        {
            get
            {
                // The transfer key accepts the spelling with the umlaut and the one without it.
                return new Dictionary<string, string[]>
                {
                    { "Überweisung", new[]{ "Überweisung", "Uberweisung"} },
                    { "andere", new[]{ "andere"} }
                };
            }
        }

        public string DefaultForma
        {
            get
            {
                return "Bargeld";
            }
        }

        public string DefaultCurrency
        {
            get
            {
                return "EUR";
            }
        }

        /// <summary>
        /// Nine, ten or eleven consecutive digits.
        /// </summary>
        public string[] WzorceNipNumer { get; } = new[]{
                @"\d{9}",
                @"\d{10}",
                @"\d{11}"
            };

        /// <summary>
        /// Labels that may come before a tax number; 'UID Nr.' comes before 'UID', and 'Steuer-Nr.
        /// Gesellschaft' comes before 'Steuer-Nr'.
        /// </summary>
        public string[] NipNamePrefix { get; } = new[] { "USt-IdNr.", "Steuer-Nr. Gesellschaft", "StNr. Gesellschaft", "UID Nr.", "UID", "Steuer-Nr" };

        /// <summary>
        /// Runs of 2 to 11 digits.
        /// </summary>
        public string NipRegex { get; } = @"\d{2,11}";

        public List<string> RegioReplace { get; } = new List<string> { "DE", "DB", "OB", "OE" };

        /// <summary>
        /// Nine-digit strings of one repeated digit, plus the ascending runs 012345678 and
        /// 123456789.
        /// </summary>
        public string[] Wykluczenia { get; } = new[] { "111111111", "222222222", "333333333", "444444444", "555555555", "666666666", "777777777", "888888888", "999999999", "000000000", "012345678", "123456789" };

        public string[] CartOrCash
        {
            get
            {
                return new[] { "karte", "bargeld" };
            }
        }

        public string[] Mpp_keywords
        {
            get
            {
                return new[] { "MPP" };
            }
        }

        public string[] MetodaKasowa_keywords
        {
            get
            {
                // Matches 'Checkout' and 'Methode' joined by nothing, a hyphen or one whitespace
                // character.
                return new[] { "Checkout[-\\s]?Methode" };
            }
        }

        public string[] Key_words
        {
            get
            {
                return new[] { "Rechnungskorrektur" };
            }
        }

        public string[] Wzorce_konta
        {
            get
            {
                return new[] { @"\d{20,}" };
            }
        }

        public decimal[] Stawki_vat
        {
            get
            {
                // 0.19 and 0.07.
                return new decimal[] { 0.19M, 0.07M };
            }
        }

        public Dictionary<decimal, List<string>> Search_words
        {
            get
            {
                return new Dictionary<decimal, List<string>>()
                {
                    { -1, new List<string>(){ $"zw", "zw.", "nd" } },
                    { -2, new List<string>(){ "np" } }
                };
            }
        }

        /// <summary>
        /// None of BruttoFinder's fixed rates (0.23, 0.08, 0.05) is a key here or in the next
        /// table, so with these settings BruttoFinder uses 0.009 for every net above 10.
        /// </summary>
        public Dictionary<decimal, decimal> DELTA_KWOTY_DO1000 => new Dictionary<decimal, decimal>()
        {
            [0.19m] = 0.009m,
            [0.07m] = 0.005m,
        };

        public Dictionary<decimal, decimal> DELTA_KWOTY_OD1000 => new Dictionary<decimal, decimal>()
        {
            [0.19m] = 0.05m,
            [0.07m] = 0.05m,
        };

        /// <summary>
        /// Created once and shared across reads.
        /// </summary>
        public List<string> Data_patterns { get; } = new List<string> { "datum" };
    }
}
