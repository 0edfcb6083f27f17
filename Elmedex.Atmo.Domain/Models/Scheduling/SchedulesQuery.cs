/*
 * Provides the path and reply shape for reading a device's schedules. The reply holds a list of
 * scheduled requests and a "schedules" section.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.Scheduling
{
    public class SchedulesQuery
    {
        /// <summary>
        /// Builds the same path as PostSchedule.BuildUrl.
        /// </summary>
        public static string BuildUrl(string thingId) => $"things/{thingId}/schedules";

        public class Response
        {
            [JsonProperty("scheduleRequests")]
            public IList<ScheduledRequests> ScheduleRequests { get; set; }

            /// <summary>
            /// The "schedules" section has the same shape as the body posted by PostSchedule, so a
            /// read result can be edited and sent back.
            /// </summary>
            [JsonProperty("schedules")]
            public PostSchedule.Request Request { get; set; }
        }

        public class ScheduledRequests
        {
            [JsonProperty("days")]
            public string Days { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("expires")]
            public string Expires { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("command")]
            public string Command { get; set; }
        }
    }
}
