/*
 * Names the history query endpoint and the JSON body that picks things, a time range, event types,
 * fields and a per-thing message limit. The reply is an array of samples of a HistoricalDataSample
 * subtype chosen by the caller.
 */
using Elmedex.ConEx.Domain.HistoricalData;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class PostHistorianQuery
    {
        public static string BuildUrl()
        {
            return "history/query";
        }

        public class Request
        {
            [JsonProperty("source")]
            public string Source { get; set; }

            [JsonProperty("thingIds")]
            public string[] ThingIds { get; set; }

            /// <summary>
            /// Times are plain int values with no conversion here, so callers must pass them
            /// already in the form the endpoint expects.
            /// </summary>
            [JsonProperty("startTime")]
            public int StartTime { get; set; }

            [JsonProperty("endTime")]
            public int EndTime { get; set; }

            [JsonProperty("thingType")]
            public string ThingType { get; set; }

            [JsonProperty("eventTypes")]
            public int[] EventTypes { get; set; }

            [JsonProperty("fields")]
            public string[] Fields { get; set; }

            /// <summary>
            /// Non-nullable ints are always serialized, so an unset MessagesPerThing is sent as 0.
            /// </summary>
            [JsonProperty("messagesPerThing")]
            public int MessagesPerThing { get; set; }
        }

        /// <summary>
        /// The constraint lets each item deserialize straight into the caller's specific sample
        /// subtype.
        /// </summary>
        public class Response<T>
            where T : HistoricalDataSample
        {
            [JsonProperty("items")]
            public T[] Items { get; set; }
        }
    }
}
