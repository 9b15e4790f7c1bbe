/*
 * Checks that a string has the shape of a single mail address: text, one @, and a domain
 * containing a dot.
 */
using System.Text.RegularExpressions;

namespace Common.MailClient.Helpers
{
    public class TextHelper
    {
        private static readonly Regex mailAddress = new Regex(@"^[^@\s<>(),;:""]+@[^@\s<>(),;:""]+\.[^@\s<>(),;:""]+$");

        public static bool IsMailAddressValid(string value)
        {
            return !string.IsNullOrEmpty(value) && mailAddress.IsMatch(value);
        }
    }
}
