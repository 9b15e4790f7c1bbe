/*
 * Adds string helpers: a null-or-empty test, replacement of every occurrence but the last, and
 * splitting on characters then rejoining.
 */
using System;
using System.Text;

namespace ResourceServer.Helpers
{
  internal static class StringExtensions
  {
    public static bool IsNullOrEmpty(this String s)
    {
      return String.IsNullOrEmpty(s);
    }

    public static string ReplaceAllButLast(this string str, string toReplace, string newValue)
    {
      if (IsNullOrEmpty(str))
        return str;

      var lastPost = str.LastIndexOf(toReplace, StringComparison.InvariantCulture);

      if (lastPost < 0)
        return str;

      // Replaces only inside the first lastPost characters, so "1,234,5" with ',' becomes
      // "1234,5".
      return new StringBuilder(str).Replace(toReplace, newValue, 0, lastPost).ToString();
    }

    public static String Replace(this String s, char[] separators, string newVal)
    {
      // Empty entries are dropped, so runs of separators collapse into one newVal.
      var temp = s.Split(separators, StringSplitOptions.RemoveEmptyEntries);
      return String.Join(newVal, temp);
    }
  }
}
