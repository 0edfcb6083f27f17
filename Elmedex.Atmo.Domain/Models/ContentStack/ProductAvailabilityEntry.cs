/*
 * Content block describing which products a country offers. CONTENT_ID names this content type in
 * place of the base constant.
 */
using Elmedex.ConEx.Domain.Models.ContentStack;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Domain.Models.ContentStack
{
    public class ProductAvailabilityEntry : ContentBlock
    {
        public new const string CONTENT_ID = "country_product_availability";

        /// <summary>
        /// The country code is read from the block's "title" field.
        /// </summary>
        [JsonProperty("title")]
        public string CountryCode { get; set; }

        [JsonProperty("country_name")]
        public string CountryName { get; set; }

        [JsonProperty("available_products")]
        public string AvailableProducts { get; set; }
    }
}
