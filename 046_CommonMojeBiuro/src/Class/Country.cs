/*
 * Maps the declaration-country listing: each dictionary entry wraps one Country together with the
 * limit, page and total paging values that arrive alongside it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class Country
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }
    }

    public class TheDc
    {
        /// <summary>
        /// The JSON key is declaration_country while the property is named Country, so the C# name
        /// differs from the wire name.
        /// </summary>
        [JsonProperty("declaration_country")]
        public Country Country { get; set; }

        [JsonProperty("limit")]
        public long Limit { get; set; }

        [JsonProperty("page")]
        public long Page { get; set; }

        [JsonProperty("total")]
        public long Total { get; set; }
    }

    public class CountryRequest
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("declaration_countries")]
        public Dictionary<string, TheDc> DeclarationCountries { get; set; } = new Dictionary<string, TheDc>();
    }
}
