/*
 * Maps a JSON error body with code and message, both kept as strings and null when absent.
 */
using Newtonsoft.Json;

namespace Meltalix.Business.ExternalApiResults
{
    public class WLExceprion
    {
        [JsonProperty("code")]
        public string Code;
        [JsonProperty("message")]
        public string Message;
    }
}
