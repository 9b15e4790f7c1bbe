using Meltalix.Data.AiItems;
using Meltalix.DB.Model;
using Meltalix.Lang;
using RestSharp;
using System;
using System.Net.Http;
using System.Net.Security;

namespace Meltalix.Business.ExternalApi
{
    public static class ExtApiMeltalix
    {
        /// <summary>
        /// Method converts decimal to string with appropriate format
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static string Decimal2Str(this decimal v)
        {
            // ToString uses the current culture, so under a comma-decimal culture 12,50 becomes
            // "12.50". The default format has no group separators to worry about.
            return v.ToString().Replace(",", ".");
        }
    }
}
