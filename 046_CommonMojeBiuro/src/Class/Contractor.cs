/*
 * Describes a contractor record and the response that returns contractors, mapped to JSON keys by
 * JsonProperty. Linked records such as the reference company or price group are held as IdObj,
 * which carries only a numeric id. ContractorRequest pairs the status code with a string-keyed
 * dictionary of entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Common.MojeBiuro.Class
{
    /// <summary>
    /// Inherits the errors dictionary from ErrorsRequest, so validation errors returned for this
    /// contractor deserialize into the same object as its fields.
    /// </summary>
    public class Contractor : ErrorsRequest
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("altname")]
        public string Altname { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("nip")]
        public string Nip { get; set; }

        [JsonProperty("contact_name")]
        public string ContactName { get; set; }

        [JsonProperty("contact_zip")]
        public string ContactZip { get; set; }

        [JsonProperty("contact_country")]
        public string ContactCountry { get; set; }

        /// <summary>
        /// Starts as "custom" rather than null, so a contractor built in code sends that value
        /// unless the caller overwrites it.
        /// </summary>
        [JsonProperty("tax_id_type")]
        public string TaxIdType { get; set; } = "custom";

        [JsonProperty("payment_method")]
        public string PaymentMethod { get; set; }

        /// <summary>
        /// A plain int, so when the key is absent it stays 0 rather than null.
        /// </summary>
        [JsonProperty("payment_days")]
        public int PaymentDays { get; set; }

        [JsonProperty("buyer")]
        public long Buyer { get; set; }

        [JsonProperty("seller")]
        public long Seller { get; set; }

        [JsonProperty("remind")]
        public long Remind { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("reference_company")]
        public IdObj ReferenceCompany { get; set; }

        [JsonProperty("translation_language")]
        public IdObj TranslationLanguage { get; set; }

        [JsonProperty("company_account")]
        public IdObj CompanyAccount { get; set; }

        [JsonProperty("good_price_group")]
        public IdObj GoodPriceGroup { get; set; }

        [JsonProperty("invoice_description")]
        public IdObj InvoiceDescription { get; set; }

        [JsonProperty("shop_buyer")]
        public IdObj ShopBuyer { get; set; }
    }

    public class ContractorRequest
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        /// <summary>
        /// Initialized empty, so when the response lacks the contractors key, readers get an empty
        /// collection instead of null.
        /// </summary>
        [JsonProperty("contractors")]
        public Dictionary<string, The0> Contractors { get; set; } = new Dictionary<string, The0>();
    }
}
