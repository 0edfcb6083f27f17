/*
 * Maps a combined reply that may carry pollen, current air quality, current weather, the daily
 * weather forecast and the hourly air-quality forecast together. Required.Default lets any section
 * be missing or null without failing deserialization, so callers must check each one for null.
 */
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class AllOutdoorAirQualityDataResponse
    {
        [JsonProperty("pollen_daily", Required = Required.Default)]
        public PollenResponse PollenResponse { get; set; }

        [JsonProperty("air_quality", Required = Required.Default)]
        public AirQualityResponse AirQualityResponse { get; set; }

        [JsonProperty("weather_current", Required = Required.Default)]
        public WeatherResponse WeatherCurrent { get; set; }

        [JsonProperty("weather_forecasts_daily", Required = Required.Default)]
        public WeatherForecastResponse WeatherForecast { get; set; }

        [JsonProperty("air_quality_hourly", Required = Required.Default)]
        public AirQualityForecast AirQualityForecast { get; set; }
    }
}
