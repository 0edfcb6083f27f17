/*
 * Top-level current weather payload; the conditions sit under weather_current, then under
 * response.
 */
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class WeatherCurrentAPIResponse
    {
        [JsonProperty("weather_current")]
        public WeatherResponse Response { get; set; }
    }
}
