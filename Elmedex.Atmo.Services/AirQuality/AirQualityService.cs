/*
 * Fetches one unit's indoor air quality history for a time window from the cloud historian and
 * returns it oldest first. A single query names the unit, the window as epoch timestamps, the
 * telemetry event type and a fixed field list. The items of the gateway's reply are then sorted by
 * Timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.AirQuality;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.HistoricalData;
using Elmedex.ConEx.Services.ApiGateway;

namespace Elmedex.Atmo.Services.AirQuality
{
    /// <summary>
    /// Retrieves indoor air quality samples from the cloud historian.
    /// </summary>
    public class AirQualityService : IAirQualityService
    {
        private const string Source = "telemetry";

        private const int MessagesPerThing = 10000;

        /// <summary>
        /// Only these fields are named in the query.
        /// </summary>
        private static readonly string[] Fields =
        {
            "displayFanSpeedIndicatorMax",
            "dustDustLevelMax",
            "dustLevel1TimeSample",
            "dustLevel2TimeSample",
            "dustLevel3TimeSample",
            "dustLevel4TimeSample",
            "dustLevel5TimeSample",
            "modeCurrent"
        };

        private readonly IApiGatewayService _gatewayService;

        public AirQualityService(IApiGatewayService gatewayService)
        {
            _gatewayService = gatewayService;
        }

        public async Task<IEnumerable<IndoorAirQualitySample>> RetrieveIndoorAirQualityAsync(string thingType, string thingId, DateTime start, DateTime end)
        {
            // ToUniversalTime converts Local and Unspecified times to UTC and leaves a Utc time as
            // it is, so both ends of the window are UTC before the epoch conversion.
            var request = new PostHistorianQuery.Request
            {
                Source = Source,
                ThingIds = new[] { thingId },
                ThingType = thingType,
                StartTime = start.ToUniversalTime().ToEpochTimestamp(),
                EndTime = end.ToUniversalTime().ToEpochTimestamp(),
                EventTypes = new[] { (int)EventType.Telemetry },
                Fields = Fields,
                MessagesPerThing = MessagesPerThing
            };

            var response = await _gatewayService.PostAsync<PostHistorianQuery.Response<IndoorAirQualitySample>>(PostHistorianQuery.BuildUrl(), request);

            // A null response or null Items gives an empty list rather than null.
            return (response?.Items ?? new IndoorAirQualitySample[0]).OrderBy(x => x.Timestamp).ToList();
        }
    }
}
