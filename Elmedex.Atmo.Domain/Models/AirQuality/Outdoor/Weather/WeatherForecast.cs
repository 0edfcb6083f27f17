/*
 * Holds the forecasts array of daily entries as a list of Day.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class WeatherForecast
    {
        [JsonProperty("forecasts")]
        public IList<Day> Forecasts { get; set; }
    }
}
