/*
 * Builds the URL that fetches a single thing, with flags choosing whether the reply includes its
 * info, attributes and shadow sections. Response holds those three sections, and any section
 * missing from the JSON stays null.
 */
using Elmedex.ConEx.Domain.Models.Things;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetThing
    {
        public static string BuildUrl(string thingId, string thingType, bool includeInfo, bool includeAttributes, bool includeShadow)
        {
            // bool.ToString gives "True" or "False", which is lowered here to "true" or "false"
            // for the query string.
            var infoRepresentation   = includeInfo.ToString().ToLower();
            var thingRepresentation  = includeAttributes.ToString().ToLower();
            var shadowRepresentaiton = includeShadow.ToString().ToLower();
            return "things/" + thingId + "?thingType=" + thingType + "&info=" + infoRepresentation + "&thing=" + thingRepresentation + "&shadow=" + shadowRepresentaiton;
        }

        public class Response : IGetThingResponse
        {
            [JsonProperty("info")]
            public ThingInfo Info { get; set; }

            [JsonProperty("thing")]
            public ThingAttributes Thing { get; set; }

            [JsonProperty("shadow")]
            public ThingShadow Shadow { get; set; }
        }
    }
}
