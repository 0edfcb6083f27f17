/*
 * Drives the list of the user's air units: it shows the unit collection that the unit list service
 * returned at construction, refreshes it together with the outdoor air quality model, and routes
 * taps to dashboards, filters, indoor air quality history, setup flows and alerts. The first load
 * runs once through the delayed-retry `_initialize` command, which OnAppearing starts. Later
 * appearances use the Refresh command, which shares the same UpdatePage step and 30-second
 * timeout. Shared flags coordinate these paths: `_isUnitSelectionLocked` blocks SelectedUnit
 * changes while a navigation runs, `_isUpdatingUnitList` and the unit count gate the edit toggle,
 * and `_refreshExceptionCount` counts failures across Refresh and initialize before an alert
 * appears. Messaging-center subscriptions reset initialization on login and logout, and update the
 * source text when the culture changes.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.Content;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Shared;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Exceptions;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.PageModels;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels
{
    /// <summary>
    /// Subclasses must set OaqModel before Refresh or initialize runs, because UpdatePage calls
    /// OaqModel.Refresh with no null check. The drawer interface is served by OnTogglingDrawer at
    /// the end of the class.
    /// </summary>
    public abstract class BaseUnitListPageModel : AtmoPageModel, IDrawerDetailPageModel
    {
        /// <summary>
        /// Both Perform_Refresh and Perform_Initialize race UpdatePage against a delay of this
        /// length. When the delay wins, they cancel their command and set IsInternetUnavailable
        /// instead of waiting longer.
        /// </summary>
        private const int UpdatePageTimeoutSeconds = 30;
        private ObservableCollection<IAtmoUnitViewModel> _units;
        private IAtmoUnitViewModel _selectedUnit;
        private bool _isPlatformUnavailable;
        private bool _isInternetUnavailable;
        private bool _isEditing;
        private string _addUnitButtonText;
        private string _sourceText;
        /// <summary>
        /// While true, the SelectedUnit setter ignores every write. The navigation methods set it
        /// before pushing a page and clear it in their finally blocks.
        /// </summary>
        private bool _isUnitSelectionLocked;
        /// <summary>
        /// OnDisappearing resets this flag, so each new appearance of the page allows one more
        /// automatic retry after a platform-unavailable failure.
        /// </summary>
        private bool _hasRetriedCloudError; //limit retry to once for platform is unavailable
        /// <summary>
        /// OnDisappearing records whether location was enabled. OnAppearing compares that value
        /// with the current state and refreshes the list if the user changed the setting while
        /// away.
        /// </summary>
        private bool _isLocationEnabled;
        /// <summary>
        /// Set only after initialize's UpdatePage finishes or times out. The login and logout
        /// messages clear it, so the next OnAppearing runs `_initialize` again instead of Refresh.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Both Handle overloads increment this one shared counter, whether the failure came from
        /// Refresh or from `_initialize`. A successful UpdatePage resets it to zero. The fourth
        /// consecutive failure is the first one that shows an alert.
        /// </summary>
        private int _refreshExceptionCount;
        private readonly IAsyncCommand _initialize;
        private readonly IExternalNavigator _externalNavigator;
        private readonly Func<ISkyUnitViewModel, SkyDashboardPageModel> _skyDashboardPageModelFactory;
        private readonly Func<IMiniUnitViewModel, MiniDashboardPageModel> _miniDashboardPageModelFactory;
        private readonly Func<IAtmoUnitViewModel, EditNameLocationPageModel> _editNameLocationPageModelFactory;
        private readonly IAtmoUnitListService _unitListService;
        private readonly IDeviceHelper _deviceHelper;
        private readonly IStoredAtmoUnitsService _atmoStorageService;
        private readonly IProvisioningFlowService _provisioningFlowService;
        private readonly Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengePageModel> _physicalAccessChallengePageModelFactory;
        private readonly Func<Func<ISetupFlowService, PhysicalAccessChallengePageModel>, SetupContainerPageModel<PhysicalAccessChallengePageModel>> _physicalAccessChallengeContainerPageModelFactory;
        /// <summary>
        /// Keyed by unit serial number. OnUnitUnavailableAlertDisplayed increments the count for a
        /// serial, and the App LoggedOut message empties the dictionary.
        /// </summary>
        private readonly Dictionary<string, int> _disconnectedModalAppearances;
        private readonly ILocationPermissionsService _locationPermissionsService;
        private readonly Func<IAtmoUnitViewModel, IndoorAirQualityPageModel> _createIndoorAirQualityPageModel;
        private readonly Func<IList<AlertActionViewModel>, CustomerSupportAlertViewModel> _createCustomerServiceAlert;
        private readonly Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> _createConnectToBluetoothAlertModel;
        private readonly Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> _createCloudUnitOfflineAlertModel;
        private readonly IDismissibleAlertStorageService _dismissibleAlertService;
        private readonly ICultureService _cultureService;
        private readonly IAppWalkthroughService _appWalkthroughService;
        private readonly Func<IAtmoUnitViewModel, MonthlySummaryPageModel> _monthlySummaryPageModelFactory;
        private readonly IAsyncCommand _monthlySummaryNavigationCommand;
        private readonly IProductAvailabilityService _productAvailabilityService;

        public override string AnalyticsSection => "durables list";
        public override string AnalyticsDetail => "multiple units";
        public ObservableCollection<IAtmoUnitViewModel> Units
        {
            get { return _units; }
            set { SetProperty(ref _units, value); }
        }
        /// <summary>
        /// Writes are dropped while `_isUnitSelectionLocked` is set, so a tap on another row cannot
        /// replace the unit that a running navigation already captured.
        /// </summary>
        public IAtmoUnitViewModel SelectedUnit
        {
            get { return _selectedUnit; }
            set
            {
                if (_isUnitSelectionLocked)
                {
                    return;
                }
                SetProperty(ref _selectedUnit, value);
            }
        }
        public bool IsPlatformUnavailable
        {
            get { return _isPlatformUnavailable; }
            set
            {
                SetProperty(ref _isPlatformUnavailable, value);
            }
        }
        public bool IsInternetUnavailable
        {
            get { return _isInternetUnavailable; }
            set
            {
                SetProperty(ref _isInternetUnavailable, value);
            }
        }
        /// <summary>
        /// Turning edit mode on or off pushes the flag to every unit, then re-evaluates Refresh,
        /// NavigateToFilters and NavigateToIndoorAirQualityHistory. Each of those commands has a
        /// `!IsEditing` predicate.
        /// </summary>
        public bool IsEditing
        {
            get { return _isEditing; }
            set
            {
                // SetProperty returns true only when the value actually changes, so setting the
                // same value twice neither touches the units nor re-raises CanExecute.
                if (SetProperty(ref _isEditing, value))
                {
                    // Units must be non-null here. It is the service collection assigned in the
                    // constructor.
                    foreach (var unit in Units)
                    {
                        unit.IsEditing = _isEditing;
                    }

                    Refresh.ChangeCanExecute();
                    NavigateToFilters.ChangeCanExecute();
                    NavigateToIndoorAirQualityHistory.ChangeCanExecute();
                }
            }
        }
        public string EditIconImage
        {
            get => _editIconImage;
            set => SetProperty(ref _editIconImage, value);
        }
        public string AddUnitButtonText
        {
            get { return _addUnitButtonText; }
            set { SetProperty(ref _addUnitButtonText, value); }
        }
        public string SourceText
        {
            get { return _sourceText; }
            set { SetProperty(ref _sourceText, value); }
        }
        public bool IsEditIconVisible
        {
            get { return _isEditIconVisible; }
            set { SetProperty(ref _isEditIconVisible, value); }
        }
        /// <summary>
        /// OaqModel has a protected setter so that a subclass can supply the outdoor air quality
        /// model that UpdatePage refreshes in parallel with the unit list.
        /// </summary>
        public AppUpdateViewModel AppUpdate { get; private set; }
        public BaseOutdoorAirQualityViewModel OaqModel { get; protected set; }
        public ICommand ShowBluetoothEnablementAlert { get; private set; }
        public ICommand NavigateToBluetoothSettings { get; private set; }
        public ICommand NavigateToWiFiSettings { get; private set; }
        public ICommand ToggleIsEditing { get; private set; }
        public IAsyncCommand ShowPairThingPage { get; private set; }
        public IAsyncCommand SelectUnit { get; private set; }
        public IAsyncCommand Refresh { get; private set; }
        public IAsyncCommand Reconnect { get; private set; }
        public IAsyncCommand RequestLocationPermissions { get; private set; }
        public IAsyncCommand NavigateToAppSettings { get; private set; }
        public IAsyncCommand NavigateToFilters { get; private set; }
        public IAsyncCommand NavigateToIndoorAirQualityHistory { get; private set; }

        /// <summary>
        /// These defaults are the state before any refresh. The edit icon starts as the pencil
        /// image and is visible, the connection is assumed online, and the list counts as still
        /// updating.
        /// </summary>
        private string _editIconImage = "Nav_Edit.png";
        private bool _isEditIconVisible = true;
        private bool _isInternetConnected = true;
        /// <summary>
        /// Starting true keeps CanEdit false, and the edit toggle disabled, until the first
        /// UpdatePage attempt ends and a finally block clears the flag.
        /// </summary>
        private bool _isUpdatingUnitList = true;

        /// <summary>
        /// Stores the injected services and factories, builds every command, loads the localized
        /// labels and registers the messaging subscriptions. The commands capture `this`, so their
        /// predicates read the live IsEditing and Units.
        /// </summary>
        protected BaseUnitListPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IDelayedRetryAsyncCommandFactory createDelayedRetryCommand,
            Func<ISkyUnitViewModel, SkyDashboardPageModel> skyDashboardPageModelFactory,
            Func<IMiniUnitViewModel, MiniDashboardPageModel> miniDashboardPageModelFactory,
            Func<IAtmoUnitViewModel, EditNameLocationPageModel> editNameLocationPageModelFactory,
            IAtmoUnitListService unitListService,
            IExternalNavigator externalNavigator,
            IStoredAtmoUnitsService atmoStorageService,
            IDeviceHelper deviceHelper,
            IProvisioningFlowService provisioningFlowService,
            IReplicatedContentService replicatedContentService,
            IDismissibleAlertStorageService dismissibleAlertService,
            ICultureService cultureService,
            Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengePageModel> physicalAccessChallengePageModelFactory,
            Func<Func<ISetupFlowService, PhysicalAccessChallengePageModel>, SetupContainerPageModel<PhysicalAccessChallengePageModel>> physicalAccessChallengeContainerPageModelFactory,
            Func<IAtmoUnitViewModel, IndoorAirQualityPageModel> createIndoorAirQualityPageModel,
            AppUpdateViewModel appUpdate,
            ILocationPermissionsService locationPermissionsService,
            Func<IList<AlertActionViewModel>, CustomerSupportAlertViewModel> createCustomerServiceAlert,
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
            Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel,
            IAppWalkthroughService appWalkthroughService,
            Func<IAtmoUnitViewModel, MonthlySummaryPageModel> monthlySummaryPageModelFactory,
            IProductAvailabilityService productAvailabilityService
        ) : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _provisioningFlowService = provisioningFlowService;
            _skyDashboardPageModelFactory = skyDashboardPageModelFactory;
            _miniDashboardPageModelFactory = miniDashboardPageModelFactory;
            _editNameLocationPageModelFactory = editNameLocationPageModelFactory;
            _physicalAccessChallengePageModelFactory = physicalAccessChallengePageModelFactory;
            _createIndoorAirQualityPageModel = createIndoorAirQualityPageModel;
            _physicalAccessChallengePageModelFactory = physicalAccessChallengePageModelFactory;
            _physicalAccessChallengeContainerPageModelFactory = physicalAccessChallengeContainerPageModelFactory;

            _productAvailabilityService = productAvailabilityService;
            _unitListService = unitListService;
            _externalNavigator = externalNavigator;
            _atmoStorageService = atmoStorageService;
            _deviceHelper = deviceHelper;
            _locationPermissionsService = locationPermissionsService;
            _createCustomerServiceAlert = createCustomerServiceAlert;
            _createConnectToBluetoothAlertModel = createConnectToBluetoothAlertModel;
            _createCloudUnitOfflineAlertModel = createCloudUnitOfflineAlertModel;
            _dismissibleAlertService = dismissibleAlertService;
            _cultureService = cultureService;
            _appWalkthroughService = appWalkthroughService;
            _monthlySummaryPageModelFactory = monthlySummaryPageModelFactory;

            // This command performs only the push. HandleMonthlySummaryNotification builds the
            // page model on a background thread and then executes this command on the main thread.
            _monthlySummaryNavigationCommand = createCommand.Invoke(Perform_NavigateToMonthlySummary);

            AppUpdate = appUpdate;
            // Units holds the collection object that the service returned at this point. Within
            // this class, only this line assigns Units.
            Units = _unitListService.Units;

            //create delayed retry command
            var retryDelay = new TimeSpan[] { TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(10) };
            // With the delays 0, 5 and 10 seconds, Refresh can try up to three times. It can run
            // only while the page is not in edit mode. Both exception handlers are registered
            // through Allow. They return false for the first three counted failures and true from
            // the fourth, when they also show an alert.
            Refresh = createDelayedRetryCommand.Invoke(Perform_Refresh, retryDelay, () => !IsEditing);
            Refresh.Allow<PlatformUnavailableException>(Handle);
            Refresh.Allow<HttpRequestException>(Handle);
            Reconnect = createCommand.Invoke(Perform_ReconnectUnit);
            ShowPairThingPage = createCommand.Invoke(PerformShowPairThingPage);
            SelectUnit = createCommand.Invoke(PerformSelectUnit);
            // These three commands use plain Xamarin Command objects. They run synchronously and
            // have no retry or cancellation.
            ShowBluetoothEnablementAlert = new Command(PerformShowBluetoothEnablementAlert);
            NavigateToBluetoothSettings = new Command(PerformNavigateToBluetoothSettings);
            NavigateToWiFiSettings = new Command(PerformNavigateToWiFiSettings);
            // CanEdit is evaluated again only when RefreshEditButton raises ChangeCanExecute,
            // which happens before and after each update of the unit list.
            ToggleIsEditing = new Command(PerformToggleIsEditing, CanEdit);
            RequestLocationPermissions = createCommand.Invoke(Perform_RequestLocationPermissions);
            NavigateToAppSettings = createCommand.Invoke(Perform_NavigateToAppSettings);

            //create delay retry command
            _initialize = createDelayedRetryCommand.Invoke(Perform_Initialize, retryDelay);
            // `_initialize` registers the same handlers as Refresh, so failures during the first
            // load and during later refreshes add to one `_refreshExceptionCount`.
            _initialize.Allow<PlatformUnavailableException>(Handle);
            _initialize.Allow<HttpRequestException>(Handle);

            // Both labels use the null-conditional operator, so they stay null if no content
            // service was passed in.
            AddUnitButtonText = ReplicatedContentService?.GetString("Label_AddAtmosphere");
            SourceText = ReplicatedContentService?.GetString("OAQ_Label_BreezoMeter_Source");

            // After a login, the next OnAppearing runs the full initialize path again instead of
            // the lighter Refresh path.
            SafeMessagingCenter.Subscribe<App>(
                this,
                "LoggedIn",
                x =>
                {
                    _isInitialized = false;
                });
            // Logging out from the App brings back the edit icon and forgets every per-serial
            // count of unavailable-unit alerts.
            SafeMessagingCenter.Subscribe<App>(
                this,
                "LoggedOut",
                x =>
                {
                    IsEditIconVisible = true;
                    _disconnectedModalAppearances.Clear();
                });
            // A logout sent from the settings page also forces re-initialization. The App logout
            // subscription above does not clear `_isInitialized`.
            SafeMessagingCenter.Subscribe<SettingsPageModel>(
                this,
                "LoggedOut",
                x =>
                {
                    _isInitialized = false;
                });
            // Only SourceText is refreshed here. AddUnitButtonText is refreshed in the
            // OnCultureChanged override.
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(
                this,
                "CurrentCultureChanged",
                (arg1, arg2) =>
                {
                    SourceText = ReplicatedContentService?.GetString("OAQ_Label_BreezoMeter_Source");
                });

            // The dictionary is created after the subscriptions. This works because the LoggedOut
            // lambda reads it only when a message arrives, after the constructor has returned.
            _disconnectedModalAppearances = new Dictionary<string, int>();
            // Both commands are disabled in edit mode. UpdatePage also hands them to every unit,
            // so each unit row can run them with itself as the parameter.
            NavigateToFilters = createCommand.Invoke(Perform_NavigateToFilters, () => !IsEditing);
            NavigateToIndoorAirQualityHistory = createCommand.Invoke(Perform_NavigateToIndoorAirQualityHistory, () => !IsEditing);
        }

        /// <summary>
        /// Location must be enabled before setup starts. If it is off, the method shows the
        /// permission request alert and stops. Otherwise it marks the list service as provisioning
        /// and stops Bluetooth discovery. It then starts a full provisioning flow with an empty
        /// serial number and opens either the mock settings page or the real setup container as a
        /// modal.
        /// </summary>
        private async Task PerformShowPairThingPage(object parameter, CancellationToken cancellationToken)
        {
            if (!_locationPermissionsService.IsLocationEnabled())
            {
                await this.ShowLocationPermissionRequest();
                return;
            }
            _unitListService.IsProvisioning = true;
            _unitListService.CancelBleDiscovery();
            _provisioningFlowService.SetProvisioningFlowState(string.Empty, ProvisioningFlowType.Full);
            if (_atmoStorageService.IsMockMode)
            {
                await _navigator.PushModalAsync<MockProvisioningSettingsPageModel>();
            }
            else
            {
                await _navigator.PushModalAsync<SetupContainerPageModel>();
            }
        }

        /// <summary>
        /// Runs entirely on a thread-pool task and returns at once. It waits up to 10 seconds for a
        /// list refresh, finds the unit whose CloudId matches thingId, and waits up to 10 more
        /// seconds for that unit's cloud connection. Only then does it run NavigateToFilters on the
        /// main thread. Each timeout, missing unit or exception ends the task silently, so the user
        /// stays on the list.
        /// </summary>
        public void HandleFilterWarningNotification(string thingId)
        {
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    var refreshCancellationTokenSource = new CancellationTokenSource(10000);
                    //Wait up to 10 seconds for the unit list to be refreshed and collections to be updated
                    var result = await _unitListService.WaitForRefresh(refreshCancellationTokenSource.Token);

                    //if unit list was not refreshed quickly, skip
                    if (!result)
                        return;

                    // If Units is null, the null-conditional gives a null unit, and the same early
                    // return covers it. Only the first unit with a matching CloudId is used.
                    var unit = Units?.FirstOrDefault(x => x.StoredUnit.CloudId == thingId);
                    //if unit is not registered to user skip
                    if (unit == null)
                        return;

                    //timeout after 10 seconds
                    var cancellationTokenSource = new CancellationTokenSource(10000);
                    //Make sure the matching unit becomes connected
                    result = await _unitListService.WaitForCloudUnitConnection(unit.StoredUnit.CloudId, cancellationTokenSource.Token);

                    //if unit isn't connected quickly, skip
                    if (!result)
                        return;

                    //Actions below should be queued to be the main thread
                    Device.BeginInvokeOnMainThread(() => NavigateToFilters.Execute(unit));
                }
                catch (Exception ex)
                {
                    return;
                }
            });
        }

        /// <summary>
        /// Runs on a thread-pool task. After a refresh within 10 seconds, it checks the units in
        /// list order and waits up to 10 seconds for each unit's cloud connection. The first
        /// connected unit with last month's metrics opens the summary, and the others are not
        /// checked. For example, three units that never connect can delay the end of the task by
        /// about 30 seconds after the refresh. Every exception is swallowed.
        /// </summary>
        public void HandleMonthlySummaryNotification()
        {
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    CancellationTokenSource refreshCancellationTokenSource = new CancellationTokenSource(10000);
                    bool result = await _unitListService.WaitForRefresh(refreshCancellationTokenSource.Token);

                    if (!result)
                    {
                        return;
                    }

                    if (Units == null || Units.Count == 0)
                    {
                        return;
                    }

                    // A unit that fails to connect within its own 10-second window is skipped, and
                    // the loop moves on to the next unit.
                    foreach (IAtmoUnitViewModel unit in Units)
                    {
                        CancellationTokenSource cancellationTokenSource = new CancellationTokenSource(10000);

                        result = await _unitListService.WaitForCloudUnitConnection(unit.StoredUnit.CloudId, cancellationTokenSource.Token);

                        if (!result)
                        {
                            continue;
                        }

                        // GetCloudConnected can give null for a unit that is not cloud connected.
                        // The null-conditional checks below then skip it.
                        ICloudConnectedAtmoUnit cloudUnit = unit.GetCloudConnected<ICloudConnectedAtmoUnit>();

                        // the monthly summary data from AWS for a given thing id should always be keyed under the first period present in the API response. Check for the presence
                        // of last month's period in the AWS key to indicate the existence of monthly summary data for last month
                        string queriedPeriod = GetThingMetrics.GetPeriodForMonthsPrior(1);

                        // Only `Metrics[0]` is checked, as the newest entry. A null or empty
                        // Metrics list means this unit shows no summary.
                        if (cloudUnit?.Metrics?.Count > 0)
                        {
                            MetricItem mostRecentMetricItem = cloudUnit.Metrics[0];

                            // The entry counts as last month's summary when its PeriodString
                            // equals the period one month back and at least one of the four
                            // distinct-day counters is zero or more. For example,
                            // DistinctDaysHepaZero = 0 passes, but all four at -1 fail.
                            if ((mostRecentMetricItem.PeriodString == queriedPeriod)
                                && ((mostRecentMetricItem.DistinctDaysCarbonZero >= 0)
                                || (mostRecentMetricItem.DistinctDaysHepaZero >= 0)
                                || (mostRecentMetricItem.DistinctDaysPrefilterZero >= 0)
                                || (mostRecentMetricItem.DistinctDaysComboZero >= 0)))
                            {
                                // The page model is created and given the full metrics list on the
                                // background thread. Only the navigation is queued to the main
                                // thread.
                                MonthlySummaryPageModel monthlySummaryPageModel = _monthlySummaryPageModelFactory.Invoke(unit);
                                monthlySummaryPageModel.Initialize(cloudUnit.Metrics);

                                // Return after scheduling the first match, so at most one summary
                                // page is opened for each notification.
                                Device.BeginInvokeOnMainThread(() => _monthlySummaryNavigationCommand.Execute(monthlySummaryPageModel));

                                return;
                            }
                        }
                    }

                    return;
                }
                catch(Exception ex)
                {

                }
            });
        }

        /// <summary>
        /// Reads SelectedUnit once, so the rest of the method works on that unit even if the
        /// binding changes later. CanSelectUnit can itself open the edit page or show an alert, and
        /// in those cases nothing else happens here. A Bluetooth unit that has not passed
        /// authentication goes to the physical access challenge. Any other unit is pushed onto its
        /// dashboard.
        /// </summary>
        private async Task PerformSelectUnit(object parameter, CancellationToken cancellationToken)
        {
            IAtmoUnitViewModel selectedUnit = SelectedUnit;

            if (!(await CanSelectUnit(selectedUnit)))
            {
                return;
            }

            // Non-Bluetooth units give null here and skip the challenge branch.
            var bleUnit = selectedUnit.GetConnected<IBleConnectedAtmoUnit>();

            if (bleUnit != null && !bleUnit.IsAuthenticated)
            {
                _unitListService.CancelBleDiscovery();
                // Bluetooth discovery is stopped, and the flow state is keyed by the unit's serial
                // number before the container is created.
                _provisioningFlowService.SetProvisioningFlowState(
                    selectedUnit.StoredUnit.SerialNumber,
                    ProvisioningFlowType.BluetoothPhysicalChallenge);
                // The container factory takes a function instead of a page model, so the container
                // supplies its own flow service. The lambda captures selectedUnit and passes it
                // on.
                SetupContainerPageModel<PhysicalAccessChallengePageModel> setupContainer = _physicalAccessChallengeContainerPageModelFactory.Invoke(
                    (ISetupFlowService flowService) =>
                    {
                        return _physicalAccessChallengePageModelFactory.Invoke(
                            flowService,
                            selectedUnit);
                    });
                await _navigator.PushModalAsync(setupContainer);
                return;
            }

            try
            {
                if (_isUnitSelectionLocked)
                {
                    return;
                }
                _isUnitSelectionLocked = true;
                SetSelectedUnitContextAsync(selectedUnit, cancellationToken);
                // Sky and mini units have separate dashboard factories. A view model that is
                // neither is matched by no branch and opens no page.
                if (selectedUnit is ISkyUnitViewModel skyUnit)
                {
                    var dashboardPageModel = _skyDashboardPageModelFactory(skyUnit);
                    await _navigator.PushAsync(dashboardPageModel);
                }
                else if (selectedUnit is IMiniUnitViewModel miniUnit)
                {
                    var dashboardPageModel = _miniDashboardPageModelFactory(miniUnit);
                    await _navigator.PushAsync(dashboardPageModel);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SelectedUnit = null;
                _isUnitSelectionLocked = false;
            }
        }

        /// <summary>
        /// The alert's button runs NavigateToBluetoothSettings, which opens the system Bluetooth
        /// settings and hides this alert.
        /// </summary>
        private void PerformShowBluetoothEnablementAlert()
        {
            var bleAlert = new CommandAlertViewModel("durables list", "bluetooth ble unavailable")
            {
                AnalyticsLinkCategory = "error",
                AnalyticsLinkDetail = "dashboard processing error",
                ButtonCommand = NavigateToBluetoothSettings,
                ButtonText = ReplicatedContentService?.GetString("Alert_Button_BleUnavailable"),
                CanClose = true,
                Heading = ReplicatedContentService?.GetString("Alert_Title_BleUnavailable"),
                Message = ReplicatedContentService?.GetString("Alert_Message_BleUnavailable")
            };

            ShowAlert(bleAlert);
        }

        /// <summary>
        /// The parameter is the tapped unit, passed from the unit's FiltersCommand or from
        /// HandleFilterWarningNotification. The dashboard is created and initialized with its
        /// alerts suppressed. On phones, only the dashboard's filters command runs and the
        /// dashboard itself is not pushed. On other idioms, the dashboard page is pushed. The
        /// selection lock is taken only after CanSelectUnit passes and is always released in
        /// finally.
        /// </summary>
        private async Task Perform_NavigateToFilters(object parameter, CancellationToken cancellationToken)
        {
            try
            {
                var unit = parameter as IAtmoUnitViewModel;
                if (unit == null || !(await CanSelectUnit(unit)))
                {
                    return;
                }
                _isUnitSelectionLocked = true;
                SetSelectedUnitContextAsync(unit, cancellationToken);

                if (unit is ISkyUnitViewModel skyUnit)
                {
                    var dashboardPageModel = _skyDashboardPageModelFactory(skyUnit);
                    // Initialize is called here because the dashboard may never be shown. On
                    // phones, only its FiltersCommand runs, and that command needs the initialized
                    // model.
                    dashboardPageModel.Initialize();

                    //NOTE: not sure that these alerts should show in the dashboard page when opened indirectly
                    // like this, especially if the user has elected not to display this.
                    dashboardPageModel.SuppressAlerts = true;
                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        await dashboardPageModel.FiltersCommand.ExecuteAsync(this);
                    }
                    else
                    {
                        await _navigator.PushAsync(dashboardPageModel);
                    }
                }
                else if (unit is IMiniUnitViewModel miniUnit)
                {
                    var dashboardPageModel = _miniDashboardPageModelFactory(miniUnit);
                    dashboardPageModel.Initialize();
                    dashboardPageModel.SuppressAlerts = true;

                    if (Device.Idiom == TargetIdiom.Phone)
                    {
                        await dashboardPageModel.FiltersCommand.ExecuteAsync(this);
                    }
                    else
                    {
                        await _navigator.PushAsync(dashboardPageModel);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                _isUnitSelectionLocked = false;
            }
        }

        // notification message callback to bestow notion that user should be directed to a monthly summary page,
        // if available - concerns AWS only
        private async Task Perform_NavigateToMonthlySummary(object parameter, CancellationToken cancellationToken)
        {
            // Accepts only a MonthlySummaryPageModel built by HandleMonthlySummaryNotification.
            // Any other parameter does nothing.
            if (parameter is MonthlySummaryPageModel monthlySummaryPageModel)
            {
                await _navigator.PushAsync(parameter as MonthlySummaryPageModel);
            }
        }
        /// <summary>
        /// Returns true only for a non-null unit that is not loading, not connecting, not
        /// searching, not updating firmware and not disconnected, while the page is not in edit
        /// mode. Every false result after the first check has a side effect. In edit mode it opens
        /// the edit name and location page. Firmware updating shows a blocking modal, and a
        /// disconnected unit shows an offline alert that depends on the connection type.
        /// </summary>
        private async Task<bool> CanSelectUnit(IAtmoUnitViewModel unit)
        {
            if (unit == null || unit.IsLoading || unit.ConnectionState == ConnectionState.Connecting || unit.ConnectionState == ConnectionState.Searching)
            {
                return false;
            }

            if (IsEditing)
            {
                var firstSelectedUnit = _editNameLocationPageModelFactory(unit);
                // In edit mode, a tap opens the name and location editor for that unit instead of
                // its dashboard.
                await _navigator.PushAsync(firstSelectedUnit);

                // Setting control buttons back to visual mode rather than editing mode for when the view changes
                ToggleIsEditing.Execute(this);

                return false;
            }

            // If the unit is connected but updating firmware, a modal is shown and the unit can't be selected
            if (unit.ConnectionState == ConnectionState.FirmwareUpdating)
            {
                // The only button closes the modal, so the user has to try again after the
                // firmware update finishes.
                var modal = new CommandAlertViewModel
                {
                    ButtonText = ReplicatedContentService.GetString("Alert_Button_FirmwareUpdating"),
                    CanClose = true,
                    Heading = ReplicatedContentService.GetString("Alert_Title_FirmwareUpdating"),
                    Message = ReplicatedContentService.GetString("Alert_Message_FirmwareUpdating"),
                    ButtonCommand = new Command(() => { HideAlert(); })
                };
                ShowAlert(modal);
                return false;
            }

            // If the user has selected a unit that is offline, we show an error for Cloud or BLE depending on the connection type
            if (unit.ConnectionState == ConnectionState.Disconnected)
            {
                // Cloud units get the Wi-Fi and internet alert. Every other connection type gets
                // the Bluetooth alert.
                if (unit.ConnectionType == ConnectionType.Cloud)
                {
                    ShowCloudUnitOfflineAlert(unit);
                }
                else
                {
                    ShowConnectToBluetoothAlert(unit);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cloud units open the indoor air quality page directly. Other units open their sky or
        /// mini dashboard with alerts suppressed. The connection type is checked before the view
        /// model type, so a cloud sky unit takes the first branch. The lock is taken before
        /// CanSelectUnit here, unlike in Perform_NavigateToFilters.
        /// </summary>
        private async Task Perform_NavigateToIndoorAirQualityHistory(object parameter, CancellationToken cancellationToken)
        {
            try
            {
                _isUnitSelectionLocked = true;
                var unit = parameter as IAtmoUnitViewModel;
                if (unit == null || !(await CanSelectUnit(unit)))
                {
                    return;
                }

                SetSelectedUnitContextAsync(unit, cancellationToken);
                if (unit.ConnectionType == ConnectionType.Cloud)
                {
                    var pageModel = _createIndoorAirQualityPageModel(unit);
                    await _navigator.PushAsync(pageModel);

                }
                else if (unit is ISkyUnitViewModel skyUnit)
                {
                    var dashboardPageModel = _skyDashboardPageModelFactory(skyUnit);
                    dashboardPageModel.Initialize();
                    dashboardPageModel.SuppressAlerts = true;

                    await _navigator.PushAsync(dashboardPageModel);
                }
                else if (unit is IMiniUnitViewModel miniUnit)
                {
                    var dashboardPageModel = _miniDashboardPageModelFactory(miniUnit);
                    dashboardPageModel.Initialize();
                    dashboardPageModel.SuppressAlerts = true;

                    await _navigator.PushAsync(dashboardPageModel);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                _isUnitSelectionLocked = false;
            }
        }

        /// <summary>
        /// Records the chosen unit's serial number, hardware version, firmware version, connection
        /// type and model type as persistent analytics data sources. OnAppearing removes them
        /// again. Each exception is swallowed so that analytics cannot block navigation. If the
        /// unit has no connected object, awaiting the null result throws, and nothing is recorded.
        /// </summary>
        private async Task SetSelectedUnitContextAsync(IAtmoUnitViewModel selectedUnit, CancellationToken cancellationToken)
        {
            if (selectedUnit == null)
            {
                return;
            }

            try
            {
                // Cloud units are reported as "wifi", and any other connection type as
                // "bluetooth".
                var connectionMode = selectedUnit.ConnectionType == ConnectionType.Cloud
                    ? "wifi"
                    : "bluetooth";
                var connected = selectedUnit.GetConnected<IConnectedAtmoUnit>();
                var serialNumber = selectedUnit.SerialNumber;
                string firmwareVersion = (string)await connected?.GetFirmwareVersionAsync(cancellationToken);
                var hardwareVersion = await connected?.GetHardwareVersionAsync(cancellationToken);
                var modelType = selectedUnit.ThingType;

                _analyticsService.AddPersistentDataSources(new Dictionary<string, object>
                {
                    { "device_serialNumber", serialNumber },
                    { "device_hardwareModel", hardwareVersion },
                    { "device_firmwareVersion", firmwareVersion },
                    { "device_connectionType", connectionMode },
                    { "device_modelType", modelType }
                });
            }
            catch
            {

            }
        }

        /// <summary>
        /// When Bluetooth is on, the factory-built reconnect alert for the unit is shown. When
        /// Bluetooth is off, a customer-service alert offers two actions: retry and open Bluetooth
        /// settings. In both cases the selection is cleared at the end.
        /// </summary>
        private void ShowConnectToBluetoothAlert(IAtmoUnitViewModel unit)
        {
            if (_deviceHelper.IsBluetoothEnabled())
            {
                var alert = _createConnectToBluetoothAlertModel(unit);

                ShowAlert(alert);
            }
            else
            {
                var retryAction = new AlertActionViewModel
                {
                    ClickCategory = "error",
                    ClickDetail = "dashboard processing error",
                    Text = ReplicatedContentService.GetString("Alert_Button_UnableToInstruct_Retry"),
                    Command = new Command(() =>
                    {
                        // Retry hides the alert, selects the unit again and runs a list refresh.
                        // The unit is not opened directly.
                        HideAlert();
                        SelectedUnit = unit;
                        Refresh.Execute(null);
                    }),
                    ActionType = AlertActionType.Primary
                };

                var settingsAction = new AlertActionViewModel
                {
                    ClickCategory = "error",
                    ClickDetail = "reconnect",
                    Text = ReplicatedContentService.GetString("Alert_Button_UnableToInstruct_CheckSettings"),
                    Command = NavigateToBluetoothSettings,
                    ActionType = AlertActionType.Primary
                };

                var alert = _createCustomerServiceAlert(new AlertActionViewModel[] { retryAction, settingsAction });

                alert.AnalyticsPageSection = "durables list";
                alert.AnalyticsPageDetail = "bluetooth durable disconnected";
                alert.CanClose = true;
                alert.Heading = ReplicatedContentService.GetString("Alert_Title_UnableToInstruct");
                alert.MessageBeforeUrl = ReplicatedContentService.GetString("Alert_Message_UnableToInstruct_Cloud_BeforeUrl");
                alert.MessageBetweenUrlPhone = ReplicatedContentService.GetString("Alert_Message_UnableToInstruct_Cloud_BetweenUrlPhone");
                alert.MessageAfterPhone = ReplicatedContentService.GetString("Alert_Message_UnableToInstruct_Cloud_AfterPhone");
                alert.PhoneNumber = ReplicatedContentService.GetString("Phone_Support_CustomerServiceAlert");

                ShowAlert(alert);
            }
            SelectedUnit = null;
        }

        /// <summary>
        /// Mirrors the Bluetooth alert. With internet available, the factory-built offline alert
        /// for the unit is shown. Without internet, a customer-service alert offers retry and Wi-Fi
        /// settings.
        /// </summary>
        private void ShowCloudUnitOfflineAlert(IAtmoUnitViewModel unit)
        {
            if (_deviceHelper.IsInternetConnected())
            {
                var alert = _createCloudUnitOfflineAlertModel(unit);
                ShowAlert(alert);
            }
            else
            {
                var retryAction = new AlertActionViewModel
                {
                    ClickCategory = "error",
                    ClickDetail = "dashboard processing error",
                    Text = ReplicatedContentService.GetString("Alert_Button_UnableToInstruct_Retry"),
                    Command = new Command(() =>
                    {
                        // Same retry sequence as in the Bluetooth alert: hide, select again, then
                        // refresh the list.
                        HideAlert();
                        SelectedUnit = unit;
                        Refresh.Execute(null);
                    }),
                    ActionType = AlertActionType.Primary
                };

                var settingsAction = new AlertActionViewModel
                {
                    ClickCategory = "error",
                    ClickDetail = "reconnect",
                    Text = ReplicatedContentService.GetString("Alert_Button_UnableToInstruct_CheckSettings"),
                    Command = NavigateToWiFiSettings,
                    ActionType = AlertActionType.Primary
                };

                var alert = _createCustomerServiceAlert(new AlertActionViewModel[] { retryAction, settingsAction });

                alert.AnalyticsPageSection = "durables list";
                alert.AnalyticsPageDetail = "cloud durable unavailable no internet connection";
                alert.CanClose = true;
                alert.Heading = ReplicatedContentService.GetString("Alert_Title_UnableToInstruct");
                alert.MessageBeforeUrl = ReplicatedContentService.GetString("Alert_Message_UnableToInstruct_Cloud_BeforeUrl");
                alert.MessageBetweenUrlPhone = ReplicatedContentService.GetString("Alert_Message_UnableToInstruct_Cloud_BetweenUrlPhone");
                alert.MessageAfterPhone = ReplicatedContentService.GetString("Alert_Message_UnableToInstruct_Cloud_AfterPhone");
                alert.PhoneNumber = ReplicatedContentService.GetString("Phone_Support_CustomerServiceAlert");

                ShowAlert(alert);
            }
            SelectedUnit = null;
        }

        /// <summary>
        /// Adds one to the count for this serial number and returns it. For example, the first call
        /// for a serial gives 1, and a second call for the same serial gives 2. The count stays in
        /// the dictionary until the App LoggedOut message clears it.
        /// </summary>
        private void OnUnitUnavailableAlertDisplayed(string serialNumber, out int numUnavailableAlertsDisplayed)
        {
            // track calls per unit serial number
            if (_disconnectedModalAppearances.TryGetValue(serialNumber, out numUnavailableAlertsDisplayed))
            {
                // existing call
                numUnavailableAlertsDisplayed++;
            }
            else
            {
                // new call
                numUnavailableAlertsDisplayed = 1;
            }

            _disconnectedModalAppearances[serialNumber] = numUnavailableAlertsDisplayed;
        }

        /// <summary>
        /// Runs the base culture handling first, then reloads the add-unit label in the new
        /// language.
        /// </summary>
        protected override void OnCultureChanged()
        {
            base.OnCultureChanged();
            AddUnitButtonText = ReplicatedContentService?.GetString("Label_AddAtmosphere");
        }

        /// <summary>
        /// Opens the system Bluetooth settings and hides the alert whose button called this.
        /// </summary>
        private void PerformNavigateToBluetoothSettings()
        {
            _externalNavigator.NavigateToBluetoothSettings();
            HideAlert();
        }

        /// <summary>
        /// Opens the system Wi-Fi settings and hides the alert whose button called this.
        /// </summary>
        private void PerformNavigateToWiFiSettings()
        {
            _externalNavigator.NavigateToWiFiSettings();
            HideAlert();
        }

        /// <summary>
        /// Marshals ChangeCanExecute to the main thread because refresh and initialize can call
        /// this from background continuations. The cast works because the constructor creates
        /// ToggleIsEditing as a Command.
        /// </summary>
        public void RefreshEditButton()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    ((Command)ToggleIsEditing).ChangeCanExecute();
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    // When the edit button is pressed, the command changes canExecute.
                    // If the edit button is pressed multiple times quickly, it's possible to enter race condition
                    // leading to the command to execute incorrectly.
                }
            });
        }

        /// <summary>
        /// Edit mode is allowed only when no list update is in progress and at least one unit
        /// exists. Units must be non-null.
        /// </summary>
        private bool CanEdit()
        {
            return !_isUpdatingUnitList &&
                Units.Count > 0;
        }

        /// <summary>
        /// Flips edit mode and swaps the icon between the save and edit images. On leaving edit
        /// mode, it writes ListIndex 0, 1, 2 and so on to each unit in the current Units order and
        /// saves each one. For example, three units reordered during editing are saved with indexes
        /// 0, 1 and 2 in their new order. Only entering edit mode is tracked in analytics.
        /// </summary>
        private void PerformToggleIsEditing()
        {
            IsEditing = !_isEditing;
            EditIconImage = _isEditing ? "Nav_Save.png" : "Nav_Edit.png";

            int idx = 0;
            foreach (var unit in Units)
            {
                if (!_isEditing)
                {
                    unit.StoredUnit.ListIndex = idx++;
                    _atmoStorageService.SaveOrUpdate(unit.StoredUnit);
                }
            }

            if (_isEditing)
            {
                _analyticsService.TrackEvent("begin_editing", new Dictionary<string, object>()
                {
                    { "event_name", "unit list" },
                    { "event_category", "begin editing" }
                });
            }
        }

        /// <summary>
        /// Marks the list as updating and disables the edit button, then races UpdatePage against
        /// the 30-second delay. The finally block restores both even when UpdatePage throws.
        /// </summary>
        private async Task Perform_Refresh(object parameter, CancellationToken cancellationToken)
        {
            _isUpdatingUnitList = true;
            RefreshEditButton();

            try
            {
                var updatePageTask = UpdatePage(parameter, cancellationToken);
                // For example, if UpdatePage takes 35 seconds, the delay wins at 30 seconds. The
                // command is cancelled and the internet error flag is set.
                if (await Task.WhenAny(updatePageTask, Task.Delay(TimeSpan.FromSeconds(UpdatePageTimeoutSeconds))) != updatePageTask)
                {
                    Refresh.Cancel();
                    IsInternetUnavailable = true; //show internet connection error
                }
                else
                {
                    // The task has already finished. Awaiting it again rethrows any exception from
                    // UpdatePage, so the handlers registered with Allow can count it.
                    await updatePageTask;
                }
            }
            finally
            {
                _isUpdatingUnitList = false;
                RefreshEditButton();
            }
        }

        /// <summary>
        /// Starts the unit list refresh and the outdoor air quality refresh at the same time and
        /// waits for both. It logs the elapsed milliseconds as a performance metric. Success clears
        /// both unavailability flags and the failure counter. It then hands this page model's
        /// filters and indoor air quality commands to every unit, so units that the refresh added
        /// also get them. If either task throws, the resets and the command assignment are skipped.
        /// </summary>
        private async Task UpdatePage(object parameter, CancellationToken cancellationToken)
        {
            var timer = Stopwatch.StartNew();
            var unitListTask = _unitListService.RefreshAsync(cancellationToken);
            var outdoorAirQualityTask = OaqModel.Refresh.ExecuteAsync(parameter, cancellationToken);

            await Task.WhenAll(unitListTask, outdoorAirQualityTask);
            timer.Stop();
            var elapsedMs = timer.ElapsedMilliseconds;
            _analyticsService.LogPerformanceMetric("unit list", "unit list refresh", elapsedMs);
            IsPlatformUnavailable = false;
            IsInternetUnavailable = false;
            _refreshExceptionCount = 0;

            foreach (var unit in Units)
            {
                unit.FiltersCommand = NavigateToFilters;
                unit.IndoorAirQualityCommand = NavigateToIndoorAirQualityHistory;
            }

        }

        /// <summary>
        /// Assigning inside the comparison updates `_isInternetConnected` and tests for a change in
        /// one step, so only transitions act. For example, going from true to false shows the
        /// no-internet alert, and true followed by true does nothing. Regaining the connection
        /// starts a refresh.
        /// </summary>
        private void DeviceHelper_InternetConnectivityChanged(object sender, EventArgs e)
        {
            var isConnected = _deviceHelper.IsInternetConnected();
            if (_isInternetConnected != (_isInternetConnected = isConnected))
            {
                if (!_isInternetConnected)
                {
                    //show alert here
                    ShowAlert( new CommandAlertViewModel("durables list", "no internet connection")
                    {
                        AnalyticsLinkCategory = "error",
                        AnalyticsLinkDetail = "dashboard processing error",
                        ButtonCommand = NavigateToWiFiSettings,
                        ButtonText = ReplicatedContentService?.GetString("Alert_Button_NoInternetConnection_Settings"),
                        CanClose = true,
                        Heading = ReplicatedContentService?.GetString("Alert_Title_NoInternetConnection"),
                        Message = ReplicatedContentService?.GetString("Alert_Message_NoInternetConnection")
                    });

                    return;
                }
                Refresh.ExecuteAsync(null);
            }
        }

        /// <summary>
        /// Hides the current alert, stops Bluetooth discovery and opens the setup container in
        /// reconnect mode. The serial number is the parameter's ToString, and it is null when no
        /// parameter is given.
        /// </summary>
        private async Task Perform_ReconnectUnit(object parameter, CancellationToken cancellationToken)
        {
            HideAlert();
            _unitListService.CancelBleDiscovery();
            string serialNumber = parameter?.ToString();
            _provisioningFlowService.SetProvisioningFlowState(serialNumber, ProvisioningFlowType.Reconnect);
            await _navigator.PushModalAsync<SetupContainerPageModel>();
        }

        /// <summary>
        /// If the system will still show a permission prompt, the button requests permission.
        /// Otherwise it opens the app settings page. The alert is passed to its own button as the
        /// parameter, so the command can close it. This path calls the alert service directly, not
        /// ShowAlert.
        /// </summary>
        private async Task ShowLocationPermissionRequest()
        {
            var command = _locationPermissionsService.WillRequestLocationPermissions()
                ? RequestLocationPermissions
                : NavigateToAppSettings;

            var alert = new CommandAlertViewModel("durables list", "enable location")
            {
                Heading = ReplicatedContentService.GetString("Alert_Title_EnableLocation"),
                Message = ReplicatedContentService.GetString("Alert_Message_EnableLocation"),
                CanClose = true,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_EnableLocation"),
                ButtonCommand = command,
                AnalyticsLinkCategory = "enable location",
                AnalyticsLinkDetail = "accepted"
            };
            alert.ButtonCommandParameter = alert;
            _alertService.DisplayAlert(alert, null);
        }

        /// <summary>
        /// Closes the alert passed in by ShowLocationPermissionRequest, if any, before the system
        /// permission prompt appears.
        /// </summary>
        private async Task Perform_RequestLocationPermissions(object parameter, CancellationToken cancellationToken)
        {
            var alert = parameter as IAlertViewModel;
            alert?.Close();
            await _locationPermissionsService.RequestLocationPermissionsAsync(cancellationToken);
        }

        /// <summary>
        /// Closes the alert passed in, if any, and opens the app's page in the system settings.
        /// </summary>
        private async Task Perform_NavigateToAppSettings(object parameter, CancellationToken cancellationToken)
        {
            var alert = parameter as IAlertViewModel;
            alert?.Close();
            _externalNavigator.NavigateToAppSettings();
        }

        /// <summary>
        /// Sets IsPlatformUnavailable on every failure. The counter is incremented before the
        /// check, so the first three calls from zero return false and the fourth returns true. The
        /// alert on that fourth failure appears only while the page is visible, so a failure while
        /// the page is hidden is counted without showing an alert.
        /// </summary>
        private bool Handle(PlatformUnavailableException ex)
        {
            IsPlatformUnavailable = true;
            if (++_refreshExceptionCount < 4)
            {
                return false;
            }
            if (IsVisible)
            {
                ShowAlert( new CommandAlertViewModel("durables list", "platform unavailable")
                {
                    AnalyticsLinkCategory = "error",
                    AnalyticsLinkDetail = "dashboard processing error",
                    ButtonCommand = new Command(HideAlert),
                    ButtonText = ReplicatedContentService?.GetString("Alert_Button_PlatformUnavailable"),
                    CanClose = true,
                    Heading = ReplicatedContentService?.GetString("Alert_Title_PlatformUnavailable"),
                    Message = ReplicatedContentService?.GetString("Alert_Message_PlatformUnavailable")
                });
            }
            return true;
        }

        /// <summary>
        /// Unlike the platform handler, this sets no flag and shows the no-internet alert whether
        /// or not the page is visible. It shares the same counter, so two HTTP failures followed by
        /// two platform failures reach the threshold.
        /// </summary>
        private bool Handle(HttpRequestException ex)
        {
            if (++_refreshExceptionCount < 4)
            {
                return false;
            }
            ShowAlert( new CommandAlertViewModel("durables list", "no internet connection")
            {
                AnalyticsLinkCategory = "error",
                AnalyticsLinkDetail = "dashboard processing error",
                ButtonCommand = NavigateToWiFiSettings,
                ButtonText = ReplicatedContentService?.GetString("Alert_Button_NoInternetConnection_Settings"),
                CanClose = true,
                Heading = ReplicatedContentService?.GetString("Alert_Title_NoInternetConnection"),
                Message = ReplicatedContentService?.GetString("Alert_Message_NoInternetConnection")
            });
            return true;
        }

        /// <summary>
        /// Does nothing once `_isInitialized` is set. It starts the app walkthrough in the
        /// background and awaits the location permission prompt when one is due. It then runs
        /// UpdatePage under the same 30-second race as Refresh. Afterward it marks initialization
        /// done, starts a product availability check in the background and may push the
        /// voice-assistant takeover page.
        /// </summary>
        public async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            if (_isInitialized)
            {
                return;
            }

            _ = Task.Run( async () =>
            {
                try
                {
                    // The walkthrough gets 3 seconds on iOS and 6 seconds on other platforms
                    // before its token cancels. Its exceptions are swallowed, so it never blocks
                    // or fails initialization.
                    int walkthroughTimeout = Device.RuntimePlatform == Device.iOS ? 3000 : 6000;
                    CancellationTokenSource walkthroughCancellationTokenSource = new CancellationTokenSource(walkthroughTimeout);
                    await _appWalkthroughService.HandleAppWalkthroughAsync(walkthroughCancellationTokenSource.Token);
                }
                catch (Exception ex)
                {
                    // continue execution
                }
            });

            if (_locationPermissionsService.WillRequestLocationPermissions())
            {
                // Awaiting the prompt makes the first refresh see the user's answer about
                // location.
                await _locationPermissionsService.RequestLocationPermissionsAsync(CancellationToken.None);
            }

            _isUpdatingUnitList = true;
            RefreshEditButton();

            try
            {
                var updatePageTask = UpdatePage(parameter, cancellationToken);
                if (await Task.WhenAny(updatePageTask, Task.Delay(TimeSpan.FromSeconds(UpdatePageTimeoutSeconds))) != updatePageTask)
                {
                    _initialize.Cancel();
                    IsInternetUnavailable = true;
                    //show internet connection error
                }
                else
                {
                    await updatePageTask;
                }
            }
            finally
            {
                _isUpdatingUnitList = false;
                RefreshEditButton();
            }

            // This line is reached after success or after a timeout, but not when UpdatePage
            // throws. A thrown exception leaves the flag false, so the retry command or a later
            // appearance runs the first load again.
            _isInitialized = true;
            _ = Task.Run(async () =>
            {
                try
                {
                    await _productAvailabilityService.CheckForUpdate();
                }
                catch
                {
                    // if not cached locally, default is used
                }
            });

            // The modal is shown only when the culture supports the assistant, the alert has not
            // been dismissed, and at least one unit is cloud connected.
            if (AlexaTakeOverPageModel.IsAlexaAvailableInCulture(_cultureService.GetCulturePreference()))
            {
                if (_dismissibleAlertService.ShouldDisplayAlert(AlertType.VoiceChannelAvailable_Alexa))
                {
                    bool hasCloudUnits = Units.Any(x => x.GetCloudConnected<ICloudConnectedAtmoUnit>() != null);
                    if (hasCloudUnits)
                    {
                        await _navigator.PushModalAsync<AlexaTakeOverPageModel>(x => x.IsModal = true);
                    }
                }
            }
        }

        /// <summary>
        /// First removes the device data sources that SetSelectedUnitContextAsync added, so
        /// list-page analytics no longer carry the last opened unit. It subscribes to connectivity
        /// changes until OnDisappearing. On an initialized page it leaves edit mode, which saves
        /// the order. At most one refresh then starts, chosen in this order: the service requested
        /// one, a single retry after a platform failure, or a change in location state. An
        /// uninitialized page starts `_initialize` unless it is already running.
        /// </summary>
        public override void OnAppearing(object sender, EventArgs e)
        {
            _analyticsService.RemovePersistentDataSources("device_serialNumber");
            _analyticsService.RemovePersistentDataSources("device_hardwareModel");
            _analyticsService.RemovePersistentDataSources("device_firmwareVersion");
            _analyticsService.RemovePersistentDataSources("device_connectionType");
            _analyticsService.RemovePersistentDataSources("device_modelType");
            base.OnAppearing(sender , e);
            _deviceHelper.InternetConnectivityChanged += DeviceHelper_InternetConnectivityChanged;

            if (_isInitialized)
            {
                if (IsEditing)
                {
                    ToggleIsEditing.Execute(this);
                }

                if (_unitListService.NeedsRefreshed)
                {
                    _unitListService.NeedsRefreshed = false;
                    Refresh.Execute(null);
                }
                else if (IsPlatformUnavailable && !_hasRetriedCloudError)
                {
                    //Retry to fix platform unavailable errors, limit to one retry
                    _hasRetriedCloudError = true;
                    Refresh.Execute(null);
                }
                else if (_isLocationEnabled != _locationPermissionsService.IsLocationEnabled())
                {
                    Refresh.Execute(null);
                }
            }
            else if (!_initialize.IsExecuting)
            {
                _initialize.Execute(null);
            }
        }

        /// <summary>
        /// Unsubscribes the connectivity handler and records the location state for the next
        /// OnAppearing comparison. It also re-arms the single platform-error retry.
        /// </summary>
        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender,e);
            _deviceHelper.InternetConnectivityChanged -= DeviceHelper_InternetConnectivityChanged;
            _isLocationEnabled = _locationPermissionsService.IsLocationEnabled();
            _hasRetriedCloudError = false;
        }

        /// <summary>
        /// Reports the number of units currently in the list as analytics metadata. Units must be
        /// non-null.
        /// </summary>
        public override async Task<IDictionary<string, object>> GetMetadata()
        {
            var metadata = new Dictionary<string, object>
            {
                {"device_pairedDurables", Units.Count}
            };
            return metadata;
        }

        /// <summary>
        /// The edit icon is hidden while the drawer is open. Opening the drawer during edit mode
        /// toggles editing off, which also saves the current list order.
        /// </summary>
        public void OnTogglingDrawer(bool isDrawerAppearing)
        {
            IsEditIconVisible = !isDrawerAppearing;

            //If we are showing the drawer and we are in edit mode, switch to view mode
            if (IsEditing && isDrawerAppearing)
            {
                ToggleIsEditing.Execute(this);
            }
        }
    }
}
