/*
 * Supplies the English settings of the ILang interface: tax-number patterns and prefixes,
 * invoice-number keywords and regexes, month names, payment forms, defaults, VAT rates and the
 * tolerance tables that BruttoFinder reads. Every array, list and dictionary member except
 * Data_patterns builds a new instance on each read, so a caller can change what it receives
 * without affecting later reads.
 */
using DalreFen.DaneFaktury;
using System.Collections.Generic;

namespace DalreFen.Lang
{
    public class EnglishLang : ILang
    {
        /// <summary>
        /// Two capital letters followed by three digits, or nine or twelve consecutive digits.
        /// </summary>
        public string[] WzorceNipNumer => new[]{
                "[A-Z]{2}[0-9]{3}",
                @"[0-9]{9}",
                @"[0-9]{12}"
            };

        public string[] NipNamePrefix => new[] { "TIN", "TLN", "T1N", "TI" };

        /// <summary>
        /// Runs of 2 to 12 digits.
        /// </summary>
        public string NipRegex => @"\d{2,12}";

        public List<string> RegioReplace => new List<string> { "GB", "GD" };

        public string[] Wykluczenia => new[] { "" };

        public string[] Nr_fvat_patterns
        {
            get
            {
                // Plain 'invoice', plus a regex for 'invoice no' that accepts l for i and 0 for o,
                // e.g. 'lnv0ice n0'.
                return new string[] { "invoice", @"[l,i]nv[o,0][i,l]ce n[o,0]" };
            }
        }

        public string[] Slashes_special_word
        {
            get
            {
                return new string[] { "invoice" };
            }
        }

        public string[] Prefix_words
        {
            get
            {
                return new string[] { @"INVOICE" };
            }
        }

        public string[] Keys_words
        {
            get
            {
                return new string[] { "invoice" };
            }
        }

        public string[] Static_words
        {
            get
            {
                // The named group nr directly follows 'invoice', with no space between them.
                return new string[] { @"invoice(?<nr>[pattern])" };
            }
        }

        public string[] Sum_words
        {
            get
            {
                return new string[] { "Total" };
            }
        }

        public string Faktura_word
        {
            get
            {
                return "invoice";
            }
        }

        public string DataWord
        {
            get
            {
                return "date";
            }
        }

        public Dictionary<int, string> Miesiace
        {
            get
            {
                // Keys 1 to 12 map to the full month names.
                return new Dictionary<int, string>
                { 
                    { 1, "January" },
                    { 2, "February" },
                    { 3, "March" },
                    { 4, "April" },
                    { 5, "May" },
                    { 6, "June" },
                    { 7, "July" },
                    { 8, "August" },
                    { 9, "September" },
                    { 10, "October" },
                    { 11, "November" },
                    { 12, "December" }
                };
            }
        }

        public Dictionary<string, string[]> Patterns_przelew
        {
            get
            {
                return new Dictionary<string, string[]>
                {
                    { "transfer", new[] { "transfer" } },
                    { "prepayment", new[] { "prepayment" } },
                };
            }
        }

        public string DefaultForma
        {
            get
            {
                return "cash";
            }
        }

        public string DefaultCurrency
        {
            get
            {
                return "GBP";
            }
        }

        public string[] CartOrCash
        {
            get
            {
                return new[] { "card", "cash" };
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
                return new[] { "Checkout method" };
            }
        }

        public string[] Key_words
        {
            get
            {
                return new[] { "correction" };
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
                // 0.20 and 0.05, which differ from BruttoFinder's fixed rates of 0.23, 0.08 and
                // 0.05.
                return new decimal[] { 0.20M, 0.05M };
            }
        }

        public Dictionary<decimal, List<string>> Search_words
        {
            get
            {
                // Keyed by -1 and -2 instead of by a rate; the German and Polish settings hold the
                // same table.
                return new Dictionary<decimal, List<string>>()
                {
                    { -1, new List<string>(){ $"zw", "zw.", "nd" } },
                    { -2, new List<string>(){ "np" } }
                };
            }
        }

        /// <summary>
        /// Tolerance for nets above 10 and below 1000; BruttoFinder looks it up by its own rates,
        /// so there only the 0.05 entry is found, and 0.23 and 0.08 use its default of 0.009.
        /// </summary>
        public Dictionary<decimal, decimal> DELTA_KWOTY_DO1000 => new Dictionary<decimal, decimal>()
        {
            [0.20m] = 0.009m,
            [0.05m] = 0.005m,
        };

        /// <summary>
        /// Tolerance for nets of 1000 or more; again only the 0.05 entry is reached by
        /// BruttoFinder, e.g. a net of 1000.00 at 0.05 accepts 1049.95 to 1050.05.
        /// </summary>
        public Dictionary<decimal, decimal> DELTA_KWOTY_OD1000 => new Dictionary<decimal, decimal>()
        {
            [0.20m] = 0.05m,
            [0.05m] = 0.05m,
        };

        /// <summary>
        /// An auto-property with an initializer, so every read returns the same list instance and
        /// any change made through it persists.
        /// </summary>
        public List<string> Data_patterns { get; } = new List<string> { "date" };
    }
}
