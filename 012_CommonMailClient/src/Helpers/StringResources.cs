/*
 * Resolves a text by name, reading the same-named public static field of StringResourcesEn through
 * reflection.
 */
using System.Reflection;

namespace Common.MailClient.Helpers
{
    public class StringResources
    {
        public static string Get(string name)
        {
            return GetDefault(name);
        }

        private static string GetDefault(string name)
        {
            var f = typeof(StringResourcesEn).GetField(name);
            // Interpolation turns a null field value into an empty string.
            return $"{f.GetValue(null)}";
        }
    }
}
