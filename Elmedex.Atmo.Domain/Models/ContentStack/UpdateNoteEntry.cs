/*
 * Content block describing one update note: a link, the app version it belongs to, the detail
 * text, and a number that sets its position in display order.
 */
using Elmedex.ConEx.Domain.Models.ContentStack;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.ContentStack
{
    public class UpdateNoteEntry : ContentBlock
    {
        public new const string CONTENT_ID = "update_notes";

        [JsonProperty("url")]
        public string URL { get; set; }

        [JsonProperty("app_version")]
        public string AppVersion { get; set; }

        [JsonProperty("detail")]
        public string Detail { get; set; }

        [JsonProperty("display_order")]
        public int DisplayOrder { get; set; }
    }
}
