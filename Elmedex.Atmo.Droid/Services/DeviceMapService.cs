/*
 * Reports the platform name and whether Google Play services are usable, so shared code can tell
 * when an Android device lacks them. Shared view models get it from the DependencyService.
 */
using Elmedex.Atmo.Services.Abstract;
using Android;
using Android.Gms.Common;
using Application = Android.App.Application;

[assembly: Xamarin.Forms.Dependency(typeof(Elmedex.Atmo.Droid.Services.DeviceMapService))]

namespace Elmedex.Atmo.Droid.Services
{
    public class DeviceMapService : IDeviceMapService
    {
        public string DeviceOS()
        {
            return "Android";
        }

        public bool IsGooglePlayServiceAvailable()
        {
            var code = GoogleApiAvailability.Instance
                .IsGooglePlayServicesAvailable(Application.Context);

            // Any result other than Success, such as services that are missing, out of date or
            // disabled, counts as unavailable.
            if (code != ConnectionResult.Success)
            {
                var errorString = GoogleApiAvailability.Instance
                    .IsUserResolvableError(code);
                return false;
            }

            return true;
        }

        public bool IsAndroidAndGooglePlayNotAvailable()
        {
            var os = DeviceOS();
            var isGoogleApi = IsGooglePlayServiceAvailable();
            // DeviceOS always returns "Android", so this always returns the negation of the Play
            // services check.
            if (os == "Android" && !isGoogleApi)
            {
                return true;
            }

            return false;
        }
    }
}
