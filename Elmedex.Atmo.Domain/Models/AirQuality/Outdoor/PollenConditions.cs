/*
 * Maps the daily pollen reply, nested as pollen_daily → response → data, with one PollenConditions
 * per day. Each day maps a pollen type name to a Pollen, which records whether it is in season,
 * whether data exists, and its index value, category and colour. An error object may come back in
 * place of data.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class Pollen : Attachable
    {
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("in_season")]
        public bool InSeason { get; set; }

        [JsonProperty("data_available")]
        public bool DataAvailable { get; set; }

        [JsonProperty("index")]
        public PollenIndex Index { get; set; }
    }

    public class PollenConditions
    {
        [JsonProperty("date")]
        public DateTime DateTime { get; set; }

        [JsonProperty("types")]
        public IDictionary<string, Pollen> Pollens { get; set; }
    }

    public class PollenIndex
    {
        /// <summary>
        /// Value and Category are nullable, so they stay null when the reply omits them or sends
        /// null.
        /// </summary>
        [JsonProperty("value")]
        public int? Value { get; set; }

        [JsonProperty("category")]
        public PollenQuality? Category { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }
    }

    public class PollenAPIResponse
    {
        [JsonProperty("pollen_daily")]
        public PollenResponse PollenResponse { get; set; }
        
        [JsonProperty("error")]
        public PollenError Error { get; set; }
    }

    public class PollenResponse
    {
        [JsonProperty("response")]
        public PollenData Data { get; set; }
    }

    public class PollenData
    {
        [JsonProperty("data")]
        public PollenConditions[] PollenConditions { get; set; }
    }

    public class PollenError
    {
        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
