/*
 * Top-level daily forecast payload, read from the weather_forecasts_daily property.
 */
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class WeatherForecastAPIResponse
    {
        [JsonProperty("weather_forecasts_daily")]
        public WeatherForecastResponse WeatherForecast { get; set; }
    }
}
