using System.Text.RegularExpressions;

namespace DalreFen.WyciagBnk.Items
{
    /// <summary>
    /// Numery rachunków (NRB, 26 cyfr, także z "PL", spacjami lub myślnikami) w tekście wyciągu.
    /// </summary>
    public static class NumerKonta
    {
        static readonly Regex nrb = new Regex(@"(?<![\dA-Z])(?:PL\s?)?(\d{2}(?:[ \-]?\d{4}){6})(?!\d)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Pierwszy numer z poprawną sumą kontrolną jako 26 cyfr; w linii zostaje w jego miejscu "#".
        /// Null, gdy linia go nie ma.
        /// </summary>
        public static string GetNrKontaZLini(ref string line)
        {
            if (string.IsNullOrEmpty(line))
                return null;
            foreach (Match m in nrb.Matches(line))
            {
                string nr = Regex.Replace(m.Groups[1].Value, @"[ \-]", "");
                if (!IsValid(nr))
                    continue;
                line = line.Remove(m.Index, m.Length).Insert(m.Index, "#");
                return nr;
            }
            return null;
        }

        /// <summary>
        /// Kod banku: pierwsze cztery cyfry numeru rozliczeniowego (cyfry 3-6 numeru NRB), np.
        /// 1020 dla "61 1020 ..."; 0, gdy numer nie ma 26 cyfr.
        /// </summary>
        public static int GetNrBanku(string nr)
        {
            nr = Regex.Replace(nr ?? string.Empty, @"[^\d]", "");
            return nr.Length == 26 ? int.Parse(nr.Substring(2, 4)) : 0;
        }

        /// <summary>
        /// Suma kontrolna IBAN: cyfry kontrolne i kod kraju (PL = 2521) przeniesione na koniec
        /// dają resztę 1 z dzielenia przez 97.
        /// </summary>
        static bool IsValid(string nr)
        {
            string s = nr.Substring(2) + "2521" + nr.Substring(0, 2);
            int mod = 0;
            foreach (char c in s)
                mod = (mod * 10 + (c - '0')) % 97;
            return mod == 1;
        }
    }
}
