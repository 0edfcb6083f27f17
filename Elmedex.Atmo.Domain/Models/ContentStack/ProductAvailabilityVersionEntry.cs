/*
 * Content block carrying the current product availability version number. Its CONTENT_ID hides the
 * base constant.
 */
using Elmedex.ConEx.Domain.Models.ContentStack;
using Newtonsoft.Json;
namespace Elmedex.Atmo.Domain.Models.ContentStack
{
    public class ProductAvailabilityVersionEntry : ContentBlock
    {
        public new const string CONTENT_ID = "product_availability_versions";
        [JsonProperty("version_number")]
        public int VersionNumber { get; set; }
    }
}
