/*
 * Wraps the "baqi" index of an outdoor air-quality reply. It derives three values from it: a
 * pollutant enum from the dominant-pollutant text, a five-step quality band, and a score inverted
 * onto a 0–100 scale where lower is better.
 */
using Elmedex.Atmo.Domain.Enums;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class AqiIndex
    {
        [JsonProperty("baqi")]
        public BreezomterAQI Baqi { get; set; }
    }

    public class BreezomterAQI
    {
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("aqi")]
        public int BreezometerAqi { get; set; }

        [JsonProperty("aqi_display")]
        public int AqiDisplay { get; set; }

        [JsonProperty("color")]
        public string Color { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("dominant_pollutant")]
        public string DominantPollutant { get; set; }
        public PollutantType DominantPollutantType
        {
            get
            {
                // DominantPollutant must be non-null. "pm2.5" and "pm25" both map to pm25, and any
                // unrecognised name falls back to co.
                switch (DominantPollutant.ToLowerInvariant())
                {
                    case "pm2.5":
                    case "pm25":
                        return PollutantType.pm25;
                    case "pm10":
                        return PollutantType.pm10;
                    case "o3":
                        return PollutantType.o3;
                    case "co":
                        return PollutantType.co;
                    case "no2":
                        return PollutantType.no2;
                    case "so2":
                        return PollutantType.so2;
                    default:
                        return PollutantType.co;
                }
            }
        }

        public Enums.AirQuality AirQuality
        {
            get
            {
                // The bands use strict greater-than, so 80 is Fair, 81 is Excellent, 75 is Fair
                // and 20 or below is Poor.
                if (BreezometerAqi > 80)
                {
                    return Enums.AirQuality.Excellent;
                }
                else if (BreezometerAqi > 60)
                {
                    return Enums.AirQuality.Fair;

                }
                else if (BreezometerAqi > 40)
                {
                    return Enums.AirQuality.Moderate;
                }
                else if (BreezometerAqi > 20)
                {
                    return Enums.AirQuality.Low;
                }
                else
                {
                    return Enums.AirQuality.Poor;
                }
            }
        }
        public int AtmoAqi
        {
            get
            {
                // Flips the scale, e.g. an index of 72 becomes 28.
                return 100 - BreezometerAqi;
            }
        }
    }
}
