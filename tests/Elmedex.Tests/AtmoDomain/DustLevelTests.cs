using System;
using Elmedex.Atmo.Domain.Models.AirQuality;
using Xunit;

namespace Elmedex.Tests.AtmoDomain
{
    public class DustLevelTests
    {
        private static IndoorAirQualitySample Sample(int level1, int level2, int level3, int dustMax) => new IndoorAirQualitySample
        {
            DustLevel1TimeSample = level1,
            DustLevel2TimeSample = level2,
            DustLevel3TimeSample = level3,
            DustLevelMax = dustMax,
        };

        [Theory]
        [InlineData(0, 0, 60, 100, 2.5)]   // whole sample at one level: scaled by the peak reading
        [InlineData(0, 0, 60, 250, 3.0)]   // peak at or over 200 shows the full level
        [InlineData(30, 30, 0, 100, 1.3)]  // mixed levels: top level less one plus a fifth of the average
        public void Graph_level_follows_sample(int level1, int level2, int level3, int dustMax, double expected)
        {
            Assert.Equal(expected, Sample(level1, level2, level3, dustMax).CalculateDustLevel(), 6);
        }

        [Theory]
        [InlineData("us", "us", 1.3, 2)]
        [InlineData("IN", "us", 1.5, 2)]   // India shows the plain average
        public void Data_point_uses_country_rule_and_rounds_level_up(string deviceCountry, string selectedCountry, double airQuality, int dustLevel)
        {
            var point = new IndoorAirQualityDataPoint(Sample(30, 30, 0, 100), TimeSpan.FromHours(1), deviceCountry, selectedCountry);

            Assert.Equal(airQuality, point.AirQuality, 6);
            Assert.Equal(dustLevel, point.DustLevel);
        }

        [Fact]
        public void Data_point_of_a_sample_with_no_time_recorded_shows_no_dust_in_india()
        {
            var point = new IndoorAirQualityDataPoint(Sample(0, 0, 0, 0), TimeSpan.FromHours(1), "in", "in");

            Assert.Equal(0, point.AirQuality);
        }
    }
}
