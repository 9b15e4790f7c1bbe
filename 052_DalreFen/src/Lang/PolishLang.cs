/*
 * Supplies the Polish settings of the ILang interface: ten-digit tax-number layouts, label
 * variants, invoice-number phrases and regexes, month name forms, payment-form patterns, the PLN
 * default, rates of 23, 8 and 5 percent and the tolerance tables. Its rates and tolerance tables
 * equal BruttoFinder's inline defaults, so every rate BruttoFinder tries is found here. Members
 * declared with => or with a getter build a new object on each read; Data_patterns is created
 * once.
 */
using DalreFen.DaneFaktury;
using System.Collections.Generic;

namespace DalreFen.Lang
{
    public class PolishLang : ILang
    {
        /// <summary>
        /// Ten digits grouped 3-3-2-2, 3-2-2-3 or 2-2-3-3 with hyphens, or 3 3 2 2, 3 2 2 3 or 3 3
        /// 4 with spaces; no pattern is anchored, so a match can sit inside longer text.
        /// </summary>
        public string[] WzorceNipNumer => new[]{
                @"[0-9]{3}-[0-9]{3}-[0-9]{2}-[0-9]{2}",
                @"[0-9]{3}-[0-9]{2}-[0-9]{2}-[0-9]{3}",
                @"[0-9]{2}-[0-9]{2}-[0-9]{3}-[0-9]{3}",
                @"[0-9]{3} [0-9]{3} [0-9]{2} [0-9]{2}",
                @"[0-9]{3} [0-9]{2} [0-9]{2} [0-9]{3}",
                @"[0-9]{3} [0-9]{3} [0-9]{4}"
            };

        public string[] NipNamePrefix => new[] { "NIP", "NLP", "N1P" };

        /// <summary>
        /// Runs of 2 to 10 digits.
        /// </summary>
        public string NipRegex => @"\d{2,10}";

        public List<string> RegioReplace => new List<string> { "PL", "P1" };

        /// <summary>
        /// Ten-digit strings of one repeated digit, plus 0123456789 and 1234567890.
        /// </summary>
        public string[] Wykluczenia => new[] { "1111111111", "2222222222", "3333333333", "4444444444", "5555555555", "6666666666", "7777777777", "8888888888", "9999999999", "0000000000", "0123456789", "1234567890" };

        public string[] Nr_fvat_patterns
        {
            get
            {
                // Mixes plain phrases with regexes; short entries such as 'aktura' also match
                // inside longer words, e.g. inside 'faktura'.
                return new string[] { "numer faktury", "numerfaktury", "nr faktury", "faktura nr", "faktura numerr", "numer dok", "numer dokumentu", "faktura vat", @"faktur[ay]", @"numer[\s]?faktury[\s]?[:]?", @"numer[\s]?[:]?", @"vat[\s]?[:]?", @"nr[\s]?[:]?", "dokument", @"faktura nr[\s]?[:]?", @"faktura vat[\s]?[:]?", @"faktury", @"aktura", @"[l,i]nv[o,0][i,l]ce n[o,0]", @"[l,i]dentyf[l,i]kat[o,0]r transakcj[l,i]" };
            }
        }

        public string[] Slashes_special_word
        {
            get
            {
                return new string[] { "FV", "FVAT", "FA/", "FK/", "FKOR/" };
            }
        }

        public string[] Prefix_words
        {
            get
            {
                // Uppercase regexes: FAKT followed by 'URA' or any characters, then whitespace and
                // VAT or NR; the third pattern allows anything before 'URA NR'.
                return new string[] { "FAKT(URA|.+)[\\s]VAT", "FAKT(URA|.+)[\\s]NR", @"(FAKT|.+)URA[\s]NR" };
            }
        }

        public string[] Keys_words
        {
            get
            {
                return new string[] { "faktura vat", "faktura vat nr", "faktura nr", "faktura numer", "numer faktury", "numer dokumentu", "numerfaktury", "nr faktury", "identyfikator transakcji" };
            }
        }

        public string[] Static_words
        {
            get
            {
                // Before the nr group the text must read 'faktura vat ' or 'faktura' followed by
                // three whitespace characters, because (vat|\s) sits between two literal spaces.
                return new string[] { @"faktura (vat|\s) (?<nr>[pattern])" };
            }
        }

        public string[] Sum_words
        {
            get
            {
                return new string[] { "razem", "suma" };
            }
        }

        public string Faktura_word
        {
            get
            {
                return "faktura vat";
            }
        }

        public string DataWord
        {
            get
            {
                return "data";
            }
        }

        public Dictionary<int, string> Miesiace
        {
            get
            {
                // Each value lists forms separated by ';' with no spaces: with and without Polish
                // diacritics, inflected forms, the word without its last letter, and a
                // three-letter abbreviation, e.g. 'styczen;styczeń;stycze;stycznia;sty'.
                return new Dictionary<int, string>
                {
                    {1 , "styczen;styczeń;stycze;stycznia;sty"},
                    {2 , "luty;lutego;lut"},
                    {3 , "marzec;marca;mar"},
                    {4 , @"kwiecień;kwiecien;kwiecie;kwietnia;kwi"},
                    {5 , "maj;maja"},
                    {6 , "czerwiec;czerwca;cze"},
                    {7 , "lipiec;lipca;lip"},
                    {8 , "sierpien;sierpień;sierpie;sierpnia;sie"},
                    {9 , "wrzesien;wrzesień;wrzesie;września;wrzesnia;wrz"},
                    {10 , "pazdziernik;październik;dziernik;października;pazdziernika;paz"},
                    {11 , "listopad;listopada;lis"},
                    {12 , "grudzien;grudzień;grudzie;grudnia;gru"},
                };
            }
        }

        public Dictionary<string, string[]> Patterns_przelew
        {
            get
            {
                return new Dictionary<string, string[]>
                {
                    { "przelew", new []{ @"prze[l,I,1]ew" } },
                    { "inne", new [] { @"przedp[l,ł,1]ata" } },
                    { "gotówka", new [] { @"g[o,0]t[ó,o,0]wka" } }
                };
            }
        }

        public string DefaultForma
        {
            get
            {
                // Matches the 'przelew' key of Patterns_przelew.
                return "przelew";
            }
        }

        public string DefaultCurrency
        {
            get
            {
                return "PLN";
            }
        }

        public string[] CartOrCash
        {
            get
            {
                // 'karta', plus a regex for 'gotówka' that accepts 0 for o, and o or 0 for ó.
                return new[] { "karta", @"g(o|0)t(ó|o|0)wka" };
            }
        }

        public string[] Mpp_keywords
        {
            get
            {
                // 'MPP' and the full phrase, accepting t, ł or l and ś or s, e.g. 'Mechanizm
                // podzielonej platnosci'.
                return new[] { "MPP", @"Mechanizm podzielonej p[tłl]a[tłl]no[śs]ci" };
            }
        }

        public string[] MetodaKasowa_keywords
        {
            get
            {
                // 'met' plus 'oda' or any one character, one whitespace character, then 'kas' plus
                // 'owa' or any one character, so both 'metoda kasowa' and 'met. kas.' match.
                return new[] { @"met(?:oda|.)\skas(?:owa|.)" };
            }
        }

        public string[] Key_words
        {
            get
            {
                return new[] { "korekta", "fkor" };
            }
        }

        public string[] Wzorce_konta
        {
            get
            {
                // 26 or more consecutive digits, compared with the 20 used by the English and
                // German settings.
                return new[] { @"\d{26,}" };
            }
        }

        public decimal[] Stawki_vat
        {
            get
            {
                // The same three rates as BruttoFinder's fixed list.
                return new decimal[] { 0.23M, 0.08M, 0.05M };
            }
        }

        public Dictionary<decimal, List<string>> Search_words
        {
            get
            {
                // The same -1 and -2 table as in the English and German settings.
                return new Dictionary<decimal, List<string>>()
                {
                    { -1, new List<string>(){ $"zw", "zw.", "nd" } },
                    { -2, new List<string>(){ "np" } }
                };
            }
        }

        /// <summary>
        /// Identical to BruttoFinder's inline defaults; e.g. a net of 50.00 at 0.08 gives 54.00 and
        /// accepts 53.995 to 54.005.
        /// </summary>
        public Dictionary<decimal, decimal> DELTA_KWOTY_DO1000 => new Dictionary<decimal, decimal>()
        {
            [0.23m] = 0.009m,
            [0.08m] = 0.005m,
            [0.05m] = 0.005m,
        };

        /// <summary>
        /// A net of 2000.00 at 0.23 gives 2460.00 and accepts 2459.95 to 2460.05.
        /// </summary>
        public Dictionary<decimal, decimal> DELTA_KWOTY_OD1000 => new Dictionary<decimal, decimal>()
        {
            [0.23m] = 0.05m,
            [0.08m] = 0.05m,
            [0.05m] = 0.05m,
        };

        /// <summary>
        /// One regex that accepts ż or z in both places; created once and shared across reads.
        /// </summary>
        public List<string> Data_patterns { get; } = new List<string> { "data spr[ż,z]eda[ż,z]y" };
    }
}
