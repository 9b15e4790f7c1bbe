/*
 * Builds a regular expression that matches document numbers shaped like a given sample.
 * BuildPattern walks the sample once and emits one token from GetCharType for each run of
 * characters of the same kind. A run is digits, letters, one listed special character in brackets,
 * or any other character as itself. A sample made only of digits becomes a fixed-length digit
 * class instead.
 */
using System.Text;

namespace Meltalix.Data.Helpers
{
    public class PatternBuilder
    {
        private static readonly string[] special_char = new string[] { ".", "$", "^", "{", "[", "(", "|", ")", "*", "+", "?", "\\" };

        public static string BuildPattern(string numer)
        {
            StringBuilder sb = new StringBuilder();
            string typPrzycEtc = string.Empty;
            // For example, "FV/12/2023" gives "[a-zA-Z]+/\d+/\d+": the runs FV, 12 and 2023 each
            // emit one token, and each slash emits its own.
            for (int i = 0; i < numer.Length; i++)
            {
                if (i == 0)
                {
                    typPrzycEtc = GetCharType(numer[i]);
                    sb.Append(typPrzycEtc);
                    continue;
                }

                string w = GetCharType(numer[i]);
                // A character whose token equals the previous token adds nothing, so two identical
                // separators in a row also yield a single token.
                if (w != typPrzycEtc)
                {
                    sb.Append(w);
                    typPrzycEtc = w;
                }
            }

            // For example, "00123" gives "[0-9]{5}". An empty sample yields an empty pattern, and
            // a null sample throws on Length.
            if (sb.ToString() == @"\d+")
                return string.Format("[0-9]{{{0}}}", numer.Length);

            return sb.ToString();
        }

        private static string GetCharType(char c)
        {
            if (char.IsDigit(c))
                return @"\d+";
            if (char.IsLetter(c))
                return "[a-zA-Z]+";
            if (CharIsSpecial(c))
                return string.Format("[{0}]", c);

            return c.ToString();
        }

        /// <summary>
        /// Compares the character with each entry of special_char as a one-character string.
        /// </summary>
        private static bool CharIsSpecial(char c)
        {
            foreach (string chr in special_char)
            {
                if (c.ToString() == chr)
                    return true;
            }

            return false;
        }
    }
}
