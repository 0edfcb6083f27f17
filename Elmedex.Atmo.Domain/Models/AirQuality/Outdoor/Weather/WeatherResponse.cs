/*
 * Middle layer whose response property holds the current WeatherConditions.
 */
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class WeatherResponse
    {
        [JsonProperty("response")]
        public WeatherConditions WeatherConditions { get; set; }
    }
}
