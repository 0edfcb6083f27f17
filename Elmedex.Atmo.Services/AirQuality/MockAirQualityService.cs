/*
 * Serves generated indoor air quality samples in place of a real data source.
 * RetrieveIndoorAirQualityAsync waits, converts the range to UTC, then picks a generator from the
 * static IndoorAirQualityDataType setting. The range-based generators all step back from end to
 * start in 10-minute slots and insert at the front, so their results come out oldest first. Random
 * values come from one static Random shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.AirQuality;
using Elmedex.ConEx.Domain.Extensions;

namespace Elmedex.Atmo.Services.AirQuality
{
	public class MockAirQualityService : IAirQualityService
	{
		/// <summary>
		/// Static, so one setting drives every instance; any value not matched in the switch,
		/// including null, falls through to the "Gaps" generator.
		/// </summary>
		public static string IndoorAirQualityDataType { get; set; } = "Gaps";
		
		private static Random _random = new Random();

		public async Task<IEnumerable<IndoorAirQualitySample>> RetrieveIndoorAirQualityAsync(string thingType, string thingId, DateTime start, DateTime end)
		{
			await Task.Delay(TimeSpan.FromSeconds(2)); // simulate network call
			
			// ToUniversalTime treats Unspecified-kind values as local time, so callers passing
			// Unspecified dates get a shifted range.
			start = start.ToUniversalTime();
			end = end.ToUniversalTime();
			
			switch(IndoorAirQualityDataType)
			{
					case "Empty":
						return CreateEmptyAirQualityData();
					case "SinglePoint":
						return CreateSingleAirQualityDataPoint(start);
					case "Random":
						return CreateRandomAirQualityData(start, end);
					case "Mockup":
						return CreateMockupAirQualityData(start, end);
					case "Gaps":
					default:
						return CreateDataWithGaps(start, end);
			}
		}

		private IEnumerable<IndoorAirQualitySample> CreateDataWithGaps(DateTime start, DateTime end)
		{
			var retVal = new List<IndoorAirQualitySample>();
			// Slots line up on end, not start: start 10:05 and end 10:30 give 10:30, 10:20 and
			// 10:10, and 10:00 stops the loop. If start is after end, nothing is produced.
			for (var ts = end; ts >= start; ts-=TimeSpan.FromMinutes(10))
			{
				// Next(6) yields 0 to 5, so about five in six slots get a sample and the rest
				// become gaps.
				if (_random.Next(6) < 5)
				{
				    retVal.Insert(0, CreateRandomAirQualitySample(ts));
				}
			}
			return retVal;
		}

		private IEnumerable<IndoorAirQualitySample> CreateEmptyAirQualityData()
		{
			return Enumerable.Empty<IndoorAirQualitySample>();
		}

		private IEnumerable<IndoorAirQualitySample> CreateSingleAirQualityDataPoint(DateTime start)
		{
			// The single sample is stamped with start after its UTC conversion.
			return new[] { CreateRandomAirQualitySample(start) };
		}

		private IEnumerable<IndoorAirQualitySample> CreateRandomAirQualityData(DateTime start, DateTime end)
		{
			var retVal = new List<IndoorAirQualitySample>();
			for (var ts = end; ts >= start; ts-=TimeSpan.FromMinutes(10))
			{
				retVal.Insert(0, CreateRandomAirQualitySample(ts));
			}

			return retVal;
		}

		private IndoorAirQualitySample CreateRandomAirQualitySample(DateTime timestamp)
		{
			// Each draw takes from what is left of a 600 budget, so the five times sum to at most
			// 600 and every Next bound stays at least 1. For example, dustLevel1Time 400 leaves
			// Next(201), giving 0 to 200.
			var dustLevel1Time = _random.Next(601);
			var dustLevel2Time = _random.Next(601 - dustLevel1Time);
			var dustLevel3Time = _random.Next(601 - dustLevel2Time - dustLevel1Time);
			var dustLevel4Time = _random.Next(601 - dustLevel3Time - dustLevel2Time - dustLevel1Time);
			var dustLevel5Time = _random.Next(601 - dustLevel4Time - dustLevel3Time - dustLevel2Time - dustLevel1Time);
			return new IndoorAirQualitySample
			{
				Timestamp = timestamp.ToEpochTimestamp(),
				FanSpeedIndicatorMax = _random.Next(0, 6),
				DustLevelMax = _random.Next(0, 250),
				DustLevel1TimeSample = dustLevel1Time,
				DustLevel2TimeSample = dustLevel2Time,
				DustLevel3TimeSample = dustLevel3Time,
				DustLevel4TimeSample = dustLevel4Time,
				DustLevel5TimeSample = dustLevel5Time
			};
		}

		/// <summary>
		/// Holds 22 fixed readings without timestamps; the mockup generator gives them times
		/// counting back from end.
		/// </summary>
		IList<IndoorAirQualitySample> _interestingData = new List<IndoorAirQualitySample>
		{
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 45 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 5 , DustLevelMax = 210 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 4 , DustLevelMax = 170 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 3 , DustLevelMax = 147 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 65 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 53 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 3 , DustLevelMax = 145 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 37 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 3 , DustLevelMax = 100 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 2 , DustLevelMax = 60 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 34 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 37 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 40 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 36 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 36 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 33 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 28 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 29 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 31 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 55 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 25 },
			new IndoorAirQualitySample { FanSpeedIndicatorMax = 1 , DustLevelMax = 36 },

		};

		private IEnumerable<IndoorAirQualitySample> CreateMockupAirQualityData(DateTime start, DateTime end)
		{
			var retVal = new List<IndoorAirQualitySample>();
			// The index starts at the last entry and moves back as ts moves back, so the last
			// entry lands on the newest slot.
			var index = _interestingData.Count - 1;
			for (var ts = end; ts >= start; ts-=TimeSpan.FromMinutes(10))
			{
				// Once the fixed readings run out, older slots get fan speed 1 and dust 30 to 44;
				// the dust time fields stay at their defaults in both branches.
				var sample = index < 0 ? new IndoorAirQualitySample
				{
					Timestamp = ts.ToEpochTimestamp(),
					FanSpeedIndicatorMax = 1,
					DustLevelMax = _random.Next(30, 45)
				} : new IndoorAirQualitySample
				{
					Timestamp = ts.ToEpochTimestamp(),
					FanSpeedIndicatorMax = _interestingData[index].FanSpeedIndicatorMax,
					DustLevelMax = _interestingData[index].DustLevelMax
				};
				retVal.Insert(0, sample);
				index--;
			}

			return retVal;
		}
	}
}
