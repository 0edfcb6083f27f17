/*
 * Deserializes one history sample that holds the time spent at each of five dust indicator levels,
 * the peak dust reading, the fan speed and the mode. The methods turn these counts into a highest
 * active level, a time-weighted average level, a total time, and a blended fractional dust level.
 * The blended value combines the first two with the peak reading.
 */
using Elmedex.Atmo.Domain.Enums;

using Newtonsoft.Json;

using Elmedex.ConEx.Domain.HistoricalData;
using System.Linq;

namespace Elmedex.Atmo.Domain.Models.AirQuality
{
    public class IndoorAirQualitySample : HistoricalDataSample
    {
        [JsonProperty("displayFanSpeedIndicatorMax")]
        public int FanSpeedIndicatorMax { get; set; }

        [JsonProperty("dustDustLevelMax")]
        public int DustLevelMax { get; set; }

        [JsonProperty("dustLevel1TimeSample")]
        public int DustLevel1TimeSample { get; set; }

        [JsonProperty("dustLevel2TimeSample")]
        public int DustLevel2TimeSample { get; set; }

        [JsonProperty("dustLevel3TimeSample")]
        public int DustLevel3TimeSample { get; set; }

        [JsonProperty("dustLevel4TimeSample")]
        public int DustLevel4TimeSample { get; set; }

        [JsonProperty("dustLevel5TimeSample")]
        public int DustLevel5TimeSample { get; set; }

        [JsonProperty("modeCurrent")]
        public OperatingMode OperatingMode { get; set; }

        /// <summary>
        /// Returns the highest level whose count is above zero. For example, counts 0,10,0,5,0 give
        /// 4, and all zeros give 0.
        /// </summary>
        public int CalculateMaxIndicatorLevel()
        {
            // Maximum indicator level
            if (DustLevel5TimeSample > 0)      return 5;
            else if (DustLevel4TimeSample > 0) return 4;
            else if (DustLevel3TimeSample > 0) return 3;
            else if (DustLevel2TimeSample > 0) return 2;
            else if (DustLevel1TimeSample > 0) return 1;
            else                               return 0;
        }

        public double CalculateAverageIndicatorLevel()
        {
            // Weights each level's count by its level number. For example, 30 at level 1 and 10 at
            // level 3 give 30 + 30 = 60.
            var quotient  = (double) ((DustLevel1TimeSample * 1) +
                                      (DustLevel2TimeSample * 2) +
                                      (DustLevel3TimeSample * 3) +
                                      (DustLevel4TimeSample * 4) +
                                      (DustLevel5TimeSample * 5));
            // The divisor is the total of all counts. In the example above it is 40, so the
            // average is 60 / 40 = 1.5.
            var remainder = CalculateSecondsInSample();
            // With no counted time the average would divide by zero, so 0 is returned instead.
            if (remainder == 0) return 0;
            return quotient / remainder;
        }

        /// <summary>
        /// Treats each per-level count as seconds and adds all five together.
        /// </summary>
        public int CalculateSecondsInSample() =>
            DustLevel1TimeSample + DustLevel2TimeSample + DustLevel3TimeSample + DustLevel4TimeSample + DustLevel5TimeSample;

        public double CalculateDustLevel()
        {
            var maxIndicator   = CalculateMaxIndicatorLevel();
            var averageIndicator = CalculateAverageIndicatorLevel();

            var dataPoints = new[] {DustLevel1TimeSample,
                                DustLevel2TimeSample,
                                DustLevel3TimeSample,
                                DustLevel4TimeSample,
                                DustLevel5TimeSample};

            //
            // indicator -1 + var [0, 1]
            //
            var showMaxValueInGraph = (dataPoints.Max() == CalculateSecondsInSample());
            // When one level holds all the counted time, the fraction within that level comes from
            // DustLevelMax / 200, capped at the full level once the reading reaches 200. For
            // example, only level 2 with DustLevelMax 100 gives 2 - 1 + 0.5 = 1.5. Otherwise the
            // fraction is average / 5: 30 s at level 1 and 10 s at level 3 give 3 - 1 + 1.5 / 5 =
            // 2.3. When all counts are zero, the largest count and the sum are both 0, so the
            // first branch runs with maxIndicator 0.
            var computedIndicator   = showMaxValueInGraph
                                        ? (DustLevelMax >= 200 ? maxIndicator : maxIndicator - 1 + DustLevelMax / 200d)
                                        : maxIndicator - 1 + averageIndicator / 5d;

            return computedIndicator;
        }
    }
}
