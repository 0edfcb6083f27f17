/*
 * Declares three ways to resolve a GeoLocation: from coordinates, from a free-text query, or from
 * a LocationSearchCompletion, the item type the completer's Results holds.
 */
namespace Elmedex.ConEx.Services.Geo
{
    using Elmedex.ConEx.Domain.Models.Geo;
    using System.Threading;
    using System.Threading.Tasks;

    public interface ILocationSearchService
    {
        /// <summary>
        /// None of the overloads defaults its cancellation token, so every caller must pass one.
        /// </summary>
        Task<GeoLocation> GetLocationAsync(Coordinates coordinates, CancellationToken cancellationToken);
        Task<GeoLocation> GetLocationAsync(string query, CancellationToken cancellationToken);
        Task<GeoLocation> GetLocationAsync(LocationSearchCompletion locationSearchCompletion, CancellationToken cancellationToken);
    }
}
