// Stand-in for the Optima host program's helpers (Optima.Common.Helpers): reading database values.
using System;
using System.Globalization;

namespace Optima.Common.Helpers
{
    public static class ObjectExtensions
    {
        /// <summary>null, DBNull or text that is not a whole number give 0.</summary>
        public static int ToInt(this object value)
        {
            if (value == null || value is DBNull)
                return 0;
            if (value is IConvertible && !(value is string))
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            int.TryParse(value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int result);
            return result;
        }

        /// <summary>Only "true" or "1" (any case, spaces ignored) and non-zero numbers count as true.</summary>
        public static bool ToBoolean(this object value)
        {
            if (value == null || value is DBNull)
                return false;
            if (value is bool b)
                return b;
            string s = value.ToString().Trim().ToLowerInvariant();
            return s == "true" || s == "1";
        }
    }
}
