/*
 * Middle layer whose response property holds the forecast and its days.
 */
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class WeatherForecastResponse
    {
        [JsonProperty("response")]
        public WeatherForecast Response { get; set; }
    }
}
