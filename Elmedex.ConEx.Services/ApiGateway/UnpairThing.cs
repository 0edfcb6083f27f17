/*
 * Route and JSON shapes for removing pairings of a thing; the body flag is sent as "others".
 */
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class UnpairThing
    {
        public static string BuildUrl(string thingId)
        {
            // BuildUrl("abc") gives "things/abc/pairings".
            return $"things/{thingId}/pairings";
        }

        public class Body
        {
            [JsonProperty("others")]
            public bool IsOthers { get; set; }
        }

        public class Response
        {
            /// <summary>
            /// Required.Always makes deserialisation throw when "success" is absent.
            /// </summary>
            [JsonProperty("success", Required = Required.Always)]
            public bool Success { get; set; }
        }
    }
}
