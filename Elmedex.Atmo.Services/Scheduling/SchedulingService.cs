/*
 * Reads and writes a thing's schedules through the cloud gateway. Retrieval returns the schedule
 * list nested in the response's Request part. An update sends the whole list with type "remote",
 * version "v1", the mapped unit type, a UTC epoch timestamp and the local time zone's display
 * name, and it reports the response's Success flag.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Domain.Extensions;

namespace Elmedex.Atmo.Services.Scheduling
{
    public class SchedulingService : ISchedulingService
    {
        private const string Type = "remote";

        private readonly IApiGatewayService _gatewayService;
        
        public SchedulingService(IApiGatewayService gatewayService)
        {
            _gatewayService = gatewayService;
        }

        public async Task<IList<Schedule>> RetrieveSchedules(string thingId)
        {
            var url = SchedulesQuery.BuildUrl(thingId);
            // No cancellation token is passed here, unlike the update call.
            var response = await _gatewayService.GetAsync<SchedulesQuery.Response>(url);

            return response.Request.Schedules;
        }

        public async Task<bool> UpdateSchedulesAsync(string thingId, string unitType, IList<Schedule> schedules, CancellationToken cancellationToken = default(CancellationToken))
        {
            var url = PostSchedule.BuildUrl(thingId);
            var request = new PostSchedule.Request
            {
                Type = Type,
                Version = GetVersion(),
                ThingType = GetUnitType(unitType),
                Timestamp = DateTime.UtcNow.ToEpochTimestamp(),
                ThingTimeZone = GetTimezone(),
                Schedules = schedules
            };

            var response = await _gatewayService.PostAsync<PostSchedule.Response>(url, request, cancellationToken);
            return response.Success;
        }

        private string GetTimezone()
        {
            // DisplayName is used, not StandardName or Id, so the value sent is the zone's
            // human-readable label.
            return TimeZoneInfo.Local.DisplayName;
        }

        private string GetVersion()
        {
            return "v1";
        }

        private string GetUnitType(string UnitType)
        {
            // The match is exact and case-sensitive: only "Mini" maps to "sky-mini", and any other
            // value, including null or "mini", becomes "sky".
            return UnitType == "Mini" ? "sky-mini" : "sky";
        }
    }
}
