/*
 * Extension methods that format dates in the yyyy-MM-dd pattern; the nullable variant returns an
 * empty string instead of throwing when no value is set.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;


namespace Meltalix.Business.ExternalApi
{
    public static class ExtApiTools
    {
        static readonly string DATE_FORMAT = "yyyy-MM-dd";

        public static string Date2String(this DateTime dt)
        {
            return dt.ToString(DATE_FORMAT);
        }

        public static string Date2StringApi(this DateTime? dt)
        {
            return dt.HasValue ? dt.Value.ToString(DATE_FORMAT) : string.Empty;
        }
    }
}
