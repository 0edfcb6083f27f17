/*
 * Route and JSON shapes for updating a thing's info. The request carries an info block and an
 * update method name, and the response returns the thing id with the resulting info.
 */
using Newtonsoft.Json;
using Elmedex.ConEx.Domain.Models.Things;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class UpdateThingMetadata
    {
        public static string BuildUrl(string thingId)
        {
            // BuildUrl("abc") gives "things/abc/info".
            return $"things/{thingId}/info";
        }

        public class Request
        {
            [JsonProperty("info")]
            public _ThingInfo Info { get; set; }

            [JsonProperty("updateMethod")]
            public string UpdateMethod { get; set; }

            /// <summary>
            /// Subclass used only in the request, so that the overridden Thing and User serialize
            /// under the keys "thing" and "user".
            /// </summary>
            public class _ThingInfo : ThingInfo
            {
                [JsonProperty("thing")]
                public override IDictionary<string, object> Thing { get; set; }

                [JsonProperty("user")]
                public override IDictionary<string, object> User { get; set; }
            }
        }

        public class Response
        {
            /// <summary>
            /// Required.Always makes deserialisation throw when thingId is absent; info may be
            /// missing.
            /// </summary>
            [JsonProperty("thingId", Required = Required.Always)]
            public string ThingId { get; set; }

            [JsonProperty("info")]
            public ThingInfo Info { get; set; }
        }
    }
}
