/*
 * Shows a unit's firmware details and lets the user start a Wi-Fi connection or a firmware update.
 * When the page appears it runs the LoadDetails command, which reads hardware, cohort, firmware
 * and radio versions from the connected unit. It then asks the cloud firmware service for
 * releases, retrying with a different cohort when none come back, and takes the newest release. It
 * compares that release with the installed version and sets the bound display and visibility
 * properties. The _detailsLoaded flag makes later appearances skip the reload, and PerformUpdate
 * clears it so the next appearance reads fresh data after an update starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.ApiGateway;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Culture;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Things;
using Xamarin.Forms;
using Xamarin.Essentials;
using Elmedex.ConEx.Domain.Models.Firmware;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class FirmwarePageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        /// <summary>
        /// Cohort used for Bluetooth units, and the fallback when a cloud unit's own cohort returns
        /// no releases.
        /// </summary>
        private const string DefaultCohort = "default";
        private bool _isUpToDate;
        /// <summary>
        /// Starts true so the page shows its loading state before the first load finishes.
        /// </summary>
        private bool _isLoading = true;
        private string _currentFirmwareVersion;
        private string _radioVersion;
        private string _hardwareVersion;
        /// <summary>
        /// Starts empty so bound text shows nothing when no release is found; it is only set when a
        /// release exists.
        /// </summary>
        private string _releaseDate = "";
        private string _installDate;
        /// <summary>
        /// Starts empty for the same reason, and it is only replaced when the service returns
        /// release notes.
        /// </summary>
        private string _releaseNotes = "";
        private string _cohort;
        private string _availableFirmwareVersion;
        private bool _isConnectAvailable;
        private bool _isWifiConnected;
        private bool _isButtonAvailable;
        private bool _isUpdating;
        private bool _showAvailableVersion;
        private readonly ICultureService _cultureService;
        private readonly ICloudFirmwareService _firmwareService;
        private readonly IProvisioningFlowService _provisioningFlowService;
        private readonly DetailsListPageModel.OnPresent _onPresent;
        private readonly Func<IAtmoUnitViewModel, EditNameLocationPageModel> _editNameLocationPageModel;
        private readonly IExternalNavigator _externalNavigator;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> _networkSelectionPageModelFactory;
        private readonly Func<Func<ISetupFlowService, NetworkSelectionPageModel>, SetupContainerPageModel<NetworkSelectionPageModel>> _networkSelectionContainerPageModelFactory;
        /// <summary>
        /// Set only at the end of a load that succeeded, so a load that throws is retried on the
        /// next appearance. PerformUpdate clears it again.
        /// </summary>
        private bool _detailsLoaded;

        public override string AnalyticsSection => "durables details";
        public override string AnalyticsDetail => "firmware is up-to_date";

        public bool IsUpToDate
        {
            get => _isUpToDate;
            set => SetProperty(ref _isUpToDate, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public string CurrentFirmwareVersion
        {
            get => _currentFirmwareVersion;
            set => SetProperty(ref _currentFirmwareVersion, value);
        }

        public string RadioVersion
        {
            get => _radioVersion;
            set => SetProperty(ref _radioVersion, value);
        }

        public string HardwareVersion
        {
            get => _hardwareVersion;
            set => SetProperty(ref _hardwareVersion, value);
        }

        public string ReleaseDate
        {
            get => _releaseDate;
            set => SetProperty(ref _releaseDate, value);
        }

        public string InstallDate
        {
            get => _installDate;
            set => SetProperty(ref _installDate, value);
        }

        public string ReleaseNotes
        {
            get => _releaseNotes;
            set => SetProperty(ref _releaseNotes, value);
        }

        public string Cohort
        {
            get => _cohort;
            set => SetProperty(ref _cohort, value);
        }

        public string AvailableFirmwareVersion
        {
            get => _availableFirmwareVersion;
            set => SetProperty(ref _availableFirmwareVersion, value);
        }

        public bool IsConnectAvailable
        {
            get => _isConnectAvailable;
            set => SetProperty(ref _isConnectAvailable, value);
        }

        public bool IsWifiConnected
        {
            get => _isWifiConnected;
            set => SetProperty(ref _isWifiConnected, value);
        }

        public bool IsButtonAvailable
        {
            get => _isButtonAvailable;
            set => SetProperty(ref _isButtonAvailable, value);
        }

        public bool IsUpdating
        {
            get => _isUpdating;
            set => SetProperty(ref _isUpdating, value);
        }

        public bool ShowAvailableVersion
        {
            get => _showAvailableVersion;
            set => SetProperty(ref _showAvailableVersion, value);
        }

        public FirmwareUpdatePageModel FirmwareUpdatePageModel { get; private set; }
        public IAsyncCommand LoadDetails { get; private set; }
        public IAsyncCommand Connect { get; private set; }
        public IAsyncCommand Update { get; private set; }
        public IAsyncCommand Discard { get; private set; }

        public FirmwarePageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAtmoUnitViewModel atmoUnit,
            IDeviceHelper deviceHelper,
            ICultureService cultureService,
            IExternalNavigator externalNavigator,
            ICloudFirmwareService firmwareService,
            IAsyncCommandFactory createCommand,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningFlowService,
            DetailsListPageModel.OnPresent onPresent,
            Func<IAtmoUnitViewModel, EditNameLocationPageModel> editNameLocationPageModel,
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
            Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel,
            Func<ISetupFlowService, IAtmoUnitViewModel, NetworkSelectionPageModel> networkSelectionPageModelFactory,
            Func<Func<ISetupFlowService, NetworkSelectionPageModel>, SetupContainerPageModel<NetworkSelectionPageModel>> networkSelectionContainerPageModelFactory) :
            base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _cultureService = cultureService;
            _firmwareService = firmwareService;
            _provisioningFlowService = provisioningFlowService;
            _externalNavigator = externalNavigator;

            _onPresent = onPresent;
            _editNameLocationPageModel = editNameLocationPageModel;

            _networkSelectionPageModelFactory = networkSelectionPageModelFactory;
            _networkSelectionContainerPageModelFactory = networkSelectionContainerPageModelFactory;

            // LoadDetails_Handle is registered for ApiGatewayException so a failed gateway call
            // clears IsLoading. _detailsLoaded stays false, so the load runs again next time.
            LoadDetails = createCommand(PerformLoadDetails);
            LoadDetails.Allow<ApiGatewayException>(LoadDetails_Handle);
            Connect = createCommand(PerformConnect);
            Update = createCommand(PerformUpdate);
            Discard = createCommand(PerformDiscard);
        }

        /// <summary>
        /// Closes the modal page this model was presented in.
        /// </summary>
        public async Task PerformDiscard(object param, CancellationToken cancellationToken)
        {
            await _navigator.PopModalAsync(true);
        }

        private async Task PerformLoadDetails(object parameter, CancellationToken cancellationToken)
        {
            // Repeat appearances return here without refetching until PerformUpdate resets the
            // flag.
            if (_detailsLoaded)
            {
                return;
            }

            // Without internet the alert is shown and nothing is fetched. IsLoading keeps its
            // current value, which is true before the first load.
            if (!_deviceHelper.IsInternetConnected())
            {
                ShowNoInternetAlert();
                return;
            }

            // Times the whole load, including every awaited unit and cloud call, for the
            // performance metric logged at the end.
            var timer = System.Diagnostics.Stopwatch.StartNew();
            IsLoading = true;

            var culturePreference = _cultureService.GetCulturePreference();
            var connected = _atmoUnit.GetConnected<IConnectedAtmoUnit>();

            HardwareVersion = await connected.GetHardwareVersionAsync(cancellationToken);
            // The unit's reported cohort is what cloud-connected units query with. For Bluetooth
            // units it is overwritten below.
            Cohort = await connected.GetCohortAsync(cancellationToken);

            var currentFirmwareVersion = await connected.GetFirmwareVersionAsync(cancellationToken);
            var currentRadioFirmwareVersion = await connected.GetRadioFirmwareVersionAsync(cancellationToken);

            IEnumerable<FirmwareRelease> firmwareReleases;

            // Bluetooth units first query with no cohort, then fall back to the default cohort.
            // Other units query with their own cohort, then the default one. A null or empty
            // result triggers the fallback.
            if (_atmoUnit.ConnectionType == ConnectionType.Bluetooth)
            {
                Cohort = DefaultCohort;

                firmwareReleases = await _firmwareService.GetFirmwareReleasesAsync(_atmoUnit.ThingType, HardwareVersion);
                if (firmwareReleases == null || !firmwareReleases.Any())
                {
                    firmwareReleases = await _firmwareService.GetFirmwareReleasesAsync(_atmoUnit.ThingType, HardwareVersion, Cohort);
                }
            }
            else
            {
                firmwareReleases = await _firmwareService.GetFirmwareReleasesAsync(_atmoUnit.ThingType, HardwareVersion, Cohort);
                if (firmwareReleases == null || !firmwareReleases.Any())
                {
                    firmwareReleases = await _firmwareService.GetFirmwareReleasesAsync(_atmoUnit.ThingType, HardwareVersion, DefaultCohort);
                }
            }

            // Newest release date first, so FirstOrDefault below picks the latest release. A null
            // list stays null through the null-conditional operator.
            firmwareReleases = firmwareReleases?.OrderByDescending(x => x.FirmwareReleaseDate);

            // A missing or "0.0.0" version is replaced by a version the service derives from the
            // hardware, installed firmware, radio and cohort. If that returns null, the original
            // value is wrapped unchanged.
            if (currentFirmwareVersion == null || (string) currentFirmwareVersion == "0.0.0")
            {
                var recipeVersion = await _firmwareService.CalculateRecipeVersionAsync(HardwareVersion, currentFirmwareVersion, currentRadioFirmwareVersion, Cohort);
                currentFirmwareVersion = new SoftwareVersion(recipeVersion ?? currentFirmwareVersion);
            }

            CurrentFirmwareVersion = currentFirmwareVersion;
            RadioVersion = currentRadioFirmwareVersion;

            var currentInstallationDate = await connected.GetFirmwareInstallDateAsync(cancellationToken);
            // Dates equal to DateTime.MinValue or earlier than the year 2017 are shown as "-"
            // rather than formatted.
            if (currentInstallationDate != DateTime.MinValue && currentInstallationDate.Year >= 2017)
            {
                try
                {
                    // A preference named "en-TH" formats the short date with the th-TH culture.
                    // Every other preference uses its own CultureInfo.
                    if (culturePreference.Name == "en-TH")
                    {
                        InstallDate = currentInstallationDate.ToString("d", new System.Globalization.CultureInfo("th-TH"));
                    }
                    else
                    {
                        InstallDate = currentInstallationDate.ToString("d", culturePreference.CultureInfo);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    InstallDate = currentInstallationDate.ToString("d", CultureInfo.InvariantCulture);
                }
            }
            else
            {
                InstallDate = "-";
            }

            FirmwareRelease firmwareRelease = firmwareReleases?.FirstOrDefault();
            // No release means not up to date. With a release of 2.1.0 and an installed 2.0.5,
            // compareFirmware returns false and IsUpToDate is false.
            IsUpToDate = firmwareRelease != null && compareFirmware(firmwareRelease.FirmwareVersion, currentFirmwareVersion);

            if (firmwareRelease != null)
            {
                AvailableFirmwareVersion = firmwareRelease.FirmwareVersion;
                try
                {
                    if (culturePreference.Name == "en-TH")
                    {
                        ReleaseDate = firmwareRelease.FirmwareReleaseDate.ToString("d", new System.Globalization.CultureInfo("th-TH"));
                    }
                    else
                    {
                        ReleaseDate = firmwareRelease.FirmwareReleaseDate.ToString("d", culturePreference.CultureInfo);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    ReleaseDate = firmwareRelease.FirmwareReleaseDate.ToString("d", CultureInfo.InvariantCulture);
                }

                // Notes are fetched for the chosen release by its id. Several note entries are
                // joined with a blank line between them, and null notes leave ReleaseNotes
                // unchanged.
                var firmwareReleaseNotes = await _firmwareService.GetFirmwareReleaseNotesAsync(_atmoUnit.ThingType, firmwareRelease.FirmwareReleaseId);
                if (firmwareReleaseNotes?.ReleaseNotes != null)
                {
                    ReleaseNotes = string.Join("\n\n", firmwareReleaseNotes.ReleaseNotes);
                }
            }

            // The available version is shown only when a release version is known and the
            // installed firmware is older than it.
            if (!string.IsNullOrEmpty(AvailableFirmwareVersion))
            {
                if (IsUpToDate)
                {
                    ShowAvailableVersion = false;
                }
                else if (!IsUpToDate)
                {
                    ShowAvailableVersion = true;
                }
            }
            else
            {
                ShowAvailableVersion = false;
            }
            // Clears the updating state set by PerformUpdate once details have been reloaded.
            IsUpdating = false;
            IsLoading = false;
            // Connect is offered for any connection type except Cloud. IsWifiConnected is true
            // only for cloud units that are out of date. The action button shows when either
            // holds.
            IsConnectAvailable = (_atmoUnit.ConnectionType != ConnectionType.Cloud);
            IsWifiConnected = !IsUpToDate && _atmoUnit.ConnectionType == ConnectionType.Cloud;
            if (IsWifiConnected || IsConnectAvailable)
            {
                IsButtonAvailable = true;
            }
            else
            {
                IsButtonAvailable = false;
            }
            // Marked loaded only after every step above has completed.
            _detailsLoaded = true;

            timer.Stop();
            var tTime = timer.ElapsedMilliseconds;
            _analyticsService.LogPerformanceMetric("firmware details", "load firmware details", tTime);
        }

        /// <summary>
        /// Returns false only when the current version's CompareTo against the most recent yields
        /// exactly -1; equal or newer counts as up to date. For example, current 1.2.0 against
        /// 1.3.0 gives -1 and returns false.
        /// </summary>
        private bool compareFirmware(string mostRecentVersion, string currentVersion)
        {
            SoftwareVersion mrVersion = new SoftwareVersion(mostRecentVersion);
            SoftwareVersion cVersion = new SoftwareVersion(currentVersion);
            if (cVersion.CompareTo(mrVersion) == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private async Task PerformConnect(object parameter, CancellationToken cancellationToken)
        {
            // Wi-Fi setup needs a Bluetooth connection to the unit. Without one the command does
            // nothing.
            var bleConnected = _atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();

            if (bleConnected == null)
            {
                return;
            }

            // The provisioning state is recorded against the unit's serial number before the
            // network selection pages are pushed.
            _provisioningFlowService.SetProvisioningFlowState(_atmoUnit.SerialNumber, ProvisioningFlowType.ConnectToWifi);

            // The container factory receives a function that builds the network selection page for
            // whatever setup flow service the container supplies. Each such page is bound to this
            // unit.
            var networkSelectionContainer = _networkSelectionContainerPageModelFactory(flowService => _networkSelectionPageModelFactory(flowService, _atmoUnit));

            await _navigator.PushAsync(networkSelectionContainer);
        }

        private async Task PerformUpdate(object parameter, CancellationToken cancellationToken)
        {
            // Does nothing when the installed firmware is already current.
            if (!IsUpToDate)
            {
                IsUpdating = true;

                var cloudConnected = _atmoUnit.GetCloudConnected<ICloudConnectedAtmoUnit>();
                // If the unit has no cloud connection, no update is started, but IsUpdating and
                // the cleared load flag still take effect.
                cloudConnected?.BeginFirmwareUpdate();
                // Clearing the flag makes the next LoadDetails run refetch versions and reset
                // IsUpdating.
                _detailsLoaded = false;
            }
        }

        private bool LoadDetails_Handle(ApiGatewayException arg)
        {
            // Only the loading state is reset, so the page leaves its spinner after a gateway
            // error.
            IsLoading = false;
            return true;
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Runs on every appearance; the _detailsLoaded guard turns repeat runs into an
            // immediate return.
            LoadDetails.Execute(null);
        }

        public override async Task<IDictionary<string, object>> GetMetadata()
        {
            // With no connected unit, the base class metadata is returned.
            var connected = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
            if (connected == null)
            {
                return await base.GetMetadata();
            }

            string currentFirmwareVersion = await connected.GetFirmwareVersionAsync();
            // Produces values such as "2.0.5|out_of_date". IsUpToDate comes from the last load and
            // is false before any load has finished.
            string firmwareVersion = $"{currentFirmwareVersion}|{(IsUpToDate ? "up to date" : "out_of_date")}";

            // This dictionary holds only the firmware key.
            var metadata = new Dictionary<string, object>
            {
                { "device_firmwareVersion", firmwareVersion }
            };
            
            return metadata;
        }

        private void NavigateToSettings()
        {
            // The alert is hidden before leaving the app for the device's Wi-Fi settings.
            HideAlert();
            _externalNavigator.NavigateToWiFiSettings();
        }

        private void ShowNoInternetAlert()
        {
            // On phones, dismissing the alert also pops this page, since no details can be loaded
            // offline.
            var command = new Command(obj =>
            {
                HideAlert();
                _navigator.PopAsync(true);
            });

            // On tablets, dismissing instead presents the edit name and location page through the
            // details list's present delegate.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                command = new Command(obj =>
                {
                    HideAlert();
                    _onPresent(_editNameLocationPageModel(_atmoUnit));
                });
            }

            // The same dismiss command serves both the close action and the default button. The
            // primary button opens Wi-Fi settings.
            ShowAlert(new MultiOptionAlertViewModel("durables details", "no internet connection")
            {
                IsDestructive = false,
                CanClose = true,
                CloseCommand = command,
                Heading = ReplicatedContentService.GetString("Alert_Title_LogIn_NoInternet"),
                Message = ReplicatedContentService.GetString("Alert_Message_NoInternetConnection_Firmware"),
                DefaultButtonText = ReplicatedContentService.GetString("AppUpdate_Button_NotNow"),
                DefaultButtonHint = "",
                AnalyticsDefaultLinkCategory = "error",
                AnalyticsDefaultLinkDetail = "cancel",
                DefaultButtonCommand = command,
                PrimaryButtonText = ReplicatedContentService.GetString("Alert_Button_NoInternetConnection_Settings"),
                PrimaryButtonHint = ReplicatedContentService.GetString("Alert_Button_NoInternetConnection_Settings"),
                AnalyticsPrimaryLinkCategory = "error",
                AnalyticsPrimaryLinkDetail = "settings",
                PrimaryButtonCommand = new Command(NavigateToSettings)
            });
        }
    }
}
