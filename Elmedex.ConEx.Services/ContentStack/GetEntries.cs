using Elmedex.ConEx.Domain.Models.ContentStack;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.ContentStack
{
    public class GetEntries
    {
        public static string BuildUrl(string contentType, string environment, string locale, int skip, bool isPublic)
        {
            string formatString = string.Empty;

            if (isPublic)
            {
                // Public module endpoints do not cache the entire response payload. 
                // As a result, these endpoints do not support the If-None-Match and If-Match headers.
                formatString = "public/";
            }

            // We always set include_count to true as the count is used to implement paging.
            formatString += "content/v3/content_types/{0}/entries?&environment={1}&locale={2}&skip={3}&include_count=true";

            return string.Format(formatString, contentType, environment, locale, skip);
        }

        public class Response<T> where T : ContentBlock
        {
            [JsonProperty("count")]
            public int Count { get; set; }

            [JsonProperty("entries")]
            public List<T> Entries { get; set; } = new List<T>();
        }
    }
}
