/*
 * Provides the path and JSON shapes used to post a device's schedules. The request carries the
 * type, version, timestamp, thing type, time zone and the schedule list, and the reply reports
 * success.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.Scheduling
{
    public static class PostSchedule
    {
        /// <summary>
        /// For example, thingId "abc" gives "things/abc/schedules".
        /// </summary>
        public static string BuildUrl(string thingId) => $"things/{thingId}/schedules";

        public class Request
        {
            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("version")]
            public string Version { get; set; }

            [JsonProperty("timestamp")]
            public long Timestamp { get; set; }

            [JsonProperty("thingType")]
            public string ThingType { get; set; }

            [JsonProperty("thingTimeZone")]
            public string ThingTimeZone { get; set; }

            [JsonProperty("schedules")]
            public IList<Schedule> Schedules { get; set; }
        }

        public class Response
        {
            /// <summary>
            /// JsonRequired makes deserialization fail when "success" is missing, instead of
            /// quietly leaving it false.
            /// </summary>
            [JsonRequired]
            [JsonProperty("success")]
            public bool Success { get; set; }
        }
    }
}
