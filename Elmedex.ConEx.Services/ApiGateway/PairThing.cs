/*
 * Describes pairing the user with a thing. The URL targets that thing's pairings, and the request
 * carries the type, a proof token and an ownership flag. The reply gives the paired id, whether
 * the pairing already existed and how many other users share the thing.
 */
using Elmedex.ConEx.Domain.Models.Things.Abstract;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class PairThing
    {
        public static string BuildUrl(string thingId)
        {
            return "things/" + thingId + "/pairings";
        }

        public class Request
        {
            [JsonProperty("thingType")]
            public string ThingType { get; set; }

            [JsonProperty("proofToken")]
            public string ProofToken { get; set; }

            [JsonProperty("owner")]
            public bool Owner { get; set; }
        }

        public class Response : IThingPairing
        {
            [JsonRequired]
            [JsonProperty("thingId")]
            public string ThingId { get; set; }

            [JsonRequired]
            [JsonProperty("alreadyExists")]
            public bool AlreadyExists { get; set; }

            /// <summary>
            /// Not required, so it stays 0 when the reply omits it.
            /// </summary>
            [JsonProperty("otherUsers")]
            public int NumOtherUsers { get; set; }
        }

        /// <summary>
        /// Named numeric error codes for pairing; each name is bound to its fixed value.
        /// </summary>
        public enum ErrorCodes
        {
            ProofTokenMismatch = 2102,
            AlreadyPaired      = 1890
        }
    }
}
