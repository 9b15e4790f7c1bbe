/*
 * JSON models for a bank-account check reply. CheckBankAccountRoot wraps the "result" object,
 * whose three fields, accountAssigned included, are all kept as strings.
 */
using Newtonsoft.Json;

namespace Meltalix.Business.ExternalApiResults
{
    public class CheckBankAccountResult
    {
        [JsonProperty("accountAssigned")]
        public string AccountAssigned { get; set; }
        [JsonProperty("requestDateTime")]
        public string RequestDateTime { get; set; }
        [JsonProperty("requestId")]
        public string RequestId { get; set; }
    }

    public class CheckBankAccountRoot
    {
        [JsonProperty("result")]
        public CheckBankAccountResult Result { get; set; }
    }
}
