/*
 * Shapes the error part of a response: ErrorsRequest holds errors keyed by int, each wrapping an
 * Error with the failing field, message and the method name and parameters.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class Error
    {
        [JsonProperty("field")]
        public string Field { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("method")]
        public MethodErr Method { get; set; }

        public override string ToString()
        {
            // Formats as "Pole: field - message, name(parameters)"; for field nip, message
            // required, method add and parameters x it gives "Pole: nip - required, add(x)".
            return $"Pole: {this.Field} - {this.Message}, {this.Method.Name}({this.Method.Parameters})";
        }
    }

    public class MethodErr
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("parameters")]
        public string Parameters { get; set; }
    }

    public class TheError
    {
        [JsonProperty("error")]
        public Error Error { get; set; }
    }

    public class ErrorsRequest
    {
        [JsonProperty("errors")]
        public Dictionary<int, TheError> Errors { get; set; }
    }

}
