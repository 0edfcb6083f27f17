/*
 * Hosts the Xamarin.Forms application. The constructor registers the app as the static service
 * resolver, runs the bootstrapper, loads XAML resources, releases AtmoResourceWaitHandle and shows
 * a loading page. Initialization.SetMainPageAsync then picks the landing page or the drawer page
 * from token validity and the stored terms agreement. The lifecycle overrides track foreground
 * state, suppress disconnect messages across sleep, and decide on resume whether the unit list
 * must refresh. HandleUri and the notification handlers turn redirects and notification categories
 * into web view, messaging and page model actions. All services come from the container stored by
 * SetContainer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Bootstrapping;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Notifications;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models.AppUpdate;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Auth;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Notifications;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Synchronization;
using Autofac;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elmedex.Atmo
{
    using static App.Initialization;

    public partial class App : Application, App.IServiceResolver, IAppStateManager
    {
        /// <summary>
        /// Delay before OnResume clears IsSuppressDisconnectMessages; with 1000, the flag that
        /// OnSleep sets stays true for one second after resume.
        /// </summary>
        private const int SuppressDisconnectMessagesMilliseconds = 1000;

        /// <summary>
        /// Null until SetContainer runs. Only OnResume checks it for null, and OnStart catches
        /// whatever fails; every other member dereferences it directly.
        /// </summary>
        private IContainer _container;
        private ILogger _logger;
        /// <summary>
        /// Location state captured in OnSleep. OnResume compares it with the current value, and a
        /// change forces a unit list refresh unless the agreement page is on top.
        /// </summary>
        private bool _isLocationEnabled;

        /// <summary>
        /// True from OnSleep until the one-shot timer started in OnResume fires.
        /// </summary>
        public bool IsSuppressDisconnectMessages { get; set; } = false;

        /// <summary>
        /// Cleared in OnSleep and set again at the start of OnResume.
        /// </summary>
        public bool IsInForeground { get; set; } = true;

        public App()
        {
            // Registered first so Initialization's static Resolve has a resolver; that Resolve
            // forwards to this instance's Resolve, which reads the container.
            SetServiceResolver(this);

            // Bootstrap the app object graph
            var bootstrapper = new Bootstrapper(this);
            // This runs before InitializeComponent, so resources defined in XAML, such as
            // TextAlignment_Platform, do not exist yet while bootstrapping.
            bootstrapper.Run();

            // Loads the XAML resources, including the TextAlignment_Platform entry that
            // SetTextAlignment casts and edits.
            InitializeComponent();

            // Re-applies the iOS alignment on every culture change; the handler ignores both
            // arguments and re-reads the language preference itself.
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", (arg1, arg2) =>
            {
                SetTextAlignment();
            });

            // Atmo resources are loaded, set the main page
            AtmoResourceWaitHandle.Set();
            // Stays shown until SetMainPageAsync sets the landing or drawer page model through the
            // navigator.
            MainPage = new LoadingPage();

            // Records this launch in the Xamarin.Essentials version tracking history.
            VersionTracking.Track();

            // Ensure Device.Flags is initialized
            var deviceHasFlagsProperty = typeof(Device).GetRuntimeProperty("Flags");
            // Both members are looked up by reflection at runtime, so this compiles and runs
            // whether or not the Xamarin.Forms in use exposes them.
            var deviceHasSetFlagsMethod = typeof(Device).GetRuntimeMethod("SetFlags", new[] { typeof(IReadOnlyList<string>) });
            // SetFlags is called with an empty list only when both members exist and Flags is
            // still null, so later readers of Flags see a non-null list.
            if (deviceHasFlagsProperty != null && deviceHasFlagsProperty.GetValue(null) == null && deviceHasSetFlagsMethod != null)
                deviceHasSetFlagsMethod.Invoke(null, new object[] { Array.Empty<string>() });
        }

        protected override void OnStart()
        {
            try
            {
                // Counts each launch under the evAppLaunches survey event. It shares the try with
                // SetTextAlignment, so if this throws, alignment is not applied either.
                _container.Resolve<ISurveyLogicService>().IncrementEventCount("evAppLaunches");
                SetTextAlignment();
            }
            catch (Exception)
            {
                // we're going to swallow this exception because we know it can happen when app launches in background
            }
        }

        protected override void OnSleep()
        {
            IsInForeground = false;
            IsSuppressDisconnectMessages = true;
            var locationPermissionService = _container.Resolve<ILocationPermissionsService>();
            // Snapshot taken at sleep; OnResume compares it with the state at resume to detect a
            // change made while the app was in the background.
            _isLocationEnabled = locationPermissionService.IsLocationEnabled();
        }

        protected override void OnResume()
        {
            // The callback returns false, so the timer fires once. It is started before the
            // container check, so suppression still ends when OnResume returns early.
            Device.StartTimer(TimeSpan.FromMilliseconds(SuppressDisconnectMessagesMilliseconds), () => { IsSuppressDisconnectMessages = false; return false; });
            IsInForeground = true;

            if (_container == null)
            {
                return; // Can't do anything if we don't have app container yet.
            }

            var baseContext = _container.Resolve<BaseContext>();
            if (string.IsNullOrWhiteSpace(baseContext.PartyId))
            {
                return; // skip since anonymous user
            }

            // Resolved up front because both refresh branches below execute its Refresh command.
            var unitListPageModel = _container.Resolve<BaseUnitListPageModel>();

            var locationPermissionService = _container.Resolve<ILocationPermissionsService>();
            var navigator = _container.Resolve<INavigator>();
            // The page on top of the stack decides two things: whether the location check is
            // skipped (agreement page) and whether the app pops to root before refreshing.
            var currentPage = navigator.Peek();

            // && binds tighter than ||: refresh if IsRefreshUnitsRequired is true, or if the top
            // page is not the agreement page and location enablement changed since OnSleep.
            // Example: tokens still fresh, location switched off while asleep, unit list on top,
            // so the app refreshes.
            if (IsRefreshUnitsRequired() || !(currentPage is AgreementPageModel) && _isLocationEnabled != locationPermissionService.IsLocationEnabled())
            {
                // On a connected unit page the app pops to root first. Refresh runs in the
                // continuation, after the pop task finishes, whatever its outcome.
                if (currentPage is ConnectedUnitPageModel<IAtmoUnitViewModel>)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        navigator.PopToRootAsync().ContinueWith((t) => unitListPageModel.Refresh.Execute(null));
                    });
                }
                else
                {
                    // On any other page, Refresh runs at once on the calling thread.
                    unitListPageModel.Refresh.Execute(null);
                }
            }
            else
            {
                // Ensure cloud units are connected
                _container.Resolve<IAtmoUnitListService>().EnsureCloudUnitsConnected();
            }
        }

        /// <summary>
        /// Decides whether resume must reload units. Returns true when the STS credentials expire
        /// within 15 minutes or any unit shadow is closed. Returns false before credentials exist,
        /// when there are no units, or when no shadow manager resolves.
        /// </summary>
        private bool IsRefreshUnitsRequired()
        {
            var baseContext = _container.Resolve<BaseContext>();
            if (baseContext.StsCredentials is null)
            {
                return false; // Restoration hasn't occurred yet
            }

            // Token could be about to expire
            var expirationTime = baseContext.StsCredentials.Expiration;
            // A default DateTime means no expiration is known, so this check is skipped and the
            // unit checks decide the result.
            if (expirationTime != default)
            {
                // The value is used unchanged against DateTime.UtcNow, so Expiration must hold UTC
                // for the 15-minute window to be accurate.
                var expirationTimeUtc = expirationTime;
                var expiresInMinutes = (expirationTimeUtc - DateTime.UtcNow).TotalMinutes;
                // Example: 12.5 minutes left passes, and so does -3 for credentials that have
                // already expired; both force a refresh.
                if (expiresInMinutes <= 15)
                {
                    return true;
                }
            }

            // There are no units, so refresh won't help
            if (_container.Resolve<IAtmoUnitListService>().Units.Count == 0)
            {
                return false;
            }

            // One or more shadows may be closed because their tokens expired
            var unitShadowServiceManager = _container.Resolve<IAtmoUnitShadowServiceManager>();
            if (unitShadowServiceManager == null)
            {
                return false; // Don't have data necessary to determine if refresh required
            }
            return unitShadowServiceManager.IsAnyShadowClosed;
        }

        /// <summary>
        /// Changes only the iOS value of the shared TextAlignment_Platform resource: Start when the
        /// language preference is "ja", Center for every other language, including a null
        /// preference.
        /// </summary>
        public void SetTextAlignment()
        {
            string language = _container.Resolve<ICultureService>().GetLanguagePreference();
            // The explicit cast throws if the resource is missing or of another type; when called
            // from OnStart, that catch hides the failure.
            OnPlatform<TextAlignment> textAlign = (OnPlatform<TextAlignment>) Resources["TextAlignment_Platform"];

            if (language == "ja")
            {
                textAlign.iOS = TextAlignment.Start;
            }
            else
            {
                textAlign.iOS = TextAlignment.Center;
            }
        }


        /// <summary>
        /// Set the container on the app's service that link the container.
        /// </summary>
        /// <param name="container">The instance of the container.</param>
        public void SetContainer(IContainer container)
        {
            // Every Resolve call, lifecycle override and URI handler reads this field; calling
            // this again replaces the container for all later resolves.
            this._container = container;
        }

        /// <summary>
        /// Resolves the service by it's type using the container to
        /// provide configured component.
        /// </summary>
        /// <typeparam name="T">The service type the will be resolved.</typeparam>
        /// <returns>The resolved object.</returns>
        public T Resolve<T>()
        {
            // Instance side of IServiceResolver; Initialization's static Resolve forwards here
            // once SetServiceResolver has run.
            return _container.Resolve<T>();
        }

        /// <summary>
        /// Records exceptions through ILogger.Fatal.
        /// </summary>
        /// <param name="isTerminating">Indicates if the application will terminate due to the exception.</param>
        /// <param name="ex">The exception to record.</param>
        public void RecordFatalException(bool isTerminating, Exception ex)
        {
            var logger = _container.Resolve<ILogger>();
            // The text records only whether the crash terminated the app; the exception itself is
            // passed to Fatal for detail.
            var message = isTerminating
                              ? "Unhandled exception caused the app to terminate." :
                              "Unhandled exception did not cause the app to terminate.";
            logger.Fatal(ex, message);
        }

        /// <summary>
        /// Handles the URI.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public bool HandleUri(Uri uri)
        {
            // Stays false for unknown hosts and for mobileredirect; every other matched host sets
            // it to true.
            bool handled = false;

            // Hosts are compared case-insensitively, so "LoginRedirect" and "loginredirect" both
            // match.
            if (uri.Host.Equals("loginRedirect", StringComparison.OrdinalIgnoreCase))
            {
                var authService = Resolve<ElmedexIdService>();
                var externalNavigator = Resolve<IExternalNavigator>();
                var crashReportingService = Resolve<ICrashReportingService>();
                var context = _container.Resolve<BaseContext>();

                // The web view closes whatever the parse outcome. The user id is set and LoggedIn
                // is sent only when the parse task completed normally and returned true; faulted
                // or cancelled tasks return silently.
                authService.TryParseTokenAsync(uri.AbsoluteUri).ContinueWith(x =>
                {
                    externalNavigator.CloseWebView();
                    if (x.Status != TaskStatus.RanToCompletion || !x.Result)
                    {
                        return;
                    }
                    crashReportingService.SetUserId(context.PartyId);
                    SafeMessagingCenter.Send(this, Messages.LoggedIn);
                });
                handled = true;
            }
            else if (uri.Host.Equals("logoutRedirect", StringComparison.OrdinalIgnoreCase))
            {
                var externalNavigator = Resolve<IExternalNavigator>();

                // Re-runs startup routing with isLoggingIn false. The web view closes and
                // LoggedOut is sent after it finishes, even if it faulted.
                SetMainPageAsync(_container, false).ContinueWith(t =>
                {
                    externalNavigator.CloseWebView();
                    SafeMessagingCenter.Send(this, Messages.LoggedOut);
                });

                handled = true;
            }
            else if (uri.Host.Equals("createAccountRedirect", StringComparison.OrdinalIgnoreCase) ||
                     uri.Host.Equals("cancelLogin", StringComparison.OrdinalIgnoreCase) ||
                     uri.Host.Equals("cancelCreateAccount", StringComparison.OrdinalIgnoreCase))
            {
                // These hosts only close the web view; nothing is parsed or broadcast.
                var externalNavigator = Resolve<IExternalNavigator>();
                externalNavigator.CloseWebView();
                handled = true;
            }
            else if(uri.Host.ToLower().Equals("mobileredirect")) {
                // Closes the web view but leaves handled false, so the caller sees this host as
                // not handled.
                var externalNavigator = Resolve<IExternalNavigator>();
                externalNavigator.CloseWebView();
            }

            return handled;
        }

        public void HandleOpenNotification(string category, string thingId)
        {
            // Every opened notification is tracked first, before the category is parsed, so
            // unknown categories are still counted.
            var analyticsService = Resolve<IAnalyticsService>();
            analyticsService.TrackEvent("opened_notification", new Dictionary<string, object>
            {
                { "click_category", "notifications" },
                { "click_detail", $"opened notification: {category}" }
            });

            try
            {
                // Quoting the category makes it a JSON string, so Json.NET's enum conversion can
                // parse it by member name. A name that is not a member throws; the empty catch
                // then falls through to the Mini enum.
                var skyNotificationType = JsonConvert.DeserializeObject<SkyNotificationType>($"\"{category}\"");
                switch (skyNotificationType)
                {
                    case SkyNotificationType.PurchaseFilter:
                        HandlePurchaseFilterNotification(FilterType.Standard);
                        break;
                    case SkyNotificationType.UVFilter:
                        HandlePurchaseFilterNotification(FilterType.UV);
                        break;

                    case SkyNotificationType.FilterWarning:
                    case SkyNotificationType.UVFilterWarning:
                    case SkyNotificationType.GlobalFilterWarning:
                        HandleFilterWarningNotification(thingId);
                        break;

                    case SkyNotificationType.MonthlySummary:
                        HandleMonthlySummaryNotification();
                        break;
                }

                // Reached only when the Sky parse succeeded, so a Sky value without a case here
                // ends handling without trying the Mini enum.
                return;
            }
            catch
            {
            }

            try
            {
                // Second parse attempt. Its failures are swallowed too, so a category neither enum
                // knows produces only the analytics event.
                var miniNotificationType = JsonConvert.DeserializeObject<MiniNotificationType>($"\"{category}\"");
                switch (miniNotificationType)
                {
                    case MiniNotificationType.PurchaseFilter:
                        // Mini purchase-filter notifications open the pre-filter offer, while the
                        // Sky ones map to Standard or UV.
                        HandlePurchaseFilterNotification(FilterType.PreFilter);
                        break;
                    case MiniNotificationType.FilterWarning:
                        HandleFilterWarningNotification(thingId);
                        break;
                    case MiniNotificationType.MonthlySummary:
                        HandleMonthlySummaryNotification();
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only records a notification_received analytics event with the category; nothing here
        /// suppresses or alters the notification.
        /// </summary>
        public void SuppressNotification(string category)
        {
            var analyticsService = Resolve<IAnalyticsService>();
            analyticsService.TrackEvent("notification_received", new Dictionary<string, object>
            {
                { "click_category", "notifications" },
                { "click_detail", $"notification received with app open: {category}" }
            });
        }

        /// <summary>
        /// Opens the e-commerce page for the given filter type through the view model's command,
        /// and returns quietly when nothing is resolved.
        /// </summary>
        private void HandlePurchaseFilterNotification(FilterType filterType)
        {
            var purchaseFiltersViewModel = Resolve<PurchaseFiltersViewModel>();
            if (purchaseFiltersViewModel == null)
            {
                return;
            }

            purchaseFiltersViewModel.ShowFilterECommercePage.Execute(filterType);
        }

        /// <summary>
        /// Passes the notification's thing id to the unit list page model, which handles the
        /// warning.
        /// </summary>
        private void HandleFilterWarningNotification(string thingId)
        {
            var pageModel = Resolve<BaseUnitListPageModel>();
            if (pageModel == null)
            {
                return;
            }

            pageModel.HandleFilterWarningNotification(thingId);
        }

        private void HandleMonthlySummaryNotification()
        {
            var pageModel = Resolve<BaseUnitListPageModel>();
            if (pageModel == null)
            {
                return;
            }

            pageModel.HandleMonthlySummaryNotification();
        }

        /// <summary>
        /// Message names that HandleUri sends through SafeMessagingCenter after a login or logout
        /// redirect.
        /// </summary>
        public static class Messages
        {
            public const string LoggedIn = "LoggedIn";

            public const string LoggedOut = "LoggedOut";
        }

        /// <summary>
        /// Static startup coordinator usable without an App instance. It holds the resolver, the
        /// resource wait handle and the TaskCompletionSource that callers can await until the main
        /// page is chosen.
        /// </summary>
        public static class Initialization
        {
            /// <summary>
            /// Navigator from the latest SetMainPageAsync call, used after awaits to set the drawer
            /// or update page.
            /// </summary>
            private static INavigator _navigator;

            /// <summary>
            /// Created unsignalled by the static constructor and set by the App constructor after
            /// InitializeComponent; SetMainPageAsync blocks on it when waitOnResources is true.
            /// </summary>
            public static ManualResetEvent AtmoResourceWaitHandle { get; private set; }

            /// <summary>
            /// Becomes true when SetMainPageAsync finishes routing; from then on, each call
            /// replaces SetMainPageTcs.
            /// </summary>
            public static bool HasSetMainPage { get; private set; } = false;

            /// <summary>
            /// Resolves the service by it's type using the container to
            /// provide configured component.
            /// </summary>
            /// <typeparam name="T">The service type the will be resolved.</typeparam>
            /// <returns>The resolved object.</returns>
            private static T Resolve<T>()
            {
                // Throws NullReferenceException if SetServiceResolver has not run yet.
                return _serviceResolver.Resolve<T>();
            }

            private static IServiceResolver _serviceResolver;

            public static void SetServiceResolver(IServiceResolver serviceResolver)
            {
                _serviceResolver = serviceResolver;
            }
            /// <summary>
            /// Completed with true once routing is done. Later calls cancel the old source and
            /// create a new one, so code awaiting a later run must read the property again.
            /// </summary>
            public static TaskCompletionSource<bool> SetMainPageTcs { get; private set; } = new TaskCompletionSource<bool>();

            static Initialization()
            {
                AtmoResourceWaitHandle = new ManualResetEvent(false);
            }

            /// <summary>
            /// Convenience overload that resolves every dependency from the given container and
            /// always waits on resources.
            /// </summary>
            public static Task SetMainPageAsync(IContainer container, bool isLoggingIn)
            {
                var baseContext = container.Resolve<BaseContext>();
                var deviceHelper = container.Resolve<IDeviceHelper>();
                var userAgreementService = container.Resolve<IUserAgreementService>();
                var authService = container.Resolve<IAuthService>();
                var navigator = container.Resolve<INavigator>();
                var appUpdateViewModel = container.Resolve<AppUpdateViewModel>();
                var analyticsService = container.Resolve<IAnalyticsService>();
                var cloudAgreementService = container.Resolve<ICloudAgreementService>();
                var crashReportingService = container.Resolve<ICrashReportingService>();
                var cultureService = container.Resolve<ICultureService>();
                var regionService = container.Resolve<IRegionService>();

                return SetMainPageAsync(true, baseContext, deviceHelper, userAgreementService, authService, navigator, appUpdateViewModel, analyticsService, cloudAgreementService, crashReportingService, cultureService, regionService, isLoggingIn);
            }

            public static async Task SetMainPageAsync(
                bool waitOnResources,
                BaseContext context,
                IDeviceHelper deviceHelper,
                IUserAgreementService userAgreementService,
                IAuthService authService,
                INavigator navigator,
                AppUpdateViewModel appUpdateViewModel,
                IAnalyticsService analyticsService,
                ICloudAgreementService cloudAgreementService,
                ICrashReportingService crashReportingService,
                ICultureService cultureService,
                IRegionService regionService,
                bool isLoggingIn)
            {
                // Cancelling the previous source releases anyone still awaiting it. On the first
                // call the initial source is kept and completed.
                if (HasSetMainPage)
                {
                    SetMainPageTcs?.TrySetCanceled();
                    SetMainPageTcs = new TaskCompletionSource<bool>();
                }

                // Times everything from here to routing completion; the result is logged as the
                // "start up" performance metric.
                Stopwatch timer = Stopwatch.StartNew();
                var isTokenValid = false;

                _navigator = navigator;
                    // Online, token validation gets up to two attempts (retryCount 1 gives i = 0
                    // and 1) with 2000 ms between them. Offline, the token is treated as valid
                    // when PartyId is not blank.
                    if (deviceHelper.IsInternetConnected())
                    {
                        const int retryCount = 1;
                        const int retryDelay = 2000;
                        for (int i = 0; i <= retryCount; i++)
                        {
                            // Exercise access tokens and determine if they are valid, refreshing if necessary
                            try
                            {
                                // The region lookup and analytics calls share this try, so an
                                // exception from them also counts as a failed attempt and triggers
                                // the retry.
                                isTokenValid = await authService.IsAccessTokenValidAsync(false);
                            var regionInfo = regionService.GetRegionInfo(cultureService.GetCountryPreference());
                            analyticsService?.AddPersistentDataSources(new Dictionary<string, object>
                            {
                                { "site_region", regionInfo.SelectedRegion },
                                { "site_subRegion", regionInfo.SelectedSubRegion }
                            });
                            analyticsService?.AddVolatileDataSources(new Dictionary<string, object>
                            {
                                { "visitor_partyID", context.PartyId }
                            });
                            break;
                            }
                        catch
                        {
                            // Example: the attempt at i = 0 throws, so the code waits 2000 ms; the
                            // attempt at i = 1 throws, 1 >= 1, so the loop ends with isTokenValid
                            // false.
                            if (i >= retryCount)
                            {
                                isTokenValid = false; // failed to get tokens, either because of time synchronization or connection issues
                                break;
                            }
								await Task.Delay(retryDelay);
                            }
                        }
                    }
                    else
                    {
                        isTokenValid = !string.IsNullOrWhiteSpace(context.PartyId); // If there's no internet, assume the user is logged in
                    }

                if (waitOnResources)
                {
                    // Blocks the current thread synchronously until the App constructor signals
                    // the handle, so this must not run on the thread that will call Set.
                    AtmoResourceWaitHandle.WaitOne();
                }

                // Determine if the user needs to sign in again
                var agreement = userAgreementService.GetUserAgreement(context.PartyId, AgreementType.TermsAndConditions);

                // Example: offline with a blank PartyId gives isTokenValid false, so the landing
                // page shows. A null agreement also lands here even with a valid token.
                if ((agreement == null) || !isTokenValid)
                {
                    await navigator.SetMainPageModelAsync<LandingPageModel>();
                }
                else
                {
                    // Set UserId
                    crashReportingService.SetUserId(context.PartyId);

                    // _navigator was set earlier in this call, so it is the navigator passed in.
                    await _navigator.SetMainPageModelAsync<DrawerPageModel>();

                    // Exceptions from scheduling notification setup or from the cloud upload are
                    // swallowed, so the drawer page stays in place.
                    try
                    {
                        // Notifications: Attempt at initializing notifications
                        Resolve<IThreadHelper>().BeginInvokeOnMainThread(InitializeNotifications);

                        // To check if the terms and condition agreement is recorded to cloud
                        if (!agreement.DateTimeRecordedToCloud.HasValue)
                        {
                            // Only an agreement without a cloud timestamp is uploaded. The
                            // timestamp is set only on success, but the local record is saved
                            // either way, so a failed upload is retried on the next run.
                            bool hasRecorded = await cloudAgreementService.RecordTermsAndConditionsAgreementAsync(
                                agreement.AgreementAccepted);
                            if (hasRecorded)
                            {
                                agreement.DateTimeRecordedToCloud = DateTime.UtcNow;
                            }

                            // Update the local user agreement
                            userAgreementService.Update(agreement);
                        }
                    }
                    catch (Exception)
                    {
                        //Ignore any exceptions that occur during upload
                    }
                }

                // Completed after routing but before sync and update checks, so awaiting code
                // resumes without waiting for them.
                SetMainPageTcs?.TrySetResult(true);
                HasSetMainPage = true;
                timer.Stop();
                var startupTime = timer.ElapsedMilliseconds;
                analyticsService.LogPerformanceMetric("start up", "set main page async", startupTime);

                // With a valid token, sync is initialized with the login flag and then runs across
                // everything under a token that cannot be cancelled. Update info loads next, and a
                // critical update replaces the main page with the update details page.
                if (isTokenValid)
                {
                    var syncService = Resolve<ISyncService>();
                    await syncService.Init(isLoggingIn);
                    await syncService.SyncAll(new System.Threading.CancellationToken());
                    await appUpdateViewModel.Initialize.ExecuteAsync(null);

                    if (appUpdateViewModel.IsUpdateAvailable && appUpdateViewModel.Urgency == Urgency.Critical)
                    {
                        _navigator.SetMainPageModel<AppUpdateDetailsPageModel>();
                    }
                }
            }

            /// <summary>
            /// If remote notifications cannot be registered, the device token is cleared. If
            /// permissions should be requested, the app registers. Otherwise Android always
            /// registers, and other platforms register only if already registered and clear the
            /// token if not.
            /// </summary>
            public static void InitializeNotifications()
            {
                var notificationService = Resolve<INotificationService>();
                if (notificationService.CanRegisterForRemoteNotifications)
                {
                    if (notificationService.ShouldRequestNotificationPermissions)
                    {
                        notificationService.RegisterForNotifications();
                    }
                    else
                    {
                        if ((Device.RuntimePlatform == Device.Android) ||
                            (notificationService.IsRegisteredForRemoteNotifications))
                        {
                            notificationService.RegisterForNotifications();
                        }
                        else
                        {
                            notificationService.SetDeviceToken(null);
                        }
                    }
                }
                else
                {
                    notificationService.SetDeviceToken(null);
                }
            }
        }

        /// <summary>
        /// Classic server locator interface for resolving a services by type.
        /// </summary>
        public interface IServiceResolver
        {
            /// <summary>
            /// Resolves the service by it's type using the container to
            /// provide configured component.
            /// </summary>
            /// <typeparam name="T">The service type the will be resolved.</typeparam>
            /// <returns>The resolved object.</returns>
            T Resolve<T>();
        }
    }
}
