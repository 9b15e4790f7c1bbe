/*
 * Maps the vehicle list: VehicleRequest holds a status and string-keyed entries, each wrapping one
 * Vehicle with its id, name and register value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.MojeBiuro.Class
{
    public class Vehicle
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("register")]
        public string Register { get; set; }
    }

    public class TheVehicle
    {
        [JsonProperty("vehicle")]
        public Vehicle Vehicle { get; set; }
    }

    public class VehicleRequest
    {
        [JsonProperty("status")]
        public Status Status { get; set; }

        /// <summary>
        /// Starts empty, so a response without vehicles leaves an empty collection rather than
        /// null.
        /// </summary>
        [JsonProperty("vehicles")]
        public Dictionary<string, TheVehicle> Vehicles { get; set; } = new Dictionary<string, TheVehicle>();
    }
}
