// Stands in for Xamarin.Essentials on Android: Platform (the activity it works for and the
// permission results handed back to it) and Geolocation (the phone's location fix, from
// Android.Host.AndroidDevice.Location; none until one is given, as on a phone without a fix).
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }
        public static int LastPermissionRequestCode { get; private set; }

        /// <summary>
        /// Only this activity is kept, unlike Xamarin.Essentials, which follows the app's
        /// activities as they change.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        /// <summary>
        /// Only the code is recorded, unlike Xamarin.Essentials, which completes the pending
        /// permission request with these results.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
            => LastPermissionRequestCode = requestCode;
    }

    public enum GeolocationAccuracy
    {
        Default = 0,
        Lowest = 1,
        Low = 2,
        Medium = 3,
        High = 4,
        Best = 5,
    }

    public class GeolocationRequest
    {
        public GeolocationRequest() { }
        public GeolocationRequest(GeolocationAccuracy accuracy) { DesiredAccuracy = accuracy; }
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout) { DesiredAccuracy = accuracy; Timeout = timeout; }

        public GeolocationAccuracy DesiredAccuracy { get; set; }
        public TimeSpan Timeout { get; set; }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = DateTimeOffset.UtcNow;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public DateTimeOffset Timestamp { get; }
    }

    public static class Geolocation
    {
        /// The phone's location fix, or null when it has none.
        public static Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
        {
            cancelToken.ThrowIfCancellationRequested();
            // Permission is checked, never requested, and the request's accuracy and timeout go
            // unused, unlike Xamarin.Essentials.
            if (!Android.Host.PermissionState.IsGranted(Android.Manifest.Permission.AccessFineLocation) &&
                !Android.Host.PermissionState.IsGranted(Android.Manifest.Permission.AccessCoarseLocation))
                throw new PermissionException("Location permission was not granted");
            var fix = Android.Host.AndroidDevice.Location;
            return Task.FromResult(fix == null ? null : new Location(fix.Value.Latitude, fix.Value.Longitude));
        }
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException(string message) : base(message) { }
    }
}
