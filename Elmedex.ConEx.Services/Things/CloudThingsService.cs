/*
 * Talks to the cloud API gateway to read, update, pair, unpair and unregister appliances. Each
 * method builds its path with the matching request type's static BuildUrl, sends a GET, POST or
 * DELETE through the gateway, and passes back the response or one field of it. The gateway is the
 * only state kept, so calls are independent of one another and may run in any order.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things.Abstract;
using Elmedex.ConEx.Services.ApiGateway;

namespace Elmedex.ConEx.Services.Things
{
    public class CloudThingsService : ICloudThingsService
    {
        private readonly IApiGatewayService _gatewayService;

        public CloudThingsService(IApiGatewayService gatewayService)
        {
            _gatewayService = gatewayService;
        }

        /// <summary>
        /// Either dictionary may be null and is sent as given; "merge" is the update mode written
        /// into every request.
        /// </summary>
        public async Task<ThingInfo> UpdateMetadataAsync(string thingId, 
                                  IDictionary<string, object> thingInfo = null, 
                                  IDictionary<string, object> userInfo = null)
        {
            var path = UpdateThingMetadata.BuildUrl(thingId);

            var request = new UpdateThingMetadata.Request
            {
                Info = new UpdateThingMetadata.Request._ThingInfo
                {
                    Thing = thingInfo,
                    User = userInfo
                },
                UpdateMethod = "merge"
            };

            var response = await _gatewayService.PostAsync<UpdateThingMetadata.Response>(path, request);
            // Only the updated info is returned; a null response gives null.
            return response?.Info;
        }

        /// <summary>
        /// The include flags go into the URL and select which sections the cloud returns; the
        /// response object is returned as the IGetThingResponse.
        /// </summary>
        public async Task<IGetThingResponse> GetThingAsync(string thingId, 
                                                           string thingType,
                                                           CancellationToken cancellationToken,
                                                           bool includeInfo = true, 
                                                           bool includeAttributes = true, 
                                                           bool includeShadow = true)
        {
            var path = GetThing.BuildUrl(thingId, thingType, includeInfo, includeAttributes, includeShadow);

            var response = await _gatewayService.GetAsync<GetThing.Response>(path, cancellationToken);
            return response;
        }
        
        /// <summary>
        /// Lists every thing of one type, with an extra flag for metrics; the response object
        /// itself is the returned sequence.
        /// </summary>
        public async Task<IEnumerable<ICloudThing>> GetThingsAsync(string thingType, 
                                                  CancellationToken clt,
                                                  bool includeInfo = true, 
                                                  bool includeAttributes = true, 
                                                  bool includeShadow = true,
                                                  bool includeMetrics = true)
        {
            var path = GetThings.BuildUrl(thingType, includeInfo, includeAttributes, includeShadow, includeMetrics);

            var response = await _gatewayService.GetAsync<GetThings.Response>(path, clt);

            return response;
        }

        public async Task<List<MetricItem>> GetThingMetricsAsync(string thingId, string thingType, CancellationToken clt)
        {
            var path = GetThingMetrics.BuildUrl(thingId, thingType);

            var response = await _gatewayService.GetAsync<GetThingMetrics.Response>(path, clt);

            // Only the metrics list is returned, read straight from the response.
            return response.Metrics;
        }

        public async Task<IThingPairing> PairThingAsync(string thingType, string thingId, string proofToken, CancellationToken cancellationToken = default)
        {
            var path = PairThing.BuildUrl(thingId);
            // Owner is always true, so this call always asks to pair as owner; the proof token
            // goes in the body.
            var request = new PairThing.Request
            {
                ThingType = thingType,
                ProofToken = proofToken,
                Owner = true
            };

            var response = await _gatewayService.PostAsync<PairThing.Response>(path, request, cancellationToken);
            return response;
        }


        public async Task<bool> UnpairAsync(string thingId)
        {
            var path = UnpairThing.BuildUrl(thingId);

            // DELETE with no body; the result is true only when the response reports success, so a
            // null response gives false.
            var response = await _gatewayService.DeleteAsync<UnpairThing.Response>(path);
            return response?.Success == true;
        }

        public async Task<bool> UnpairOthersAsync(string thingId)
        {
            var path = UnpairThing.BuildUrl(thingId);

            // Same path as UnpairAsync; the IsOthers flag in the body is the only difference
            // between the two requests.
            var body = new UnpairThing.Body
            {
                IsOthers = true
            };

            var response = await _gatewayService.DeleteAsync<UnpairThing.Response>(path, body);
            return response?.Success == true;
        }

        public async Task<bool> UnregisterThingAsync(string thingType, string thingId, string proofToken, CancellationToken cancellationToken = default)
        {
            var path = UnregisterThing.BuildUrl(thingId);
            var request = new UnregisterThing.Request
            {
                ThingType = thingType,
                ProofToken = proofToken
            };

            // Type and proof token travel in the DELETE body; the response's Success flag is
            // returned as is.
            var response = await _gatewayService.DeleteAsync<UnregisterThing.Response>(path, request, cancellationToken);
            return response.Success;
        }
    }
}
