/*
 * Stands in for device location services using values held in static properties, so every instance
 * and any test code share one state that can change between calls. Enabled and permission queries
 * return the matching flags. Both coordinate overloads return the stored latitude and longitude at
 * once and ignore timeout and cancellation. SetLocation swaps in new coordinates together with a
 * location that arrives later, and GetLocationAsync waits for that location.
 */
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Geo;
using Elmedex.ConEx.Services.Permissions;

namespace Elmedex.Atmo.Services.Permissions
{
    public class MockLocationPermissionsService : ILocationPermissionsService
    {
        public static double Mock_Latitude { get; private set; } = 42.958885;
        public static double Mock_Longitude { get; private set; } = -85.488991;
        public static GeoLocation Mock_Location { get; private set; } = new GeoLocation() { Locality = "Ada", AdministrativeArea = "MI" };
        public static bool Mock_IsLocationEnabled { get; set; } = true;
        public static bool Mock_WillRequestLocationPermissions { get; set; } = false;
        public static bool Mock_RequestLocationPermissionsAsync { get; set; } = false;

        /// <summary>
        /// Null until SetLocation first runs. After that, GetLocationAsync awaits its task instead
        /// of reading Mock_Location directly.
        /// </summary>
        private static TaskCompletionSource<GeoLocation> _geoLocationTcs;

        public bool IsLocationEnabled()
        {
            return Mock_IsLocationEnabled;
        }

        public Task<bool> RequestLocationPermissionsAsync(CancellationToken cancellationToken = default)
        {
            return Task.FromResult(Mock_RequestLocationPermissionsAsync);
        }

        public bool WillRequestLocationPermissions()
        {
            return Mock_WillRequestLocationPermissions;
        }

        public Task<Coordinates> GetCoordinatesAsync(CancellationToken cancellationToken = default)
        {
            return Task.FromResult(new Coordinates(Mock_Latitude, Mock_Longitude));
        }

        public Task<Coordinates> GetCoordinatesAsync(System.TimeSpan timeout = default, CancellationToken cancellationToken = default)
        {
            return Task.FromResult(new Coordinates(Mock_Latitude, Mock_Longitude));
        }

        public async Task<GeoLocation> GetLocationAsync(Coordinates coordinates, CancellationToken cancellationToken)
        {
            // While a SetLocation is still waiting on its task, callers wait here for the new
            // location. Once it completes, the finished task hands back that same location
            // immediately.
            if (_geoLocationTcs != null)
                return await _geoLocationTcs.Task;

            return Mock_Location;
        }

        public static async Task SetLocation(double latitude, double longitude, Task<GeoLocation> geoLocationTask)
        {
            Mock_Latitude = latitude;
            Mock_Longitude = longitude;

            // Created before the await so that GetLocationAsync calls made in the meantime wait
            // for the new location rather than returning the old one. The coordinates already hold
            // the new values by this point.
            _geoLocationTcs = new TaskCompletionSource<GeoLocation>();

            Mock_Location = await geoLocationTask;

            // Releases every GetLocationAsync caller waiting on this source with the location just
            // stored.
            _geoLocationTcs.TrySetResult(Mock_Location);
        }
    }
}
