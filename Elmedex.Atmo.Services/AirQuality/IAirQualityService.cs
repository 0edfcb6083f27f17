using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.AirQuality;

namespace Elmedex.Atmo.Services.AirQuality
{
	public interface IAirQualityService
	{
		/// <summary>
		/// Retrieves indoor air quality samples downloaded from the cloud.
		/// </summary>
		/// <param name="thingType">E.g. sky or atmo</param>
		/// <param name="thingId">E.g. the SKU of the air quality device</param>
		/// <param name="start">Start date/time</param>
		/// <param name="end">End date/time</param>
		/// <returns>Indoor air quality samples</returns>
		Task<IEnumerable<IndoorAirQualitySample>> RetrieveIndoorAirQualityAsync(string thingType, string thingId, DateTime start, DateTime end);
	}
}
