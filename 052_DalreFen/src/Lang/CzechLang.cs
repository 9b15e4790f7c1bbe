/*
 * Supplies Czech keyword lists, regex patterns, month names and rate tables through ILang, so
 * matching code can read Czech invoices without hard-coded strings. Members written with => build
 * a new array or dictionary on every read, so changes to a returned collection are lost. Members
 * declared with { get; } = are built once per instance, so later reads see any changes.
 */
using System.Collections.Generic;

namespace DalreFen.Lang
{
    public class CzechLang : ILang
    {
        public string[] Nr_fvat_patterns => new string[] { "číslo faktury", "číslo dokumentu" };
        public string[] Slashes_special_word => new string[] { "FV", "FVAT", "FA/" };
        public string[] Prefix_words => new string[] { "číslo faktury" };
        public string[] Keys_words => new string[] { "číslo faktury", "číslo dokumentu", "faktura č" };
        /// <summary>
        /// The entry uses .NET named-group syntax (?&lt;nr&gt;...), so a match exposes its capture
        /// under the name nr.
        /// </summary>
        public string[] Static_words => new string[] { "číslo faktury (?<nr>[pattern])" };
        public string[] Sum_words => new string[] { "naprosto", "celková částka", "mezisoučet" };
        public string Faktura_word => "číslo faktury";
        public string DataWord => "datum";
        /// <summary>
        /// Keys run 1 to 12 in calendar order, one Czech month name per number.
        /// </summary>
        public Dictionary<int, string> Miesiace => new Dictionary<int, string>()
        {
            { 1, "leden" },
            { 2, "únor" },
            { 3, "březen" },
            { 4, "duben" },
            { 5, "květen" },
            { 6, "červen" },
            { 7, "červenec" },
            { 8, "srpen" },
            { 9, "září" },
            { 10, "říjen" },
            { 11, "listopad" },
            { 12, "prosinec" }
        };

        public Dictionary<string, string[]> Patterns_przelew => new Dictionary<string, string[]>()
        {
            { "přetékat", new string[] { "přetékat", "pretekat" } },
            { "ostatní", new string[] { "ostatní", "ostatni" } }
        };
        public string DefaultForma => "peněžní";
        public string DefaultCurrency => "CZK";
        public string[] CartOrCash => new string[] { "karta", "peněžní" };
        public string[] Mpp_keywords => new string[] { "MPP" };
        public string[] MetodaKasowa_keywords => new string[] { "Způsob placení" };
        public string[] Key_words => new string[] { "úprava faktury", };

        #region Nipy
        /// <summary>
        /// Matches any unbroken run of 22 or more digits.
        /// </summary>
        public string[] Wzorce_konta => new string[] { "\\d{22,}" };
        public string[] WzorceNipNumer { get; } = { "\\d{8}", "\\d{9}", "\\d{10}" };
        public string[] NipNamePrefix { get; } = { "DIČ.", "DIČ", "DIC." };
        /// <summary>
        /// Accepts 8 to 10 digits, the same span the three fixed-length patterns in WzorceNipNumer
        /// cover one by one.
        /// </summary>
        public string NipRegex { get; } = "\\d{8,10}";
        public List<string> RegioReplace { get; } = new List<string> { "CZ" };
        /// <summary>
        /// Every entry is exactly nine digits long.
        /// </summary>
        public string[] Wykluczenia { get; } = new string[] { "111111111", "222222222", "333333333", "444444444", "555555555", "666666666", "777777777", "888888888", "999999999", "000000000", "012345678", "123456789" };
        public List<string> Data_patterns { get; } = new List<string> { "datum" };
        #endregion
        #region "Vat"
        public decimal[] Stawki_vat => new decimal[] { 0.21m, 0.15m, 0.10m };
        public Dictionary<decimal, List<string>> Search_words => new Dictionary<decimal, List<string>>() {
            { -1, new List<string>(){ "zw", "zw.", "nd" } },
            { -2, new(){ "np" } }
        };
        #endregion

        #region "Zakres dozwolonych kw0t na pozycje"
        /// <summary>
        /// Keyed by the same three rates as Stawki_vat, so a lookup by any of those rates finds an
        /// entry in this table and in DELTA_KWOTY_OD1000.
        /// </summary>
        public Dictionary<decimal, decimal> DELTA_KWOTY_DO1000 => new Dictionary<decimal, decimal>()
        {
            { 0.21m, 0.009m },
            { 0.15m, 0.005m },
            { 0.10m, 0.005m }
        };
        /// <summary>
        /// Uses 0.05 for every rate, while the table above uses 0.009 for 0.21 and 0.005 for the
        /// other two.
        /// </summary>
        public Dictionary<decimal, decimal> DELTA_KWOTY_OD1000 => new Dictionary<decimal, decimal>()
        {
            { 0.21m, 0.05m },
            { 0.15m, 0.05m },
            { 0.10m, 0.05m }
        };
        #endregion
    }
}
