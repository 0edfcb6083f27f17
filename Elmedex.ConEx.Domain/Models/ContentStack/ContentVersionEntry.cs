/*
 * A content block under CONTENT_ID that adds release notes from the "release_notes" field.
 */
using Newtonsoft.Json;

namespace Elmedex.ConEx.Domain.Models.ContentStack
{
    public class ContentVersionEntry : ContentBlock
    {
        public const string CONTENT_ID = "content_versions";

        [JsonProperty("release_notes")]
        public string ReleaseNotes { get; set; }
    }
}
