/*
 * Hosts the Android side of the app: one activity that boots Xamarin.Forms and its plugins, loads
 * the shared App, and relays platform callbacks (new intents, touches, back presses, activity and
 * permission results) into it. It also implements the location-permission service, which requests
 * permissions, reads device coordinates and reverse-geocodes them. A location request is opened by
 * RequestLocationPermissionsAsync and completed by OnRequestPermissionsResult through the shared
 * _locationPermissionsTcs field. Other code reaches the activity through the static Instance
 * property.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Common;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Domain.Models.Geo;
using Elmedex.ConEx.Services.Auth.Configuration;
using Elmedex.ConEx.Services.Client.Auth;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Droid;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Permissions;
using Com.Mapbox.Mapboxsdk;
using FFImageLoading.Forms.Platform;
using Tealium.Droid;
using Xamarin.Essentials;
using Xamarin.Forms.Maps.Android;

namespace Elmedex.Atmo.Droid
{
    /// <summary>
    /// SingleInstance means a relaunch, such as a deep link, arrives at the running activity
    /// through OnNewIntent instead of creating a new one. Because ScreenSize and Orientation are
    /// listed, rotation calls OnConfigurationChanged rather than recreating the activity.
    /// </summary>
    [Activity(Label = "@string/app_display_name", Icon = "@drawable/icon", RoundIcon = "@drawable/ic_round_launcher", MainLauncher = true, LaunchMode = LaunchMode.SingleInstance, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Theme ="@style/theme_atmo_initial")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, DataScheme = "amwayatmosphere")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity, ILocationPermissionsService
    {
        // Request code for the startup permission prompt; its result gets no handling beyond the
        // forwarding in OnRequestPermissionsResult.
        private const int InitialPermissionsRequest = 395;
        private App _atmo;
        // Request code that lets OnRequestPermissionsResult tell location results apart from other
        // permission results.
        private const int LocationPermissionsRequest = 24849;
        // Pending location-permission request; completed by OnRequestPermissionsResult, by
        // cancellation, or with false when a newer request replaces it.
        private TaskCompletionSource<bool> _locationPermissionsTcs;
        public static MainActivity Instance { get; private set; }

        public MainActivity()
        {
            // Set on construction so the static accessor points at the latest activity instance.
            Instance = this;
        }

        protected override void OnCreate(Bundle bundle)
        {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            DroidUtilities.IsGooglePlayServicesAvailable = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this) == ConnectionResult.Success;
            // Replaces the manifest's initial theme with the launch theme; this must happen before
            // base.OnCreate builds the window.
            SetTheme(Resource.Style.theme_atmo_launch);
            // The toolbar and tab layouts must be assigned before base.OnCreate so the AppCompat
            // activity inflates them.
            ToolbarResource = Resource.Layout.toolbar;
            TabLayoutResource = Resource.Layout.tabs;
            // Experimental flags only take effect when set before Forms.Init.
            global::Xamarin.Forms.Forms.SetFlags("CarouselView_Experimental", "IndicatorView_Experimental", "SwipeView_Experimental");
            base.OnCreate(bundle);
            global::Xamarin.Forms.Forms.Init(this, bundle);
            global::Xamarin.FormsMaps.Init(this, bundle);
            CachedImageRenderer.Init(true);

            // Initialises the Lottie renderer on a separate Java thread instead of on the UI
            // thread during startup.
            var animationThread = new Java.Lang.Thread(new Java.Lang.Runnable(() =>
            {
                Lottie.Forms.Droid.AnimationViewRenderer.Init();
            }));
            animationThread.Start();
            SetRotationLock();
            // The App is constructed before any Resolve call; every service lookup in this
            // activity goes through it.
            _atmo = new App();
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            LoadApplication(_atmo);
            var mapBoxConfig = _atmo.Resolve<MapboxConfig>();
            Mapbox.GetInstance(this, mapBoxConfig.ApiKey);
            var analyticsService = _atmo.Resolve<ConEx.Services.Analytics.IAnalyticsService>();

            // Runtime permission prompts exist only from Android 6.0 (API 23) onward.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                RequestPermissions(new[]
                {
                    Android.Manifest.Permission.Internet,
                    Android.Manifest.Permission.AccessNetworkState,
                    Android.Manifest.Permission.Bluetooth,
                    Android.Manifest.Permission.BluetoothAdmin
                }, InitialPermissionsRequest);
            }

            Window.AddFlags(WindowManagerFlags.Fullscreen);
            // Xamarin.Essentials needs this activity to run its own permission and lifecycle
            // handling.
            Xamarin.Essentials.Platform.Init(this, bundle);
            analyticsService.AddPersistentDataSources(new Dictionary<string, object>() { { "app_name", "Atmosphere" } });

            var cultureService = _atmo.Resolve<ICultureService>();
            var culturePreference = cultureService.GetCulturePreference();
            var deviceLocale = cultureService.GetDeviceLocale();
            
            // Builds a Thai Buddhist calendar when the device locale or the preferred country is
            // Thailand.
            if (deviceLocale.Name == "th-TH" || deviceLocale.Name == "en-TH" || culturePreference.Locale.CountryCode == "TH")
            {
                var thaiCalendar = new ThaiBuddhistCalendar();
            }

            // The login center is set up at once for a CN preference; otherwise it is set up
            // later, only if the preference changes to CN.
            if (culturePreference.Locale.CountryCode == "CN")
            {
                InitializeLoginCenter();
            }
            else
            {
                SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged",
                    (arg1, arg2) =>
                    {
                        if (arg1.GetCountryPreference() == "CN")
                        {
                            InitializeLoginCenter();
                        }
                    });
            }

            HandleOpen(bundle);
            stopWatch.Stop();
            // Reports the elapsed time of the whole OnCreate as a start-up metric.
            analyticsService.LogPerformanceMetric("start up", "android on create", stopWatch.ElapsedMilliseconds);
        }

        private void InitializeLoginCenter()
        {
            var loginCenter = _atmo.Resolve<LoginCenterService>();
            loginCenter.Init(Application, this);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            var handled = false;
            // Only the first touch of a gesture (Down) is broadcast.
            if (ev != null && ev.Action == MotionEventActions.Down)
            {
                var eventX = ev.GetX();
                var eventY = ev.GetY();

                DisplayMetrics metrics = Android.App.Application.Context.Resources.DisplayMetrics;

                // Converts pixels to density-independent units; for example, x = 300 px at density
                // 2.0 gives 150 dp.
                float widthDp = (eventX / metrics.Density);
                float heightDp = (eventY / metrics.Density);

                var interactionDetails = new ConEx.Domain.InteractionDetails(widthDp, heightDp);

                // handled turns true only if some subscriber sends "ApplicationTapEventHandled"
                // while the Send below is still running. In that case base.DispatchTouchEvent is
                // skipped, so the touch never reaches the views.
                SafeMessagingCenter.Subscribe<ConEx.Domain.InteractionDetails>(this, "ApplicationTapEventHandled", obj =>
                {
                    handled = true;
                });

                SafeMessagingCenter.Send(interactionDetails, "ApplicationTapEventRecieved");
            }

            return handled || base.DispatchTouchEvent(ev);
        }

        protected override void OnNewIntent(Intent intent)     
        {
            base.OnNewIntent(intent);
            // Deep links come in as the intent's data string. A null or unparsable string leaves
            // atmoUri null and is ignored.
            Uri.TryCreate(intent.DataString, UriKind.RelativeOrAbsolute, out var atmoUri);
            if (atmoUri != null)
            {
                _atmo.HandleUri(atmoUri);
            }

            // Notification taps carry their payload in the extras, so these are handled even when
            // there is no URI.
            HandleOpen(intent.Extras);
        }
        // Opens a notification target from a bundle, using its "category" and "thingId" strings.
        // Nothing happens unless category is non-empty; itemId may be null. Any exception is
        // swallowed.
        void HandleOpen(Bundle bundle)
        {
            try
            {
                if (bundle == null)
                {
                    return;
                }
                var category = bundle.GetString("category");
                var itemId = bundle.GetString("thingId");

                if (!string.IsNullOrEmpty(category))
                {
                    _atmo.HandleOpenNotification(category, itemId);
                }
            }
            catch
            {
                //Ignoring exception
            }
        }
        
        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject arrives as null here when it is not a System.Exception.
            _atmo.RecordFatalException(e.IsTerminating, e.ExceptionObject as Exception);
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Re-applies the lock after each rotation or size change, since these no longer
            // recreate the activity.
            SetRotationLock();
        }

        private void SetRotationLock()
        {
            // Phones are locked to portrait and tablets to landscape. Other idioms keep whatever
            // orientation they have.
            switch (global::Xamarin.Forms.Device.Idiom)
            {
                case Xamarin.Forms.TargetIdiom.Phone:
                    RequestedOrientation = ScreenOrientation.Portrait;
                    break;

                case Xamarin.Forms.TargetIdiom.Tablet:
                    RequestedOrientation = ScreenOrientation.Landscape;
                    break;
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Forwards every result so that permission requests made through Xamarin.Essentials
            // can complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (requestCode == LocationPermissionsRequest)
            {
                // Resolves true if either coarse or fine was granted; for example, coarse granted
                // and fine denied gives true. An empty grantResults, as when the prompt is
                // interrupted, gives false.
                _locationPermissionsTcs?.TrySetResult(grantResults.Any(x => x == Permission.Granted));
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Passes the login activity's result back to the login center that started it.
            if (requestCode == LoginCenterService.LoginRequestCode)
            {
                var loginService = _atmo.Resolve<LoginCenterService>();
                loginService.OnLoginActivityResult(data, resultCode);
            }
        }

        public override void OnBackPressed()
        {
            var navigator = _atmo.Resolve<INavigator>();
            var action = navigator.GetBackButtonAction();
            var currentPage = navigator.Peek();

            // Back presses are ignored completely while the setup flow is on top. Otherwise the
            // default back handling runs first, then the navigator's optional action.
            if (!(currentPage is SetupContainerPageModel))
            {
                base.OnBackPressed();
                action?.Invoke();
            }
        }

        public bool IsLocationEnabled()
        {
            // Before API 23, permissions are granted at install time, so they count as granted
            // here.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                return true;
            }

            var coarsePermission = CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation);
            var finePermission = CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation);
            return coarsePermission == Permission.Granted || finePermission == Permission.Granted;
        }

        public bool WillRequestLocationPermissions()
        {
            // Always reports that a request will be made, on every API level.
            return true;
        }

        public async Task<bool> RequestLocationPermissionsAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // User may request permission again if screen rotates. Cancel anything awaiting completion
            _locationPermissionsTcs?.TrySetResult(false);

            // Before API 23 there is nothing to prompt for, so the request reports success at
            // once.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                return true;
            }

            var tcs = new TaskCompletionSource<bool>();
            _locationPermissionsTcs = tcs;

            // Cancelling completes the request with false. TrySetResult makes sure only the first
            // of cancellation or the permission result takes effect.
            cancellationToken.Register(() => {
                tcs.TrySetResult(false);
            });

            RequestPermissions(new[] { Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.AccessFineLocation }, LocationPermissionsRequest);

            return await _locationPermissionsTcs.Task;
        }

        public async Task<Coordinates> GetCoordinatesAsync(System.Threading.CancellationToken cancellationToken)
        {
            // Asks Xamarin.Essentials for a high-accuracy fix and returns only the latitude and
            // longitude.
            var req = new GeolocationRequest(GeolocationAccuracy.High);
            var result = await Geolocation.GetLocationAsync(req, cancellationToken);
            return new Coordinates(result.Latitude, result.Longitude);
        }

        public async Task<Coordinates> GetCoordinatesAsync(TimeSpan timeout, System.Threading.CancellationToken cancellationToken)
        {
            // Same as the overload above, but limited by the given timeout.
            var req = new GeolocationRequest(GeolocationAccuracy.High, timeout);
            var result = await Geolocation.GetLocationAsync(req, cancellationToken);
            return new Coordinates(result.Latitude, result.Longitude);
        }

        public async Task<GeoLocation> GetLocationAsync(Coordinates coordinates, System.Threading.CancellationToken cancellationToken)
        {
            // Only the first address is used, so just one is requested.
            var maxResults = 1;
            var geocoder = new Geocoder(this);

            // there's a Place object in Xamarin.Essentials.GeoCoding as well, however it lacks th SubAdministrativeArea
            IList<Android.Locations.Address> placemarks = await geocoder.GetFromLocationAsync(coordinates.Latitude, coordinates.Longitude, maxResults);
            if (placemarks == null || !placemarks.Any())
            {
                // An empty or null lookup is reported as an exception rather than as an empty
                // location.
                throw new Exception("Unable to look up location");
            }

            var placemark = placemarks.First();
            // Copies the address fields one for one into the app's GeoLocation model.
            var location = new GeoLocation
            {
                SubThroroughfare = placemark.SubThoroughfare,
                Thoroughfare = placemark.Thoroughfare,
                SubLocality = placemark.SubLocality,
                Locality = placemark.Locality,
                SubAdministrativeArea = placemark.SubAdminArea,
                AdministrativeArea = placemark.AdminArea,
                Country = placemark.CountryName,
                CountryCode = placemark.CountryCode,
                PostalCode = placemark.PostalCode
            };
            return location;
        }
    }
}
