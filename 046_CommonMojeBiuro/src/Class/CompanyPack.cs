/*
 * Holds one company subscription pack as read from JSON, with each property bound to a snake_case
 * key by JsonProperty; the three timestamps are read as DateTimeOffset, so their offsets are kept.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class CompanyPack
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("pack")]
        public string Pack { get; set; }

        [JsonProperty("months")]
        public long Months { get; set; }

        [JsonProperty("expiration_date")]
        public DateTimeOffset ExpirationDate { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }

        [JsonProperty("modified")]
        public DateTimeOffset Modified { get; set; }
    }
}
