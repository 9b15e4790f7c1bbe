/*
 * Converts loosely typed values, such as database fields or XML text, into int, decimal, double,
 * bool, string or DateTime, and maps null and DBNull to a default instead of failing. The numeric
 * parsers first rewrite the text: of the separator that is not the culture's, only the last
 * occurrence is kept, and it becomes the culture's decimal separator. They then parse with
 * TryParse, so text that can't be parsed yields zero.
 */
using System;
using System.Globalization;

namespace ResourceServer.Helpers
{
  [System.ComponentModel.Localizable(false)]
  internal static class ObjectExtensions
  {
    [System.ComponentModel.Localizable(false)]
    public static int ToInteger(this Object source)
    {
      if ((source == null) || (source is DBNull))
        return 0;
      var result = 0;

      var strDecimal = source.ToString();
      if (StringExtensions.IsNullOrEmpty(strDecimal))
        return 0;

      // Example under a '.' culture: "1,234,5" loses all but its last comma, giving "1234,5", and
      // then becomes "1234.5"; under a ',' culture, "1.5" becomes "1,5". A culture with any other
      // separator skips both branches.
      var dpt = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      if (dpt.Equals("."))
      {
        strDecimal = StringExtensions.ReplaceAllButLast(strDecimal, ",", "");
        strDecimal = strDecimal.Replace(",", ".");
      }
      else if (dpt.Equals(","))
      {
        strDecimal = StringExtensions.ReplaceAllButLast(strDecimal, ".", "");
        strDecimal = strDecimal.Replace(".", ",");
      }

      // Text with a decimal part is parsed as decimal and rounded with Math.Round's default
      // round-to-even rule, so "2.5" gives 2 and "3.5" gives 4; Convert.ToInt32 throws
      // OverflowException beyond the int range.
      if (strDecimal.Contains(dpt))
      {
        var dec = default(decimal);
        decimal.TryParse(strDecimal, out dec);
        result = Convert.ToInt32(Math.Round(dec));
      }
      else
      {
        int.TryParse(strDecimal, out result);
      }

      return result;
    }

    public static string ParseToString(this Object source)
    {
      if ((source == null) || (source is DBNull))
        return string.Empty;
      return source.ToString();
    }

    [System.ComponentModel.Localizable(false)]
    public static decimal ToDecimal(this Object source)
    {
      if ((source == null) || (source is DBNull))
        return decimal.Zero;

      var strDecimal = source.ToString();
      if (StringExtensions.IsNullOrEmpty(strDecimal))
        return decimal.Zero;

      var dpt = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      if (dpt.Equals("."))
      {
        strDecimal = StringExtensions.ReplaceAllButLast(strDecimal, ",", "");
        strDecimal = strDecimal.Replace(",", ".");
      }
      else if (dpt.Equals(","))
      {
        strDecimal = StringExtensions.ReplaceAllButLast(strDecimal, ".", "");
        strDecimal = strDecimal.Replace(".", ",");
      }

      var result = default(decimal);
      decimal.TryParse(strDecimal, out result);

      return result;
    }

    [System.ComponentModel.Localizable(false)]
    public static double ToDoubleSpec(this Object source)
    {
      if ((source == null) || (source is DBNull))
        return 0;

      var strDecimal = source.ToString();
      if (StringExtensions.IsNullOrEmpty(strDecimal))
        return 0;

      var dpt = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      if (dpt.Equals("."))
      {
        strDecimal = StringExtensions.ReplaceAllButLast(strDecimal, ",", "");
        strDecimal = strDecimal.Replace(",", ".");
      }
      else if (dpt.Equals(","))
      {
        strDecimal = StringExtensions.ReplaceAllButLast(strDecimal, ".", "");
        strDecimal = strDecimal.Replace(".", ",");
      }

      var result = 0.0;
      double.TryParse(strDecimal, out result);

      return result;
    }

    public static bool ToBoolean(this Object source)
    {
      if ((source == null) || (source is DBNull))
        return false;

      // Only "true" or "1", ignoring case and surrounding spaces, give true; "yes" or "2" give
      // false.
      var value = (source.ToString() ?? "").Trim().ToLower();
      return (value == "true" || value == "1");
    }

    public static int ToInt(this Object value)
    {
      return ToInteger(value);
    }

    public static double ToDouble(this Object source)
    {
      if ((source == null) || (source is DBNull))
        return 0;
      var result = 0.0;
      double.TryParse(source.ToString(), out result);
      return result;
    }

    public static DateTime ToDate(this Object source)
    {
      // 1899-12-30 is the OLE Automation date zero; other values go through Convert.ToDateTime,
      // which throws on text it can't parse.
      if ((source == null) || (source is DBNull))
        return new DateTime(1899, 12, 30, 0, 0, 0);
      return Convert.ToDateTime(source);
    }
  }
}
