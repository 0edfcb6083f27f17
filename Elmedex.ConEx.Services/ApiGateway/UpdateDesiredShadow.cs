/*
 * Route and JSON shapes for setting a thing's desired shadow state from a name-to-value
 * dictionary.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public class UpdateDesiredShadow
    {
        public class Request
        {
            /// <summary>
            /// The dictionary is sent under the key "stateDesired", not "Values".
            /// </summary>
            [JsonProperty("stateDesired")]
            public IDictionary<string, object> Values { get; set; }
        }

        public class Response
        {
            /// <summary>
            /// A response without "success" fails deserialisation.
            /// </summary>
            [JsonProperty("success", Required = Required.Always)]
            public bool Success { get; set; }
        }

        public static string BuildUrl(string thingId)
        {
            // BuildUrl("abc") gives "things/abc/shadow".
            return $"things/{thingId}/shadow";
        }
    }
}
