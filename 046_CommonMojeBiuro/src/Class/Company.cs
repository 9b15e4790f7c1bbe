using System.Collections.Generic;
using Newtonsoft.Json;

namespace Common.MojeBiuro.Class
{
    /// <summary>
    /// Company (firma) of the user: id, name, NIP and whether it pays VAT (1).
    /// </summary>
    public class Company
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("nip")]
        public string Nip { get; set; }

        [JsonProperty("vat_payer")]
        public long VatPayer { get; set; }
    }

    /// <summary>
    /// Response of one company's details, keyed by position like the other lists.
    /// </summary>
    public class CompanyRequest
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        [JsonProperty("companies")]
        public Dictionary<string, The0> Companies { get; set; } = new Dictionary<string, The0>();
    }

    /// <summary>
    /// Entry of a keyed list: the record sits under its own key (user_company, company,
    /// contractor, vat_code, vat_code_period); the others stay null.
    /// </summary>
    public class The0
    {
        [JsonProperty("user_company")]
        public UserCompany UserCompany { get; set; }

        [JsonProperty("company")]
        public Company Company { get; set; }

        [JsonProperty("contractor")]
        public Contractor Contractor { get; set; }

        [JsonProperty("vat_code")]
        public VatCode VatCode { get; set; }

        [JsonProperty("vat_code_period")]
        public VatCodePeriod VatCodePeriod { get; set; }
    }
}
