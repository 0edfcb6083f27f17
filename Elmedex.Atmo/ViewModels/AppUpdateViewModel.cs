/*
 * Decides whether a newer app version exists and whether to prompt the owner about it. Initialize
 * reads the running version, then uses a cached version record or fetches the latest version and
 * release notes, sets IsUpdateAvailable, Urgency and IsNotifyUser, and writes the cache back.
 * DismissNotification shows a two-button alert, records that the alert was shown and clears
 * IsNotifyUser. NavigateToDownload and the private DismissAlert both close that alert. A culture
 * change re-runs Initialize, and that run re-fetches because the cache stores the culture it was
 * built for.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.AppUpdate;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.AppUpdate;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels {
    public class AppUpdateViewModel : BaseViewModel {
        /// <summary>
        /// This app identifier is passed to every update service call, and the cache is read and
        /// written under it together with the operating system.
        /// </summary>
        internal const string AppName = "sky-mobile";

        /// <summary>
        /// The threshold is how many days after release a prompt stays held back. The reminder is
        /// the interval passed to the dismissible alert storage when deciding whether to show the
        /// prompt again. Critical urgency has no pair because ShouldNotifyUser returns true for it
        /// at once.
        /// </summary>
        public const int Minor_ThresholdDays = 7;
        internal const int Minor_ReminderDays = 21;

        public const int Major_ThresholdDays = 7;
        internal const int Major_ReminderDays = 21;

        public const int Urgent_ThresholdDays = 1;
        internal const int Urgent_ReminderDays = 1;

        #region State

        private bool _isNotifyUser;
        public bool IsNotifyUser {
            get {
                return _isNotifyUser;
            }
            set {
                SetProperty(ref _isNotifyUser, value);
            }
        }

        private bool _isUpdateAvailable;
        public bool IsUpdateAvailable {
            get {
                return _isUpdateAvailable;
            }
            set {
                SetProperty(ref _isUpdateAvailable, value);
            }
        }

        private Urgency _urgency;
        public Urgency Urgency {
            get {
                return _urgency;
            }
            set {
                SetProperty(ref _urgency, value);
            }
        }

        private SoftwareVersion _currentVersion;
        public SoftwareVersion CurrentVersion {
            get {
                return _currentVersion;
            }
            set {
                // Because CurrentVersionWithBuild is derived, a change notice is also raised for
                // it whenever SetProperty reports that the version or build changed.
                if (SetProperty(ref _currentVersion, value))
                    OnPropertyChanged(nameof(CurrentVersionWithBuild));
            }
        }

        private string _currentBuild;
        public string CurrentBuild {
            get {
                return _currentBuild;
            }
            set {
                 if(SetProperty(ref _currentBuild, value))
                    OnPropertyChanged(nameof(CurrentVersionWithBuild));
            }
        }

        /// <summary>
        /// Composed on each read from the localized version label, then CurrentVersion as text,
        /// then the build in parentheses. A label change alone raises no notice for it.
        /// </summary>
        public string CurrentVersionWithBuild => $"{ _contentService.GetString("Label_AppVersion") }{ CurrentVersion } ({ CurrentBuild })";

        private string _releaseNotes;
        public string ReleaseNotes {
            get {
                return _releaseNotes;
            }
            set {
                SetProperty(ref _releaseNotes, value);
            }
        }

        #endregion State

        #region Commands

        public IAsyncCommand Initialize { get; private set; }
        public IAsyncCommand ShowDetails { get; private set; }
        public IAsyncCommand DismissNotification { get; private set; }
        public IAsyncCommand NavigateToDownload { get; private set; }
        /// <summary>
        /// Private because it only serves as the default button command of the alert built in
        /// PerformDismissNotification.
        /// </summary>
        private IAsyncCommand DismissAlert { get; set; }
        #endregion Commands

        #region Dependencies

        private readonly INavigator _navigator;
        private readonly IExternalNavigator _externalNavigator;
        private readonly IAlertService _alertService;
        private readonly IReplicatedContentService _contentService;
        private readonly IDismissibleAlertStorageService _dismissibleAlertService;
        private readonly IAppUpdateService _appUpdateService;
        private readonly IAppInfoService _appInfoService;
        private readonly IDeviceHelper _deviceHelper;
        private readonly ICultureService _cultureService;

        #endregion Dependencies

        #region Private Fields

        /// <summary>
        /// Keeps the last alert shown so the download and dismiss commands can close it. It stays
        /// null until DismissNotification runs, which is why the close calls use ?..
        /// </summary>
        private IAlertViewModel _alert;

        #endregion Private Fields

        public AppUpdateViewModel(IAsyncCommandFactory createCommand,
                                  INavigator navigator,
                                  IExternalNavigator externalNavigator,
                                  IAlertService alertService,
                                  IReplicatedContentService contentService,
                                  IDismissibleAlertStorageService dismissibleAlertService,
                                  IAppUpdateService appUpdateService,
                                  IAppInfoService appInfoService,
                                  IDeviceHelper deviceHelper,
                                  ICultureService cultureService) {
            _navigator = navigator;
            _externalNavigator = externalNavigator;
            _alertService = alertService;
            _contentService = contentService;
            _dismissibleAlertService = dismissibleAlertService;
            _appUpdateService = appUpdateService;
            _appInfoService = appInfoService;
            _deviceHelper = deviceHelper;
            _cultureService = cultureService;

            Initialize = createCommand(PerformInitialize);
            Initialize.Allow<Exception>(Initialize_Handle);

            ShowDetails = createCommand(PerformShowDetails);
            DismissNotification = createCommand(PerformDismissNotification);
            DismissAlert = createCommand(PerformDismissAlert);
            NavigateToDownload = createCommand(PerformNavigateToDownload);

            // Watch for culture updates
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", (arg1, arg2) => {
                // The sender is passed as the command parameter, but PerformInitialize ignores its
                // parameter. The run re-fetches because ShouldRefreshData sees the culture
                // mismatch.
                Initialize.Execute(arg1);
            });
        }

        #region Command Actions

        async Task PerformInitialize(object parameter, CancellationToken cancellationToken) {
            // Get the version that's currently running
            CurrentVersion = new SoftwareVersion(_appInfoService.VersionName);
            CurrentBuild = _appInfoService.VersionBuild;

            // The same OS value keys both the fetch and the cache write at the end, so it must
            // stay the same in both.
            var os = _deviceHelper.GetOS();

            AppVersion availableVersion;
            CachedAppVersion currentCachedVersion;

            // Check for cached version - only reload when we need to
            if (ShouldRefreshData(DateTime.Now, out currentCachedVersion)) {
                // Reached when there is no cache, the culture has changed, or the cached refresh
                // day has passed.
                availableVersion = await _appUpdateService.GetAvailableAppVersionAsync(AppName, os, cancellationToken);

                // With no version available, the flags are cleared and Urgency is reset to Minor.
                // The method returns before caching, so the next Initialize will try to fetch
                // again.
                if (availableVersion is null) {
                    IsUpdateAvailable = IsNotifyUser = false;
                    Urgency = Urgency.Minor;
                    return;
                }

                // Get release notes
                ReleaseNotes = await _appUpdateService.GetReleaseNotesAsync(AppName, availableVersion.Id, cancellationToken);
            } else {
                // Rebuilds the available version from the cache so the rest of the method treats
                // cached and fetched data alike, with no network call.
                availableVersion = new AppVersion {
                    Id = currentCachedVersion.ReleaseId,
                    Version = new SoftwareVersion(currentCachedVersion.Version),
                    Urgency = currentCachedVersion.Urgency,
                    ReleaseDate = currentCachedVersion.ReleaseDate
                };
                ReleaseNotes = currentCachedVersion.ReleaseNotes;
            }

            // An equal or older available version leaves IsUpdateAvailable false. The && then
            // skips ShouldNotifyUser, so the dismissal history is not consulted.
            IsUpdateAvailable = availableVersion.Version > CurrentVersion;
            Urgency = availableVersion.Urgency;
            IsNotifyUser = IsUpdateAvailable && ShouldNotifyUser(availableVersion);

            // The current culture is stored with the record so ShouldRefreshData can detect a
            // later culture change. The cache is written on both the fetched and the cached path.
            _appUpdateService.CacheAppVersion(AppName, os, GetCurrentCulture(), availableVersion, ReleaseNotes);
        }

        async Task PerformShowDetails(object parameter, CancellationToken cancellationToken) {
            await _navigator.PushModalAsync<AppUpdateDetailsPageModel>();
        }

        /// <summary>
        /// The heading, body and button texts are looked up at display time, so they follow the
        /// current culture.
        /// </summary>
        async Task PerformDismissNotification(object parameter, CancellationToken cancellationToken) {
            // Offer the update
            _alert = new MultiOptionAlertViewModel("app update", "dismiss notification") {
                CanClose = true,
                Heading = _contentService.GetString("AppUpdate_Modal_Heading"),
                Message = _contentService.GetString("AppUpdate_Modal_Body"),
                DefaultButtonText = _contentService.GetString("AppUpdate_Button_NotNow"),
                DefaultButtonCommand = DismissAlert,
                AnalyticsDefaultLinkCategory = "app update",
                AnalyticsDefaultLinkDetail = "not now",
                PrimaryButtonText = _contentService.GetString("AppUpdate_Button_Update"),
                PrimaryButtonCommand = NavigateToDownload,
                AnalyticsPrimaryLinkCategory = "app update",
                AnalyticsPrimaryLinkDetail = "update"
            };

            _alertService.DisplayAlert(_alert);

            // Record displayed rules
            var rule = AlertType.AppUpdate_Minor;

            // An urgency with no case here, such as Critical, keeps the Minor rule set above.
            switch (Urgency) {
                case Urgency.Minor:
                    rule = AlertType.AppUpdate_Minor;
                    break;
                case Urgency.Major:
                    rule = AlertType.AppUpdate_Major;
                    break;
                case Urgency.Urgent:
                    rule = AlertType.AppUpdate_Urgent;
                    break;
            }

            // Recording the display lets ShouldDisplayAlert apply the reminder interval next time.
            // IsNotifyUser stays false until Initialize recomputes it.
            _dismissibleAlertService.DidDisplayAlert(rule);
            IsNotifyUser = false;
        }

        /// <summary>
        /// Closes any open alert first, then opens the app download for the owner's country
        /// preference.
        /// </summary>
        async Task PerformNavigateToDownload(object parameter, CancellationToken cancellationToken) {
            // Close the alert
            _alert?.Close();

            // Get the app store
            var country = _cultureService.GetCountryPreference();

            // Launch the app store
            _externalNavigator.NavigateToAppDownload(country);
        }

        async Task PerformDismissAlert(object parameter, CancellationToken cancellationToken) {
            // Close the alert
            _alert?.Close();
        }

        #endregion Command Actions

        #region Command Handlers

        /// <summary>
        /// Returns true for every exception, whatever its type.
        /// </summary>
        bool Initialize_Handle(Exception ex) {
            // Don't let the app fall over if we can't get an update
            return true;
        }

        #endregion Command Handlers

        #region Logic

        public bool ShouldNotifyUser(AppVersion availableVersion) {
            var elapsed = DateTime.UtcNow - availableVersion.ReleaseDate;

            // An urgency that matches no case keeps the Minor rule and zero durations, so the
            // threshold check below passes at once.
            var displayRule = AlertType.AppUpdate_Minor;
            TimeSpan thresholdDuration = default;
            TimeSpan reminderDuration = default;

            switch (availableVersion.Urgency) {
                case Urgency.Minor:
                    displayRule = AlertType.AppUpdate_Minor;
                    thresholdDuration = TimeSpan.FromDays(Minor_ThresholdDays);
                    reminderDuration = TimeSpan.FromDays(Minor_ReminderDays);
                    break;
                case Urgency.Major:
                    displayRule = AlertType.AppUpdate_Major;
                    thresholdDuration = TimeSpan.FromDays(Major_ThresholdDays);
                    reminderDuration = TimeSpan.FromDays(Major_ReminderDays);
                    break;
                case Urgency.Urgent:
                    displayRule = AlertType.AppUpdate_Urgent;
                    thresholdDuration = TimeSpan.FromDays(Urgent_ThresholdDays);
                    reminderDuration = TimeSpan.FromDays(Urgent_ReminderDays);
                    break;
                // Critical skips both the release threshold and the dismissal history.
                case Urgency.Critical:
                    return true;
            }

            // Check if the notification is within the threshold
            if (elapsed < thresholdDuration)
                return false;

            // For example, a Major release 3 days old gives 3 < 7, so no prompt is shown. At 10
            // days old, the storage decides, using a 21-day reminder. An Urgent release 30 hours
            // old already passes its 1-day threshold.
            return _dismissibleAlertService.ShouldDisplayAlert(displayRule, reminderDuration);
        }

        /// <summary>
        /// The out value is the cached record whenever one exists, even if a refresh is requested,
        /// and null otherwise. PerformInitialize uses it only when this returns false.
        /// </summary>
        public bool ShouldRefreshData(DateTime currentLocalTime, out CachedAppVersion cachedVersion) {
            var os = _deviceHelper.GetOS();

            // Check for stored version
            cachedVersion = _appUpdateService.GetCachedAppVersion(AppName, os);

            // This null check must stay first, because the culture and refresh date reads below
            // would fail on a missing record.
            if (cachedVersion is null)
                return true;
            // Check if the culture has changed since the version was stored
            if (!GetCurrentCulture().Equals(cachedVersion.Culture, StringComparison.OrdinalIgnoreCase))
                return true;

            // Check if the refresh date has passed
            var utcRefreshDate = cachedVersion.RefreshDate.ToLocalTime();

            // Only calendar days are compared, so a refresh date later today does not trigger a
            // refresh. Any time on a following day does, even a minute past midnight.
            if (currentLocalTime.Date > utcRefreshDate.Date)
                return true;

            return false;
        }

        #endregion Logic

        /// <summary>
        /// Returns the culture name, such as "en-US", which is matched without regard to case
        /// against the cached culture.
        /// </summary>
        string GetCurrentCulture() {
            var cultureInfo = _cultureService.GetCulturePreference();

            return cultureInfo.Name;
        }
    }
}
