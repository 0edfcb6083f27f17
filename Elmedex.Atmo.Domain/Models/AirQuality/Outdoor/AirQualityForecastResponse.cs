/*
 * Maps the hourly air-quality forecast reply. The wrapper holds either forecast data or an error
 * object, and the forecast data nests as air_quality_hourly → response → data, a list of
 * conditions with one entry per forecast point.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class AirQualityForecastResponse
    {
        [JsonProperty("air_quality_hourly")]
        public AirQualityForecast AirQualityForecast { get; set; }

        /// <summary>
        /// Filled when the service returns an error message instead of data.
        /// </summary>
        [JsonProperty("error")]
        public ForecastError Error { get; set; }
    }

    public class AirQualityForecast
    {
        [JsonProperty("response")]
        public Response Response { get; set; }
    }

    public class Response
    {
        [JsonProperty("data")]
        public IList<OutdoorAirQualityConditions> Data { get; set; }
    }

    public class ForecastError
    {
        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
