/*
 * Builds the relative URL for one app release's metadata and describes the JSON reply, which holds
 * a version string and an urgency sent as a name.
 */
using Elmedex.ConEx.Domain.Models.AppUpdate;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetAppReleaseMetadata
    {
        public static string BuildUrl(string appName, long releaseId)
        {
            // Example: appName "x" and releaseId 42 give "firmwarereleases/42/meta?thingType=x".
            return string.Format("firmwarereleases/{0}/meta?thingType={1}", releaseId, appName);
        }

        public class Response
        {
            [JsonProperty("version")]
            public string Version { get; set; }

            [JsonProperty("urgency")]
            [JsonConverter(typeof(StringEnumConverter))]
            public Urgency Urgency { get; set; }
        }
    }
}
