/*
 * Route and JSON shapes for removing a thing's registration with its type and proof token.
 */
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class UnregisterThing
    {
        public static string BuildUrl(string thingId)
        {
            // BuildUrl("abc") gives "things/abc/registration".
            return $"things/{thingId}/registration";
        }

        public class Request
        {
            [JsonProperty("thingType")]
            public string ThingType { get; set; }

            [JsonProperty("proofToken")]
            public string ProofToken { get; set; }
        }

        public class Response
        {
            /// <summary>
            /// A missing thingId makes deserialisation throw, while a missing success simply leaves
            /// false.
            /// </summary>
            [JsonProperty("thingId", Required = Required.Always)]
            public string ThingId { get; set; }

            [JsonProperty("success")]
            public bool Success { get; set; }
        }
    }
}
