using System.Text.RegularExpressions;

namespace Common.Functions.Validators
{
    public static class NrDowoduOsobistegoValidator
    {
        private static readonly int[] Wagi = { 7, 3, 1, 0, 7, 3, 1, 7, 3 };

        /// <summary>
        /// Polish ID card number: three letters (the series) and six digits, spaces skipped; the
        /// first digit checks the rest (letters count A=10 .. Z=35, weights 7,3,1,7,3,1,7,3).
        /// </summary>
        public static bool IsValid(string nr)
        {
            if (string.IsNullOrEmpty(nr))
                return false;
            string s = nr.Replace(" ", "").ToUpperInvariant();
            if (!Regex.IsMatch(s, "^[A-Z]{3}[0-9]{6}$"))
                return false;
            int suma = 0;
            for (int i = 0; i < 9; i++)
            {
                int v = char.IsLetter(s[i]) ? s[i] - 'A' + 10 : s[i] - '0';
                suma += v * Wagi[i];
            }
            return suma % 10 == s[3] - '0';
        }
    }
}
