using System.Linq;

namespace Common.Functions.Validators
{
    public static class UeCodeValidator
    {
        /// <summary>
        /// Member states of the EU as VIES names them (Greece EL, Northern Ireland XI).
        /// </summary>
        private static readonly string[] KodyUe =
        {
            "AT", "BE", "BG", "CY", "CZ", "DE", "DK", "EE", "EL", "ES", "FI", "FR", "HR", "HU",
            "IE", "IT", "LT", "LU", "LV", "MT", "NL", "PL", "PT", "RO", "SE", "SI", "SK", "XI"
        };

        public static bool IsUECode(this string kod)
        {
            return !string.IsNullOrEmpty(kod) && KodyUe.Contains(kod.Trim().ToUpperInvariant());
        }
    }
}
