/*
 * Maps JSON precipitation data: a probability as a double and a total with its unit.
 */
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class Precipitation
    {
        [JsonProperty("precipitation_probability")]
        public double PrecipitationProbability { get; set; }

        [JsonProperty("total_precipitation")]
        public ValueWithUnit TotalPrecipitation { get; set; }
    }
}
