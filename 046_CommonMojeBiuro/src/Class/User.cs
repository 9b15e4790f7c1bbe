/*
 * Gathers shared response pieces: Status holds the code returned with each request, Parameters the
 * limit, page and total values, and UserCompany links a user, warehouse and company with a right
 * string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class Status
    {
        [JsonProperty("code")]
        public string Code { get; set; }
    }

    public class Parameters
    {
        [JsonProperty("limit")]
        public long Limit { get; set; }

        [JsonProperty("page")]
        public long Page { get; set; }

        [JsonProperty("total")]
        public long Total { get; set; }
    }

    public class UserCompany
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("right")]
        public string Right { get; set; }

        [JsonProperty("user")]
        public IdObj User { get; set; }

        [JsonProperty("warehouse")]
        public IdObj Warehouse { get; set; }

        [JsonProperty("company")]
        public Company Company { get; set; }
    }

    /// <summary>
    /// Used across these classes for references that carry only an id; inheriting ErrorsRequest
    /// lets a rejected reference bring its own errors.
    /// </summary>
    public class IdObj : ErrorsRequest
    {
        [JsonProperty("id")]
        public long Id { get; set; }
    }

    public class UserCompanyRequest
    {
        /// <summary>
        /// Not initialized, so it stays null when the key is missing.
        /// </summary>
        [JsonProperty("user_companies")]
        public Dictionary<string, The0> UserCompanies { get; set; }

        [JsonProperty("status")]
        public Status Status { get; set; }

    }

}
