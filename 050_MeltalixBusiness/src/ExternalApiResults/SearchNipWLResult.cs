/*
 * Newtonsoft.Json models for two replies. In the first region, SearchNipWLRoot holds a result, and
 * the result holds a subject together with the request id and time. The subject carries names,
 * identifiers, addresses, account numbers, representatives, and registration, removal and
 * restoration dates and bases. The second region maps a VAT lookup reply with a target name, VAT
 * number, address and processing date.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Meltalix.Business.ExternalApiResults
{
    #region json model

    /// <summary>
    /// If "result" is missing from the JSON, Result stays null, and so does everything below it.
    /// </summary>
    public class SearchNipWLRoot
    {
        [JsonProperty("result")]
        public ResultSearchNipWL Result;
    }

    public class RepresentativeSearchNipWL
    {
        [JsonProperty("firstName")]
        public string FirstName;
        [JsonProperty("lastName")]
        public string LastName;
        [JsonProperty("nip")]
        public string Nip;
        [JsonProperty("companyName")]
        public string CompanyName;
    }

    /// <summary>
    /// Most members here are public fields. StatusVat is the only property and the only member with
    /// a default, so it is empty rather than null when absent. All dates stay as unparsed strings.
    /// </summary>
    public class SubjectSearchNipWL
    {
        /// <summary>
        /// AuthorizedClerks and Partners are lists of object, so each element is kept in Json.NET's
        /// untyped form rather than in a model class.
        /// </summary>
        [JsonProperty("authorizedClerks")]
        public List<object> AuthorizedClerks;
        [JsonProperty("statusVat")]
        public string StatusVat { get; set; } = string.Empty;
        [JsonProperty("regon")]
        public string Regon;
        [JsonProperty("restorationDate")]
        public string RestorationDate;
        [JsonProperty("workingAddress")]
        public string WorkingAddress;
        /// <summary>
        /// HasVirtualAccounts is false when the key is absent.
        /// </summary>
        [JsonProperty("hasVirtualAccounts")]
        public bool HasVirtualAccounts;
        [JsonProperty("krs")]
        public string Krs;
        [JsonProperty("restorationBasis")]
        public string RestorationBasis;
        [JsonProperty("accountNumbers")]
        public List<string> AccountNumbers;
        [JsonProperty("registrationDenialBasis")]
        public string RegistrationDenialBasis;
        [JsonProperty("nip")]
        public string Nip;
        [JsonProperty("removalDate")]
        public string RemovalDate;
        [JsonProperty("partners")]
        public List<object> Partners;
        [JsonProperty("name")]
        public string Name;
        [JsonProperty("registrationLegalDate")]
        public string RegistrationLegalDate;
        [JsonProperty("removalBasis")]
        public string RemovalBasis;
        [JsonProperty("pesel")]
        public string Pesel;
        /// <summary>
        /// Each representative entry maps to RepresentativeSearchNipWL; the list is null when the
        /// key is absent.
        /// </summary>
        [JsonProperty("representatives")]
        public List<RepresentativeSearchNipWL> Representatives;
        [JsonProperty("residenceAddress")]
        public string ResidenceAddress;
        [JsonProperty("registrationDenialDate")]
        public string RegistrationDenialDate;
    }

    public class ResultSearchNipWL
    {
        [JsonProperty("subject")]
        public SubjectSearchNipWL Subject;
        [JsonProperty("requestDateTime")]
        public string RequestDateTime;
        [JsonProperty("requestId")]
        public string RequestId;
    }

    #endregion

    #region api model
    public class Address
    {
        [JsonProperty("line1")]
        public string Line1 { get; set; }
        [JsonProperty("postcode")]
        public string Postcode { get; set; }
        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }
    }

    public class Target
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("vatNumber")]
        public string VatNumber { get; set; }
        [JsonProperty("address")]
        public Address Address { get; set; }
    }

    /// <summary>
    /// Top of the second model: a target and a processing date.
    /// </summary>
    public class Root
    {
        [JsonProperty("target")]
        public Target Target { get; set; }
        /// <summary>
        /// Unlike the string dates above, ProcessingDate is parsed by Json.NET; when it is absent
        /// it stays at DateTime.MinValue.
        /// </summary>
        [JsonProperty("processingDate")]
        public System.DateTime ProcessingDate { get; set; }
    }

    #endregion
}
