/*
 * Maps VAT codes with their rate, label, type and priority, plus a link to a declaration country
 * and a dictionary of period entries. VatCodeRequest returns them keyed by string together with
 * the status.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class VatCode
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        /// <summary>
        /// Read as decimal, so a rate in the JSON keeps its exact decimal digits.
        /// </summary>
        [JsonProperty("rate")]
        public decimal Rate { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("priority")]
        public long Priority { get; set; }

        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }

        [JsonProperty("modified")]
        public DateTimeOffset Modified { get; set; }

        [JsonProperty("declaration_country")]
        public IdObj DeclarationCountry { get; set; }

        [JsonProperty("vat_code_periods")]
        public Dictionary<string, The0> VatCodePeriods { get; set; }

    }

    public class VatCodePeriod
    {
        [JsonProperty("start")]
        public DateTimeOffset Start { get; set; }

        /// <summary>
        /// Stop is kept as the raw string while Start is parsed into DateTimeOffset, so callers
        /// must parse the end themselves.
        /// </summary>
        [JsonProperty("stop")]
        public string Stop { get; set; }
    }

    public class VatCodeRequest
    {
        [JsonProperty("vat_codes")]
        public Dictionary<string, The0> VatCodes { get; set; }

        [JsonProperty("status")]
        public Status Status { get; set; }

    }

}
