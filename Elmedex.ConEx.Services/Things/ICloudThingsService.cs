/*
 * Contract for cloud-side thing records: reading one thing, or every thing of a type, reading
 * metrics, updating metadata, and pairing, unpairing or unregistering. Calls on a single thing
 * take its ID. All of them except UpdateMetadataAsync, UnpairAsync and UnpairOthersAsync also take
 * its type.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things.Abstract;

namespace Elmedex.ConEx.Services.Things
{
    public interface ICloudThingsService
    {
        /// <summary>
        /// The cancellation token is required here, and the info, attributes and shadow flags each
        /// default to true.
        /// </summary>
        Task<IGetThingResponse> GetThingAsync(
            string thingId,
            string thingType,
            CancellationToken cancellationToken,
            bool includeInfo = true,
            bool includeAttributes = true,
            bool includeShadow = true);

        /// <summary>
        /// Adds an includeMetrics flag, which also defaults to true. The token, named clt, has no
        /// default.
        /// </summary>
        Task<IEnumerable<ICloudThing>> GetThingsAsync(
            string thingType,
            CancellationToken clt,
            bool includeInfo = true,
            bool includeAttributes = true,
            bool includeShadow = true,
            bool includeMetrics = true);

        Task<List<MetricItem>> GetThingMetricsAsync(
            string thingId,
            string thingType,
            CancellationToken clt);

        /// <summary>
        /// Both dictionaries are optional and default to null.
        /// </summary>
        Task<ThingInfo> UpdateMetadataAsync(
            string thingId,
            IDictionary<string, object> thingInfo = null,
            IDictionary<string, object> userInfo = null);

        /// <summary>
        /// Pairing and unregistering both need a proof token alongside the thing's type and ID.
        /// </summary>
        Task<IThingPairing> PairThingAsync(string thingType,
            string thingId,
            string proofToken,
            CancellationToken cancellationToken = default(CancellationToken));

        Task<bool> UnpairAsync(string thingId);

        Task<bool> UnpairOthersAsync(string thingId);

        Task<bool> UnregisterThingAsync(string thingType,
            string thingId,
            string proofToken,
            CancellationToken cancellationToken = default(CancellationToken));
    }
}
