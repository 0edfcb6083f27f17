/*
 * Fetches typed content entries from the content API through the gateway service, paging until the
 * server's reported total is reached. The culture-wide overload loops over every stored supported
 * culture and calls the per-locale overload. That overload builds each page URL with the
 * configured environment and adds the routing header when the config supplies one. Results from
 * all pages and locales are concatenated in request order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.ContentStack;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.ContentStack
{
    public class ContentStackService : IContentStackService
    {
        /// <summary>
        /// Header name sent with each request only when ContentStackConfig.RoutingModifier is
        /// non-empty.
        /// </summary>
        private const string ROUTING_MODIFIER_KEY = "X-Provider-Routing-Modifier";

        private readonly ISupportedCultureService _supportedCultureService;
        private readonly IApiGatewayService _apiService;
        private readonly ContentStackConfig _config;
        
        public ContentStackService(ISupportedCultureService supportedCultureService, IApiGatewayService apiService, ContentStackConfig config)
        {
            _supportedCultureService = supportedCultureService;
            _apiService = apiService;
            _config = config;
        }

        /// <summary>
        /// Each locale is the lowercase text of a SupportedCulture. A locale that yields no items
        /// adds nothing, so the result can be empty but is not null.
        /// </summary>
        public async Task<List<T>> GetEntries<T>(string contentType, bool isPublic = false) where T: ContentBlock
        {
            List<T> allEntries = new List<T>();

            var cultures = _supportedCultureService.GetAll();

            foreach (SupportedCulture currentCulture in cultures)
            {
                var items = await GetEntries<T>(contentType, currentCulture.ToString().ToLower(), isPublic);
                if (items != null && items.Count > 0)
                {
                    allEntries.AddRange(items);
                }
            }

            return allEntries;
        }
        
        public async Task<List<T>> GetEntries<T>(string contentType, string locale, bool isPublic = false) where T: ContentBlock
        {
            // Starting at int.MaxValue makes the first request run; after it, total holds the
            // server's count.
            int total = int.MaxValue;
            List<T> entries = new List<T>();
            
            try
            {
                // Example: if the server reports 250 and returns 100 per page, requests skip 0,
                // 100 and 200, and the loop stops at 250.
                while (entries.Count < total)
                {
                    // Times out after 5 seconds
                    using (var cts = new CancellationTokenSource(5000))
                    {
                        // Each page gets its own five-second token, and skip is the number of
                        // entries already collected.
                        var url = Elmedex.ConEx.Services.ContentStack.GetEntries.BuildUrl(contentType, _config.Environment, locale, entries.Count, isPublic);

                        System.Collections.Generic.Dictionary<string, string> headers = null;

                        if (!String.IsNullOrEmpty(_config.RoutingModifier))
                        {
                            headers = new System.Collections.Generic.Dictionary<string, string>()
                            {
                                {  ROUTING_MODIFIER_KEY, _config.RoutingModifier }
                            };
                        }

                        Elmedex.ConEx.Services.ContentStack.GetEntries.Response<T> response = await _apiService.GetAsync<Elmedex.ConEx.Services.ContentStack.GetEntries.Response<T>>(url, headers, cts.Token, isPublic);
                        // A null response ends paging and keeps what was already gathered.
                        if (response == null)
                        {
                            break;
                        }

                        int countBefore = entries.Count;
                        total = response.Count;
                        entries.AddRange(response.Entries);
                        // A page that adds nothing stops the loop, so a reported total larger than
                        // what the server returns cannot loop forever.
                        if (entries.Count == countBefore)
                        {
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // hide exception for now
                if(ex.InnerException?.Message == null)
                {
                    var message = ex.Message;
                }
            }
            
            // Any exception during paging is caught above, and the entries gathered before it are
            // returned.
            return entries;
        }
    }
}
