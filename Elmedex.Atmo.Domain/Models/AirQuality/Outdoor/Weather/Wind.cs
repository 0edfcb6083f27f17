/*
 * Maps wind speed as a convertible Speed and wind direction as a double.
 */
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class Wind
    {
        [JsonProperty("speed")]
        public Speed Speed { get; set; }

        [JsonProperty("direction")]
        public double Direction { get; set; }
    }
}
