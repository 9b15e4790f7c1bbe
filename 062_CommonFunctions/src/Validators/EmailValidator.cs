using System.Text.RegularExpressions;

namespace Common.Functions.Validators
{
    public static class EmailValidator
    {
        /// <summary>
        /// One address of the form name@domain.tld, without spaces.
        /// </summary>
        public static bool IsValidate(string email)
        {
            if (string.IsNullOrEmpty(email))
                return false;
            return Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s.]{2,}$");
        }
    }
}
