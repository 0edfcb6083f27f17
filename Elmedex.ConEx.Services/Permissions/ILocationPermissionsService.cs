/*
 * Declares location permission checks and requests, reading the current coordinates, and turning
 * coordinates into a GeoLocation.
 */
namespace Elmedex.ConEx.Services.Permissions
{
    using Elmedex.ConEx.Domain.Models.Geo;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface ILocationPermissionsService
    {
        bool IsLocationEnabled();

        bool WillRequestLocationPermissions();

        Task<bool> RequestLocationPermissionsAsync(CancellationToken cancellationToken = default);

        Task<Coordinates> GetCoordinatesAsync(CancellationToken cancellationToken);
        /// <summary>
        /// Two overloads: one takes only a required cancellation token, the other a timeout and a
        /// token that both default.
        /// </summary>
        Task<Coordinates> GetCoordinatesAsync(TimeSpan timeout = default, CancellationToken cancellationToken = default);

        Task<GeoLocation> GetLocationAsync(Coordinates coordinates, CancellationToken cancellationToken = default);
    }
}
