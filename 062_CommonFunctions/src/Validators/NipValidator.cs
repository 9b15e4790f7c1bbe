using System.Linq;

namespace Common.Functions.Validators
{
    public static class NipValidator
    {
        private static readonly int[] Wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

        /// <summary>
        /// Ten digits (dashes and spaces are skipped) whose checksum is right: the weighted sum of
        /// the first nine modulo 11 equals the last.
        /// </summary>
        public static bool IsValidNIP(string nip)
        {
            if (string.IsNullOrEmpty(nip))
                return false;
            string s = nip.Replace("-", "").Replace(" ", "");
            if (s.Length != 10 || !s.All(char.IsDigit))
                return false;
            int suma = 0;
            for (int i = 0; i < 9; i++)
                suma += (s[i] - '0') * Wagi[i];
            int kontrolna = suma % 11;
            return kontrolna != 10 && kontrolna == s[9] - '0';
        }
    }
}
