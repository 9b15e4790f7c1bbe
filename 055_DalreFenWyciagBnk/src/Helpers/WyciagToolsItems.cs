using DalreFen.Core;
using DalreFen.WyciagBnk.Langs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.WyciagBnk.Helpers
{
    /// <summary>
    /// Odczyt elementów linii wyciągu: kwot ("1 234,56", "-50,00", "1,234.56"), dat ("31.03.2024",
    /// "2024-03-31"), sald, rodzajów operacji, nazw i adresów. Metody z "ref" usuwają z tekstu to,
    /// co odczytały. Słowa bierze z Vars.LangItem (po polsku, gdy nie ustawiono).
    /// </summary>
    public static class WyciagToolsItems
    {
        static readonly Regex kwota = new Regex(@"(?<![\d.,])(?:[-−]\s?)?(?:(?:\d{1,3}(?:[ \u00A0.]\d{3})+|\d+),\d{2}(?!\d)|(?:\d{1,3}(?:,\d{3})+|\d+)\.\d{2}(?![\d.]))");
        static readonly Regex dataDMR = new Regex(@"(?<!\d)(\d{2})[.\-/](\d{2})[.\-/](\d{4})(?!\d)");
        static readonly Regex dataRMD = new Regex(@"(?<!\d)(\d{4})[.\-/](\d{2})[.\-/](\d{2})(?!\d)");

        static ILangItem Lang => Vars.LangItem ?? LangManager.InitLang(Languages.Unknow);

        public static List<decimal> GetAmountsByText(ref string text)
        {
            List<decimal> list = new List<decimal>();
            if (string.IsNullOrEmpty(text))
                return list;
            foreach (Match m in kwota.Matches(text))
                list.Add(ParseKwota(m.Value));
            text = kwota.Replace(text, " ");
            return list;
        }

        /// <summary>
        /// Kwoty linii według pozycji (indeksu znaku), linia bez zmian.
        /// </summary>
        public static Dictionary<int, decimal> GetPozKwotByLine(string line)
        {
            Dictionary<int, decimal> list = new Dictionary<int, decimal>();
            if (string.IsNullOrEmpty(line))
                return list;
            foreach (Match m in kwota.Matches(line))
                list.Add(m.Index, ParseKwota(m.Value));
            return list;
        }

        /// <summary>
        /// Daty linii według pozycji; z tekstu są usuwane.
        /// </summary>
        public static Dictionary<int, DateTime> GetDatyByLine(ref string text, Languages lang = Languages.Unknow)
        {
            Dictionary<int, DateTime> daty = new Dictionary<int, DateTime>();
            if (string.IsNullOrEmpty(text))
                return daty;
            foreach (Match m in dataDMR.Matches(text))
                AddData(daty, m.Index, m.Groups[3].Value, m.Groups[2].Value, m.Groups[1].Value);
            foreach (Match m in dataRMD.Matches(text))
                AddData(daty, m.Index, m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value);
            text = dataRMD.Replace(dataDMR.Replace(text, " "), " ");
            return daty.OrderBy(d => d.Key).ToDictionary(d => d.Key, d => d.Value);
        }

        public static List<int> GetPozDatyByLine(string line, Languages lang)
        {
            return GetDatyByLine(ref line, lang).Keys.ToList();
        }

        /// <summary>
        /// Daty linii okresu wyciągu ("Okres: 01.03.2024 - 31.03.2024"); pusta lista dla innych
        /// linii.
        /// </summary>
        public static List<DateTime> GetDatesOkres(string line)
        {
            if (!IsMatch(line, Lang.OkresWords))
                return new List<DateTime>();
            return GetDatyByLine(ref line).Values.ToList();
        }

        public static bool IsEndPage(string line, string[] endPageWords)
        {
            if (string.IsNullOrEmpty(line))
                return false;
            if (endPageWords != null && endPageWords.Any(w => line.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) > -1))
                return true;
            return IsMatch(line, Lang.EndPageWords);
        }

        public static bool IsSaldoPocz(this string line)
        {
            return IsMatch(line, Lang.SaldoPoczWords);
        }

        public static bool IsSaldoKon(this string line)
        {
            return IsMatch(line, Lang.SaldoKonWords);
        }

        /// <summary>
        /// Usuwa z linii kwotę stojącą za słowem VAT ("w tym VAT 23,00"); true, gdy ją usunięto.
        /// </summary>
        public static bool KwotaVatByLine(ref string line)
        {
            if (string.IsNullOrEmpty(line))
                return false;
            foreach (string w in Lang.VatWords)
            {
                Match mv = Regex.Match(line, w, RegexOptions.IgnoreCase);
                if (!mv.Success)
                    continue;
                Match mk = kwota.Match(line, mv.Index + mv.Length);
                if (mk.Success)
                {
                    line = line.Remove(mk.Index, mk.Length).Insert(mk.Index, " ");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rodzaj operacji (nazwa z listy języka); orgTyp to tekst, w którym go znaleziono, a w
        /// tekście zostaje w jego miejscu "#". Pusty, gdy tekst nie ma rodzaju operacji.
        /// </summary>
        public static string GetTypeOperation(ref string txt, out string orgTyp)
        {
            orgTyp = string.Empty;
            if (string.IsNullOrEmpty(txt))
                return string.Empty;
            foreach (var typ in Lang.TypyOperacji)
            {
                foreach (string p in typ.Value)
                {
                    Match m = Regex.Match(txt, p, RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        orgTyp = m.Value;
                        txt = txt.Remove(m.Index, m.Length).Insert(m.Index, "#");
                        return typ.Key;
                    }
                }
            }
            return string.Empty;
        }

        public static bool IsTypeOperation(string txt)
        {
            return !string.IsNullOrEmpty(txt) && Lang.TypyOperacji.Values.Any(p => IsMatch(txt, p));
        }

        /// <summary>
        /// Nazwa i adres kontrahenta z tekstu w liniach ("\n"): adres to kolejne linie z kodem
        /// pocztowym lub ulicą, nazwa to linia nad nimi (albo tekst przed adresem w tej samej linii).
        /// Zwraca [nazwa, linie adresu...] i usuwa je z tekstu; pusta lista, gdy adresu nie ma.
        /// </summary>
        public static List<string> GetNameAddressByText(ref string text)
        {
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(text))
                return result;
            List<string> lines = text.Split('\n').Select(l => l.Trim()).ToList();
            int first = lines.FindIndex(l => IsMatch(l, Lang.AdresPatterns));
            if (first < 0)
                return result;
            int last = first;
            while (last + 1 < lines.Count && IsMatch(lines[last + 1], Lang.AdresPatterns))
                last++;
            List<string> adres = lines.GetRange(first, last - first + 1);
            int name = first - 1;
            while (name >= 0 && (lines[name].Length == 0 || lines[name] == "#"))
                name--;
            if (name >= 0)
            {
                result.Add(lines[name]);
                lines.RemoveRange(first, last - first + 1);
                lines.RemoveAt(name);
            }
            else
            {
                // Nazwa przed adresem w tej samej linii: "Jan Kowalski ul. Polna 1".
                int start = Lang.AdresPatterns.Select(p => Regex.Match(adres[0], p, RegexOptions.IgnoreCase)).Where(m => m.Success).Min(m => m.Index);
                if (start == 0)
                    return result;
                result.Add(adres[0].Substring(0, start).Trim());
                adres[0] = adres[0].Substring(start).Trim();
                lines.RemoveRange(first, last - first + 1);
            }
            result.AddRange(adres);
            text = string.Join("\n", lines);
            return result;
        }

        /// <summary>
        /// Numer NRB do pokazania: "61 1090 1014 0000 0712 1981 2874"; inny tekst bez zmian.
        /// </summary>
        public static string GetNrKontaFormat(string nr)
        {
            string cyfry = Regex.Replace(nr ?? string.Empty, @"[^\d]", "");
            if (cyfry.Length != 26)
                return nr;
            return cyfry.Substring(0, 2) + " " + string.Join(" ", Enumerable.Range(0, 6).Select(i => cyfry.Substring(2 + i * 4, 4)));
        }

        static decimal ParseKwota(string s)
        {
            s = Regex.Replace(s, @"[\s\u00A0]", "").Replace('−', '-');
            // Separator dziesiętny to ostatni znak przed dwiema cyframi; pozostałe kropki i
            // przecinki grupują tysiące.
            string calosc = s.Substring(0, s.Length - 3).Replace(".", "").Replace(",", "");
            return decimal.Parse(calosc + "." + s.Substring(s.Length - 2), CultureInfo.InvariantCulture);
        }

        static void AddData(Dictionary<int, DateTime> daty, int poz, string rok, string mies, string dzien)
        {
            if (DateTime.TryParseExact(rok + mies + dzien, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
                daty[poz] = dt;
        }

        internal static bool IsMatch(string txt, string[] patterns)
        {
            return !string.IsNullOrEmpty(txt) && patterns.Any(p => Regex.IsMatch(txt, p, RegexOptions.IgnoreCase));
        }
    }
}
