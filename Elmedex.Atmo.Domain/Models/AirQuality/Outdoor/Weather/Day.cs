/*
 * Maps one daily forecast entry from JSON: its start date and its maximum UV index.
 */
using System;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class Day
    {
        [JsonProperty("start_date")]
        public DateTime Date { get; set; }

        [JsonProperty("max_uv_index")]
        public int MaxUVIndex { get; set; }
    }
}
