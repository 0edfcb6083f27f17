/*
 * Builds the URL for one firmware release's details and describes a reply that carries its version
 * and file list.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Firmware;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetFirmwareReleaseMetadata
    {
        public static string BuildUrl(string thingType, long firmwareReleaseId, bool includeUrl = false)
        {
            // With includeUrl true the path segment switches from "meta" to "download", e.g.
            // firmwarereleases/7/download?thingType=t; both forms share the same Response type.
            var fileUrl = includeUrl ? "download" : "meta";

            return $"firmwarereleases/{firmwareReleaseId}/{fileUrl}?thingType={thingType}";
        }

        public class Response
        {
            /// <summary>
            /// Version must be present or deserialization fails; Files may be absent and then stays
            /// null.
            /// </summary>
            [JsonRequired]
            [JsonProperty("version")]
            public string Version { get; set; }

            [JsonProperty("files")]
            public List<FirmwareReleaseFile> Files { get; set; }
        }
    }
}
