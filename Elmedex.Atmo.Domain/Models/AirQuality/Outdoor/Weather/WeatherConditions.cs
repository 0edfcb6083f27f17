/*
 * Maps current weather conditions from snake_case JSON names onto typed members, so temperature,
 * wind and gust arrive as Temperature, Wind and Speed, which have conversion methods.
 */
using Elmedex.Atmo.Domain.Enums;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class WeatherConditions
    {
        [JsonProperty("icon_code")]
        public WeatherIconCode IconCode { get; set; }

        [JsonProperty("weather_text")]
        public string WeatherText { get; set; }

        [JsonProperty("temperature")]
        public Temperature Temperature { get; set; }

        [JsonProperty("precipitation")]
        public Precipitation Precipitation { get; set; }

        [JsonProperty("relative_humidity")]
        public double RelativeHumidity { get; set; }

        /// <summary>
        /// Wind holds its own speed and direction; WindGust is a bare Speed.
        /// </summary>
        [JsonProperty("wind")]
        public Wind Wind { get; set; }

        [JsonProperty("wind_gust")]
        public Speed WindGust { get; set; }

        /// <summary>
        /// Pressure and visibility use the plain ValueWithUnit type, not a unit-specific subclass.
        /// </summary>
        [JsonProperty("pressure")]
        public ValueWithUnit Pressure { get; set; }

        [JsonProperty("visibility")]
        public ValueWithUnit Visibility { get; set; }

        [JsonProperty("cloud_cover")]
        public double CloudCover { get; set; }

        [JsonProperty("is_day_time")]
        public bool IsDayTime { get; set; }

    }
}
