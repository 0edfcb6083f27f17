/*
 * Content block for a single app text string with its description and screen id. The new
 * CONTENT_ID hides the base constant and names this content type.
 */
using Elmedex.ConEx.Domain.Models.ContentStack;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.ContentStack
{
    public class AppStringEntry : ContentBlock
    {
        public new const string CONTENT_ID = "app_strings";

        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("screen_id")]
        public string ScreenId { get; set; }
    }
}
