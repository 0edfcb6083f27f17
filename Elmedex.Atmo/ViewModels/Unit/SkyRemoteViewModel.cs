/*
 * Runs the remote-control dashboard for one Sky unit. It mirrors the unit's operating mode, fan
 * speed, dust level and child lock into bindable properties, and it sends mode, speed and
 * child-lock commands to the connected unit. OnAppearing subscribes to property changes on the
 * unit and its three filters, runs the one-time initialization (firmware checks and the carousel
 * cards), then refreshes the UI and rebuilds the filter alerts; OnDisappearing removes those
 * subscriptions. The IsSendingCommand flag is shared by all six device commands: while one command
 * is in flight, every command reports that it cannot execute. Filter problems are held in two
 * queues, one whose head is shown as a banner and one that is drained into modal dialogs one at a
 * time.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Enums;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.PageModels.Unit.Filters;
using static Elmedex.Atmo.PageModels.Unit.SkyDashboardPageModel;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Things;
using Elmedex.Atmo.Internationalization.Translators;
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Threading;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Domain.Internationalization;
using System.Linq;
using System.Collections.Generic;
using Elmedex.Atmo.Domain.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.Services.Scheduling;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public class SkyRemoteViewModel : AtmoPageModel
    {
        /// <summary>
        /// Each fill is one string holding two colour values, handed unchanged to
        /// AnimatedButtonViewModel. The On and Off helpers swap ButtonOnFill and ButtonOffFill
        /// between background and foreground. The Night helpers use ButtonNightFill as the
        /// foreground instead.
        /// </summary>
        private const string ButtonOnFill = "#00B5F0, #00A9E5";
        private const string ButtonOffFill = "#EDEDED, #FFFFFF";
        private const string ButtonNightFill = "#40738F, #2E5164";

        /// <summary>
        /// Both fan speed fields are reset from _skyUnit.FanSpeed on appearing and on a FanSpeed
        /// change. PerformSetFanSpeed sends the value of _fanSpeedDisplay, so the view must write
        /// the chosen speed to FanSpeedDisplay before it runs SetSpeed.
        /// </summary>
        private int _fanSpeedDisplay;
        private int _desiredFanSpeedDisplay;
        private OperatingMode _unitOperatingMode;
        private SkyDustLevel _unitDustLevel;
        private string _smallFanSpeedImage;
        private string _largeFanSpeedImage;
        private string _backgroundImageSource;
        private bool _isDustLevelVisible;
        private string _dustLevelDisplay;
        private Color _textColor;
        /// <summary>
        /// Backing field for the shared busy gate. The Perform* methods read this field directly
        /// for their early return, while writes go through IsSendingCommand so that the commands'
        /// CanExecute state is re-queried.
        /// </summary>
        private bool _isSendingCommand;
        /// <summary>
        /// After each UpdateUI call exactly one of these three background flags is true.
        /// UpdateCarouselCards copies them onto every carousel card.
        /// </summary>
        private bool _IsNightModeBackground;
        private bool _IsOnModeBackground;
        private bool _IsStandbyModeBackground;
        /// <summary>
        /// Starts at 5. UpdateUI may lower it to 3 once the unit's firmware version has been read.
        /// </summary>
        private int _maxFanSpeed = 5;
        /// <summary>
        /// _isChildLockEnabled says whether the unit supports the child lock at all; _isChildLockOn
        /// holds the lock's current state and is only kept in sync while support is true.
        /// </summary>
        private bool _isChildLockEnabled;
        private bool _isChildLockOn;
        private string _childLockOn;
        private string _childLockOff;
        private string _bannerText;
        /// <summary>
        /// Wraps Perform_Initialize. OnAppearing runs it only on the first appearance, guarded by
        /// _hasAppeared.
        /// </summary>
        private readonly IAsyncCommand _initializeCommand;
        private ICommand _bannerCommand;
        /// <summary>
        /// When true, the ShowAlert override refuses every alert raised by this page model.
        /// </summary>
        private bool _suppressAlerts;
        private ObservableCollection<RemoteCarouselViewModel> _carouselViewModels;
        /// <summary>
        /// Written by Perform_Initialize from the Connected handle and then overwritten by
        /// SetupCarousel from the CloudConnected handle. Whichever read finishes last is the value
        /// kept.
        /// </summary>
        private SoftwareVersion _firmwareVersion;
        /// <summary>
        /// Set after the first OnAppearing so that later appearances skip the one-time
        /// initialization.
        /// </summary>
        private bool _hasAppeared;
        /// <summary>
        /// Filter alerts for the banner. Only the head is displayed; it is peeked, not removed, and
        /// leaves the queue only through DismissBanner or a rebuild in SetupFilterAlerts.
        /// </summary>
        private Queue<FilterAlertParameters> _bannerFilterAlerts = new Queue<FilterAlertParameters>();
        /// <summary>
        /// Filter alerts still waiting to be shown as modal dialogs.
        /// PresentFilterAlertModalIfNecessary removes one entry per call, and only when no other
        /// alert is open.
        /// </summary>
        private Queue<FilterAlertParameters> _modalFilterAlerts = new Queue<FilterAlertParameters>();
        private readonly ISchedulingService _schedulingService;
        private readonly ICloudThingsService _cloudThingService;
        private readonly ICultureService _cultureService;
        private readonly ISkyUnitViewModel _skyUnit;
        private readonly IDismissibleAlertStorageService _dismissibleAlertStorageService;
        /// <summary>
        /// Factories that build a fresh child page model around the unit. The indoor air quality
        /// page model is created anew on every navigation, and the schedule and monthly cards are
        /// created in SetupCarousel.
        /// </summary>
        private readonly Func<IAtmoUnitViewModel, IndoorAirQualityPageModel> _airQualityViewModelFactory;
        private readonly Func<IAtmoUnitViewModel, ScheduleType, ScheduleSummaryViewModel> _scheduleSummaryFactory;
        private readonly Func<IAtmoUnitViewModel, MonthlySummaryCarouselViewModel> _monthlySummaryFactory;

        /// <summary>
        /// The analytics properties report this page under the "dashboard" section with an empty
        /// detail, and mark it as tracked.
        /// </summary>
        public override string AnalyticsSection
        {
            get => "dashboard";
        }

        public override string AnalyticsDetail
        {
            get => string.Empty;
        }

        public override bool AnalyticsTracked
        {
            get => true;
        }

        /// <summary>
        /// Animated wrappers around the four mode commands. Each is paired with a *_Toggle_Success
        /// callback that redraws the button from UnitOperatingMode.
        /// </summary>
        public AnimatedButtonViewModel AutoButtonViewModel { get; private set; }
        
        public AnimatedButtonViewModel TurboButtonViewModel { get; private set; }

        public AnimatedButtonViewModel NightButtonViewModel { get; private set; }

        public AnimatedButtonViewModel StandbyButtonViewModel { get; private set; }

        /// <summary>
        /// The speed the view shows and the value that PerformSetFanSpeed sends.
        /// SetSpeed_HandleTimeout resets it to the unit's stored speed when a send times out.
        /// </summary>
        public int FanSpeedDisplay
        {
            get => _fanSpeedDisplay;

            set => SetProperty(ref _fanSpeedDisplay, value);
        }

        public int DesiredFanSpeedDisplay
        {
            get => _desiredFanSpeedDisplay;

            set => SetProperty(ref _desiredFanSpeedDisplay, value);
        }

        /// <summary>
        /// The setter only stores the mode. Callers run UpdateUI afterwards so that the buttons,
        /// colours and dust text follow the new mode.
        /// </summary>
        public OperatingMode UnitOperatingMode
        {
            get => _unitOperatingMode;

            set => SetProperty(ref _unitOperatingMode, value);
        }

        public SkyDustLevel UnitDustLevel
        {
            get => _unitDustLevel;

            set => SetProperty(ref _unitDustLevel, value);
        }

        public string SmallFanSpeedImage
        {
            get => _smallFanSpeedImage;

            set => SetProperty(ref _smallFanSpeedImage, value);
        }

        public string LargeFanSpeedImage
        {
            get => _largeFanSpeedImage;

            set => SetProperty(ref _largeFanSpeedImage, value);
        }

        public string BackgroundImageSource
        {
            get => _backgroundImageSource;

            set => SetProperty(ref _backgroundImageSource, value);
        }

        /// <summary>
        /// UpdateUI hides the dust level in Standby, where DustLevelDisplay shows the mode name
        /// instead.
        /// </summary>
        public bool IsDustLevelVisible
        {
            get => _isDustLevelVisible;

            set => SetProperty(ref _isDustLevelVisible, value);
        }

        public string DustLevelDisplay
        {
            get => _dustLevelDisplay;

            set => SetProperty(ref _dustLevelDisplay, value);
        }

        public Color TextColor
        {
            get => _textColor;

            set => SetProperty(ref _textColor, value);
        }

        /// <summary>
        /// The busy gate for all device commands. Each command was built with the canExecute test
        /// !IsSendingCommand.
        /// </summary>
        public bool IsSendingCommand
        {
            get => _isSendingCommand;

            set
            {
                // Only when the value actually changes does the setter ask each of the six
                // commands to re-evaluate CanExecute. The setter dereferences every command, so it
                // must not be set before the constructor has created them.
                if (SetProperty(ref _isSendingCommand, value))
                {
                    SetStandbyMode.ChangeCanExecute();
                    SetAutoMode.ChangeCanExecute();
                    SetNightMode.ChangeCanExecute();
                    SetTurboMode.ChangeCanExecute();
                    SetSpeed.ChangeCanExecute();
                    ToggleChildLockCommand.ChangeCanExecute(); 
                }
            }
        }

        /// <summary>
        /// The upper bound of the fan speed control. UpdateUI sets it to 3 in Night mode on
        /// firmware at or below SkyFirmware.v1_5_8206, or when the firmware version cannot be read,
        /// and to 5 otherwise.
        /// </summary>
        public int MaxFanSpeed
        {
            get => _maxFanSpeed;

            set => SetProperty(ref _maxFanSpeed, value);
        }

        /// <summary>
        /// These three flags are set together in each branch of UpdateUI's mode switch and are
        /// mirrored onto the carousel cards.
        /// </summary>
        public bool IsNightModeBackground
        {
            get => _IsNightModeBackground;

            set => SetProperty(ref _IsNightModeBackground, value);
        }

        public bool IsOnModeBackground
        {
            get => _IsOnModeBackground;

            set => SetProperty(ref _IsOnModeBackground, value);
        }

        public bool IsStandbyModeBackground
        {
            get => _IsStandbyModeBackground;

            set => SetProperty(ref _IsStandbyModeBackground, value);
        }

        /// <summary>
        /// True only when Perform_Initialize finds a Bluetooth Sky unit with firmware at or above
        /// SkyFirmware.v1_7_9190. AtmoUnit_PropertyChanged copies ChildLockEnabled only while this
        /// is true.
        /// </summary>
        public bool IsChildLockEnabled 
        {
            get => _isChildLockEnabled;
            set => SetProperty(ref _isChildLockEnabled, value);
        }

        public bool IsChildLockOn
        {
            get => _isChildLockOn;
            set => SetProperty(ref _isChildLockOn, value);
        }

        /// <summary>
        /// Localized labels for the two child lock states, read once in the constructor.
        /// </summary>
        public string ChildLockOn 
        {
            get => _childLockOn;
            set => SetProperty(ref _childLockOn, value);
        }

        public string ChildLockOff
        {
            get => _childLockOff;
            set => SetProperty(ref _childLockOff, value);
        }

        /// <summary>
        /// Shared by the filter alert banner and the BLE connection error text set by the failure
        /// handlers. Whichever writes last wins: a later SetFilterAlertBannerIfNecessary call
        /// replaces the error text or clears it.
        /// </summary>
        public string BannerText
        {
            get => _bannerText;
            set => SetProperty(ref _bannerText, value);
        }

        /// <summary>
        /// Set once in the constructor to whether the unit connects over Bluetooth. It is not
        /// recomputed if the connection type changes later.
        /// </summary>
        public bool IsIndoorAirQualityEnabled { get; set; }

        /// <summary>
        /// Device commands created through the interceptable factory. Each has a handler registered
        /// with Allow for failures: a timeout for the mode and speed commands, and any Exception
        /// for the child lock.
        /// </summary>
        public IInterceptableAsyncCommand SetStandbyMode { get; private set; }

        public IInterceptableAsyncCommand SetAutoMode { get; private set; }

        public IInterceptableAsyncCommand SetNightMode { get; private set; }

        public IInterceptableAsyncCommand SetTurboMode { get; private set; }

        public IInterceptableAsyncCommand SetSpeed { get; private set; }

        public IInterceptableAsyncCommand ToggleChildLockCommand { get; private set; }

        public IAsyncCommand ShowDetails { get; private set; }

        /// <summary>
        /// Null while the banner shows an error, so tapping it does nothing.
        /// SetFilterAlertBannerIfNecessary sets a command that opens the dialog for the banner's
        /// filter.
        /// </summary>
        public ICommand BannerCommand
        {
            get => _bannerCommand;
            set => SetProperty(ref _bannerCommand, value);
        }

        public ICommand DismissBanner { get; private set; }

        public ICommand NavigateToIndoorAirQualityPage { get; private set; }

        public ICommand NavigateToPrefilterCleaningPage { get; private set; }

        public ICommand NavigateToFiltersPage { get; private set; }

        public UnitDetailsPageModel DetailsViewModel { get; private set; }

        public PurchaseFiltersViewModel PurchaseFilters { get; private set; }

        /// <summary>
        /// Checked by the ShowAlert override. PresentFilterAlertModalIfNecessary still dequeues the
        /// entry and records it with DidDisplayAlert while this is true.
        /// </summary>
        public bool SuppressAlerts
        {
            get => _suppressAlerts;
            set => SetProperty(ref _suppressAlerts, value);
        }

        /// <summary>
        /// Recomputed on every read, so it follows changes to the culture preference rather than
        /// caching the first value.
        /// </summary>
        public bool IsIndiaSelectedCulture => IsIndiaCultureCode();

        /// <summary>
        /// Always starts with the filter life card. SetupCarousel appends either four more cards
        /// (Night, Auto and Turbo schedules, then the monthly summary) or only the monthly summary.
        /// </summary>
        public ObservableCollection<RemoteCarouselViewModel> CarouselViewModels
        {
            get => _carouselViewModels;
            set => SetProperty(ref _carouselViewModels, value);
        }

        /// <summary>
        /// PerformNavigateToFiltersPage casts this to SkyFiltersPageModel, so the factory must
        /// return that type or the cast throws.
        /// </summary>
        public DashboardFiltersPageModel FiltersViewModel { get; set; }

        public FilterRegistrationViewModel FilterRegistrationViewModel { get; private set; }

        public FilterLifeStatusViewModel FilterLifeStatusModel { get; private set; }

        /// <summary>
        /// Builds the child view models and commands, reads the unit's initial mode and dust level,
        /// and finishes with UpdateUI. Nothing is sent to the device and no events are subscribed
        /// here; that waits for OnAppearing.
        /// </summary>
        public SkyRemoteViewModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IInterceptableAsyncCommandFactory createInterceptableCommand,
            ISkyUnitViewModel skyUnit,
            IDismissibleAlertStorageService dismissibleAlertStorageService,
            Func<IAtmoUnitViewModel, UnitDetailsPageModel> detailsViewModelFactory,
            Func<IAtmoUnitViewModel, IndoorAirQualityPageModel> airQualityViewModelFactory,
            Func<object, CancellationToken, Task> performNavigateToPrefilterCleaningGuide,
            PurchaseFiltersViewModel purchaseFilters,
            IReplicatedContentService replicatedContentService,
            ICultureService cultureService,
            Func<ISkyUnitViewModel, FilterRegistrationViewModel, DashboardFiltersPageModel> filtersViewModelFactory,
            Func<ISkyUnitViewModel, FilterRegistrationViewModel> createFilterRegistrationViewModel,
            Func<IAtmoUnitViewModel, FilterLifeStatusViewModel> filterListStatusViewModelFactory,
            Func<IAtmoUnitViewModel, ScheduleType, ScheduleSummaryViewModel> scheduleSummaryFactory,
            Func<IAtmoUnitViewModel, MonthlySummaryCarouselViewModel> monthlSummaryFactory,
            ISchedulingService schedulingService,
             ICloudThingsService cloudThingsService)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _skyUnit = skyUnit;
            _airQualityViewModelFactory = airQualityViewModelFactory;
            _cultureService = cultureService;
            _schedulingService = schedulingService;
            _cloudThingService = cloudThingsService;
            // The registration view model is created first because the filters page model factory
            // takes it as an argument.
            FilterRegistrationViewModel = createFilterRegistrationViewModel(_skyUnit);
            FiltersViewModel = filtersViewModelFactory(_skyUnit, FilterRegistrationViewModel);
            FilterLifeStatusModel = filterListStatusViewModelFactory(_skyUnit);
            _scheduleSummaryFactory = scheduleSummaryFactory;
            _monthlySummaryFactory = monthlSummaryFactory;
            // Seeding the collection with the filter life card keeps it first in the carousel;
            // SetupCarousel only appends after it.
            CarouselViewModels = new ObservableCollection<RemoteCarouselViewModel>
            {
                FilterLifeStatusModel
            };

            // Created here but not run. OnAppearing executes it on the first appearance.
            _initializeCommand = createCommand(Perform_Initialize);

            DetailsViewModel = detailsViewModelFactory(_skyUnit);
            PurchaseFilters = purchaseFilters;
            _dismissibleAlertStorageService = dismissibleAlertStorageService;
            // The child lock labels are written to the backing fields directly, so no change
            // notification is raised while the object is being built.
            _childLockOff = ReplicatedContentService.GetString("Label_UnitDashboard_ChildLock_Off");
            _childLockOn = ReplicatedContentService.GetString("Label_UnitDashboard_ChildLock_On");

            // UnitOperatingMode must be set before UpdateUI runs at the end of the constructor,
            // because UpdateUI branches on it.
            UnitOperatingMode = _skyUnit.OperatingMode;
            UnitDustLevel = (SkyDustLevel)_skyUnit.DustLevel;

            // Every device command shares the !IsSendingCommand test and reports timeouts to a
            // handler that clears the busy flag and shows the BLE error banner.
            SetStandbyMode = createInterceptableCommand(PerformSetStandbyMode, () => !IsSendingCommand);
            SetStandbyMode.Allow<TimeoutException>(SetMode_HandleTimeout);

            SetAutoMode = createInterceptableCommand(PerformSetAutoMode, () => !IsSendingCommand);
            SetAutoMode.Allow<TimeoutException>(SetMode_HandleTimeout);

            SetNightMode = createInterceptableCommand(PerformSetNightMode, () => !IsSendingCommand);
            SetNightMode.Allow<TimeoutException>(SetMode_HandleTimeout);

            SetTurboMode = createInterceptableCommand(PerformSetTurboMode, () => !IsSendingCommand);
            SetTurboMode.Allow<TimeoutException>(SetMode_HandleTimeout);

            SetSpeed = createInterceptableCommand(PerformSetFanSpeed, () => !IsSendingCommand);
            SetSpeed.Allow<TimeoutException>(SetSpeed_HandleTimeout);

            // The button view models must exist before UpdateUI, which reads IsAnimating and sets
            // fills and icons on all four of them.
            AutoButtonViewModel = new AnimatedButtonViewModel(SetAutoMode, new Command(AutoMode_Toggle_Success));
            TurboButtonViewModel = new AnimatedButtonViewModel(SetTurboMode, new Command(TurboMode_Toggle_Success));
            NightButtonViewModel = new AnimatedButtonViewModel(SetNightMode, new Command(NightMode_Toggle_Success));
            StandbyButtonViewModel = new AnimatedButtonViewModel(SetStandbyMode, new Command(StandbyMode_Toggle_Success));

            ShowDetails = createCommand(PerformShowDetails);

            DismissBanner = new Command(PerformDismissBanner);

            NavigateToIndoorAirQualityPage = createCommand(PerformNavigateToIndoorAirQualityPage);

            NavigateToFiltersPage = createCommand(PerformNavigateToFiltersPage);

            // Indoor air quality navigation and the carousel cards' IsIndoorAirQualityEnabled flag
            // both follow this Bluetooth-only test.
            IsIndoorAirQualityEnabled = _skyUnit.ConnectionType == ConnectionType.Bluetooth;

            // The child lock handler is registered for Exception, the broadest type, rather than
            // only for TimeoutException as the mode and speed commands are.
            ToggleChildLockCommand = createInterceptableCommand(Perform_ToggleChildLock, () => !IsSendingCommand);
            ToggleChildLockCommand.Allow<Exception>(Handle_SetChildLock);

            // Hides any open alert before running the injected navigation, so the prefilter
            // cleaning guide does not open beneath a dialog. This command is also the button
            // override used by the prefilter alerts.
            NavigateToPrefilterCleaningPage = createCommand((obj, cancellationToken) =>
            {
                HideAlert();
                return performNavigateToPrefilterCleaningGuide(obj, cancellationToken);
            });

            // Runs last, once the commands, buttons and initial mode are all in place.
            UpdateUI();
        }

        /// <summary>
        /// Runs once from the first OnAppearing. It does nothing when the unit has no Connected
        /// handle, which means both the child lock check and the carousel setup are skipped.
        /// </summary>
        private async Task Perform_Initialize(object parameter, CancellationToken cancellationToken)
        {
            var connectedThing = _skyUnit.Connected;
            if (connectedThing != null)
            {
                _firmwareVersion = await connectedThing.GetFirmwareVersionAsync(cancellationToken);

                // All three conditions must hold for child lock support. For example, a Bluetooth
                // Sky unit on firmware below v1_7_9190 gets IsChildLockEnabled false, and
                // IsChildLockOn is left unchanged.
                if (_skyUnit.ConnectionType == ConnectionType.Bluetooth &&
                    _skyUnit.UnitType == AtmoUnitType.Sky &&
                    _firmwareVersion >= (SoftwareVersion)SkyFirmware.v1_7_9190)
                {
                    IsChildLockEnabled = true;
                    IsChildLockOn = _skyUnit.ChildLockEnabled;
                }
                else
                {
                    IsChildLockEnabled = false;
                }
                
                // Awaited after the child lock decision, so carousel setup starts only after the
                // Connected firmware read has finished.
                await SetupCarousel(cancellationToken);
            }
        }

        /// <summary>
        /// Adds the schedule and monthly summary cards, fills them with schedules and cloud
        /// metrics, and then pushes the current background flags onto every card.
        /// </summary>
        private async Task SetupCarousel(CancellationToken cancellationToken)
        {
            // Non-Sky units and units with ConnectionType.None keep only the filter life card.
            if (_skyUnit.UnitType != AtmoUnitType.Sky || _skyUnit.ConnectionType == ConnectionType.None)
            {
                return;
            }

            var cloudConnected = _skyUnit.CloudConnected;
            // The firmware and metrics come from the cloud handle, so without one no cards are
            // added.
            if (cloudConnected == null)
            {
                return;
            }

            // Overwrites the version read in Perform_Initialize with the cloud-reported one, which
            // is what selects the set of cards below.
            _firmwareVersion = await cloudConnected.GetFirmwareVersionAsync(cancellationToken);
            var monthlySummaryModel = _monthlySummaryFactory(_skyUnit);
            
            // Firmware at or above v1_7_9190 gets three schedule cards. Cards are added before
            // their data is loaded, so they appear first and are initialized after the schedule
            // request returns.
            if (_firmwareVersion >= (SoftwareVersion)SkyFirmware.v1_7_9190)
            {
                ScheduleSummaryViewModel nightScheduleSummaryModel = _scheduleSummaryFactory(_skyUnit, ScheduleType.Night);
                ScheduleSummaryViewModel autoScheduleSummaryModel = _scheduleSummaryFactory(_skyUnit, ScheduleType.Auto);
                ScheduleSummaryViewModel turboScheduleSummaryModel = _scheduleSummaryFactory(_skyUnit, ScheduleType.Turbo);
                
                // Carousel order becomes: filter life, Night, Auto, Turbo, monthly summary.
                CarouselViewModels.Add(nightScheduleSummaryModel);
                CarouselViewModels.Add(autoScheduleSummaryModel);
                CarouselViewModels.Add(turboScheduleSummaryModel);
                
                CarouselViewModels.Add(monthlySummaryModel);

                // The retrieved schedules are stored on the unit; a null result is replaced by an
                // empty list, so each filter below sees a list.
                _skyUnit.Schedules = (await _schedulingService?.RetrieveSchedules(_skyUnit.SerialNumber) ?? new List<Schedule>());
                // Schedules are split by their Command string. A schedule with any other command
                // value goes to none of the three cards.
                List<Schedule> nightSchedules = _skyUnit.Schedules?.Where(x => x.Command == "NightOn").ToList() ?? new List<Schedule>();
                List<Schedule> autoSchedules = _skyUnit.Schedules?.Where(x => x.Command == "AutoOn").ToList() ?? new List<Schedule>();
                List<Schedule> turboSchedules = _skyUnit.Schedules?.Where(x => x.Command == "TurboOn").ToList() ?? new List<Schedule>();

                // Each summary card is given its type and only its matching schedules. An empty
                // list is passed when the unit has none of that kind.
                nightScheduleSummaryModel.Initialize(ScheduleType.Night, nightSchedules);
                autoScheduleSummaryModel.Initialize(ScheduleType.Auto, autoSchedules);
                turboScheduleSummaryModel.Initialize(ScheduleType.Turbo, turboSchedules);
            }
            else
            {
                CarouselViewModels.Add(monthlySummaryModel);
            }

            // Metrics are fetched by the stored unit's serial number and the thing type, after the
            // cards have already been added.
            List<MetricItem> metrics = await _cloudThingService.GetThingMetricsAsync(_skyUnit.StoredUnit.SerialNumber, _skyUnit.ThingType, cancellationToken);

            // A null list makes metrics?.Count null, and null > 0 is false, so both null and empty
            // lists end up in Initialize(null).
            if (metrics?.Count > 0)
            {
                // Non-empty metrics are also cached on the cloud handle as well as passed to the
                // monthly card.
                cloudConnected.Metrics = metrics;
                monthlySummaryModel.Initialize(metrics);
            }
            else
            {
                monthlySummaryModel.Initialize(null);
            }

            // New cards were added after the constructor's UpdateUI, so the background and IAQ
            // flags are copied onto them here.
            UpdateCarouselCards();
        }

        /// <summary>
        /// Toggles standby on the unit. The early return and the busy flag stop overlapping sends,
        /// and the finally block clears the flag even when the call throws.
        /// </summary>
        private async Task PerformSetStandbyMode(object parameter, CancellationToken cancellationToken)
        {
            if (_isSendingCommand)
            {
                return;
            }

            IsSendingCommand = true;

            // The timing covers only the device call. If the call throws, execution leaves after
            // the finally block, so the metric below is logged only for a call that completed.
            Stopwatch timer = Stopwatch.StartNew();
            try
            {
                await _skyUnit.Connected.ToggleStandbyModeAsync(cancellationToken);
            }
            finally
            {
                IsSendingCommand = false;
            }
            timer.Stop();

            long elapsedMilliseconds = timer.ElapsedMilliseconds;

            _analyticsService.LogPerformanceMetric("dashboard", "standby", elapsedMilliseconds);
        }

        /// <summary>
        /// Same pattern as standby: skip when busy, set the busy flag, await the toggle, clear the
        /// flag in finally, then log the duration under "auto".
        /// </summary>
        private async Task PerformSetAutoMode(object parameter, CancellationToken cancellationToken)
        {
            if (_isSendingCommand)
            {
                return;
            }

            IsSendingCommand = true;

            Stopwatch timer = Stopwatch.StartNew();

            try
            {
                await _skyUnit.Connected.ToggleAutoModeAsync(cancellationToken);
            }
            finally
            {
                IsSendingCommand = false;
            }

            timer.Stop();

            long elapsedMilliseconds = timer.ElapsedMilliseconds;

            _analyticsService.LogPerformanceMetric("dashboard", "auto", elapsedMilliseconds);
        }

        /// <summary>
        /// Same pattern as the other mode toggles, logged under "turbo".
        /// </summary>
        private async Task PerformSetTurboMode(object parameter, CancellationToken cancellationToken)
        {
            if (_isSendingCommand)
            {
                return;
            }

            IsSendingCommand = true;

            Stopwatch timer = Stopwatch.StartNew();

            try
            {
                await _skyUnit.Connected.ToggleTurboModeAsync(cancellationToken);
            }
            finally
            {
                IsSendingCommand = false;
            }

            timer.Stop();

            long elapsedMilliseconds = timer.ElapsedMilliseconds;

            _analyticsService.LogPerformanceMetric("dashboard", "turbo", elapsedMilliseconds);
        }

        /// <summary>
        /// Same pattern as the other mode toggles, logged under "night".
        /// </summary>
        private async Task PerformSetNightMode(object parameter, CancellationToken cancellationToken)
        {
            if (_isSendingCommand)
            {
                return;
            }

            IsSendingCommand = true;

            Stopwatch timer = Stopwatch.StartNew();

            try
            {
                await _skyUnit.Connected.ToggleNightModeAsync(cancellationToken);
            }
            finally
            {
                IsSendingCommand = false;
            }

            timer.Stop();

            long elapsedMilliseconds = timer.ElapsedMilliseconds;

            _analyticsService.LogPerformanceMetric("dashboard", "night", elapsedMilliseconds);
        }

        /// <summary>
        /// Sends the speed currently held in FanSpeedDisplay. The unit's own FanSpeed property
        /// change later resets both display fields to the value the unit reports.
        /// </summary>
        private async Task PerformSetFanSpeed(object parameter, CancellationToken cancellationToken)
        {
            if (_isSendingCommand)
            {
                return;
            }

            IsSendingCommand = true;

            Stopwatch timer = Stopwatch.StartNew();

            try
            {
                await _skyUnit.Connected.SetFanSpeedAsync(_fanSpeedDisplay, cancellationToken);
            }
            finally
            {
                IsSendingCommand = false;
            }

            timer.Stop();

            long elapsedMilliseconds = timer.ElapsedMilliseconds;

            _analyticsService.LogPerformanceMetric("dashboard", "fan speed", elapsedMilliseconds);
        }

        /// <summary>
        /// Sets the busy flag without checking it first; the command's CanExecute test is what
        /// keeps it from overlapping other sends. On failure Handle_SetChildLock clears the flag,
        /// because the line that clears it here is not reached.
        /// </summary>
        private async Task Perform_ToggleChildLock(object parameter, CancellationToken cancellationToken)
        {
            IsSendingCommand = true;
            // When the unit exposes an IConnectedAtmoUnit handle, the value returned by the toggle
            // becomes the displayed lock state.
            if (_skyUnit.GetConnected<IConnectedAtmoUnit>() is IConnectedAtmoUnit connectedAtmoUnit)
            {
                IsChildLockOn = await connectedAtmoUnit.ToggleChildLockAsync(cancellationToken);
            }
            else
            {
                // Without that handle nothing is sent, and the display falls back to the stored
                // ChildLockEnabled value.
                IsChildLockOn = _skyUnit.ChildLockEnabled;
            }

            IsSendingCommand = false;

            // Logged with a duration of 0, so this metric records only which state the lock ended
            // in.
            _analyticsService.LogPerformanceMetric("dashboard", IsChildLockOn ? "child lock on" : "child lock off", 0);
        }

        /// <summary>
        /// Does nothing for non-Bluetooth units. Each navigation builds a new page model from the
        /// factory.
        /// </summary>
        private async Task PerformNavigateToIndoorAirQualityPage(object parameter, CancellationToken cancellationToken)
        {
            if (!IsIndoorAirQualityEnabled)
            {
                return;
            }

            await _navigator.PushAsync<IndoorAirQualityPageModel>(_airQualityViewModelFactory(_skyUnit));
        }

        /// <summary>
        /// Pushes the same FiltersViewModel instance on every visit, downcast to
        /// SkyFiltersPageModel.
        /// </summary>
        private async Task PerformNavigateToFiltersPage(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PushAsync<SkyFiltersPageModel>((SkyFiltersPageModel)FiltersViewModel);
        }

        /// <summary>
        /// Reuses the single DetailsViewModel built in the constructor.
        /// </summary>
        private async Task PerformShowDetails(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PushAsync<UnitDetailsPageModel>(DetailsViewModel);
        }

        /// <summary>
        /// Removes the current banner alert and shows the next one. For example, with [hepa,
        /// prefilter] queued, one dismissal shows the prefilter banner and a second clears the
        /// banner.
        /// </summary>
        private void PerformDismissBanner()
        {
            if (_bannerFilterAlerts.Count > 0)
            {
                _bannerFilterAlerts.Dequeue();
            }

            SetFilterAlertBannerIfNecessary();
        }

        /// <summary>
        /// Timeout handler for SetSpeed. It clears the busy flag and restores the fan speed from
        /// the unit, so the control stops showing a speed that was never applied.
        /// </summary>
        private bool SetSpeed_HandleTimeout(TimeoutException ex)
        {
            IsSendingCommand = false;

            FanSpeedDisplay = _skyUnit.FanSpeed;
            UpdateUI();

            // Replaces any filter banner with the connection error and removes the tap action.
            BannerText = ReplicatedContentService.GetString("Alert_Title_BleConnectionError");
            BannerCommand = null;
            
            // The duration argument is 0; this entry only counts the failure.
            _analyticsService.LogPerformanceMetric("dashboard", "fan speed fail", 0);
            return true;
        }

        /// <summary>
        /// Timeout handler for all four mode commands. UpdateUI redraws the buttons from
        /// UnitOperatingMode, which still holds the last mode the unit reported.
        /// </summary>
        private bool SetMode_HandleTimeout(TimeoutException ex)
        {
            IsSendingCommand = false;

            UpdateUI();

            BannerText = ReplicatedContentService.GetString("Alert_Title_BleConnectionError");
            BannerCommand = null;

            _analyticsService.LogPerformanceMetric("dashboard", "mode fail", 0);
            return true;
        }

        /// <summary>
        /// Failure handler for the child lock toggle. It restores the displayed state from the
        /// unit's stored value and logs no metric.
        /// </summary>
        private bool Handle_SetChildLock(Exception ex)
        {
            IsSendingCommand = false;

            BannerText = ReplicatedContentService.GetString("Alert_Title_BleConnectionError");
            BannerCommand = null;

            IsChildLockOn = _skyUnit.ChildLockEnabled;
            return true;
        }

        /// <summary>
        /// Copies the page's background flags and IAQ availability onto every card. A null or empty
        /// collection is skipped.
        /// </summary>
        private void UpdateCarouselCards()
        {
            if (CarouselViewModels?.Count > 0)
            {
                foreach (RemoteCarouselViewModel model in CarouselViewModels)
                {
                    model.IsNightModeBackground = IsNightModeBackground;
                    model.IsOnModeBackground = IsOnModeBackground;
                    model.IsStandbyModeBackground = IsStandbyModeBackground;
                    model.IsIndoorAirQualityEnabled = IsIndoorAirQualityEnabled;
                }
            }
        }

        /// <summary>
        /// Recomputes everything derived from UnitOperatingMode and the dust level: dust text, text
        /// colour, fan images, maximum fan speed, the four buttons and the background flags. It
        /// ends by updating the carousel cards.
        /// </summary>
        private void UpdateUI()
        {
            // The dust level is re-read from the unit on every call, not only when a DustLevel
            // change arrives.
            UnitDustLevel = (SkyDustLevel)_skyUnit.DustLevel;

            // In Standby the dust label shows the translated mode name and is hidden; in every
            // other mode it shows the dust level translated from its numeric value.
            if (UnitOperatingMode == OperatingMode.Standby)
            {
                DustLevelDisplay = UnitOperatingMode.ToString(Atmo.Internationalization.Translators.OperatingModeTranslator.Instance);

                IsDustLevelVisible = false;
            }
            else
            {
                DustLevelDisplay = ((double)_skyUnit.DustLevel).ToString(SkyIndoorAirQualityLevelTranslator.Instance);

                IsDustLevelVisible = true;
            }

            // These daytime defaults are set first and are overridden only in the Night case
            // below.
            TextColor = Color.White;
            SmallFanSpeedImage = "FanSpeed_SM.png";
            LargeFanSpeedImage = "FanSpeed_LG.png";

            // The firmware read is asynchronous, so MaxFanSpeed is set after UpdateUI returns.
            // When Connected is null nothing is scheduled and MaxFanSpeed keeps its earlier value.
            _skyUnit.Connected?.GetFirmwareVersionAsync(default).ContinueWith(t =>
            {
                bool firmwareRead = t.Status == TaskStatus.RanToCompletion;
                if (!firmwareRead)
                {
                    // Reading Exception marks a failed or faulted task's exception as observed, so
                    // it is not reported as unobserved.
                    _ = t.Exception;
                }

                // The continuation can run off the UI thread, so the bound property is set through
                // the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // UnitOperatingMode is read when this runs, not when the read started. The ||
                    // short-circuits, so Result is only read after a successful read. Example:
                    // Night on v1_5_8206 gives 3, Night on v1_7_9190 gives 5, and Auto always
                    // gives 5.
                    if (UnitOperatingMode == OperatingMode.Night && (!firmwareRead || t.Result <= (SoftwareVersion)SkyFirmware.v1_5_8206))
                    {
                        MaxFanSpeed = 3;
                    }
                    else
                    {
                        MaxFanSpeed = 5;
                    }
                });
            });

            // The IsAnimating checks leave a button alone while its animation runs; the paired
            // *_Toggle_Success callback sets its final look from UnitOperatingMode.
            switch (UnitOperatingMode)
            {
                case OperatingMode.Auto:
                    // Auto turns Night and Turbo off unconditionally, and redraws Auto and Standby
                    // only when they are not animating.
                    if (!AutoButtonViewModel.IsAnimating)
                    {
                        Update_AutoMode_On();
                    }

                    Update_NightMode_Off();
                    Update_TurboMode_Off();
                    if (!StandbyButtonViewModel.IsAnimating)
                    {
                        Update_StandbyMode_Off();
                    }

                    IsNightModeBackground = false;
                    IsOnModeBackground = true;
                    IsStandbyModeBackground = false;
                    break;
                // In Night mode the Auto and Turbo buttons take their night styling
                // unconditionally, and Standby takes it unless animating.
                case OperatingMode.Night:
                    Update_AutoMode_Night();

                    if (!NightButtonViewModel.IsAnimating)
                    {
                        Update_NightMode_On();
                    }

                    Update_TurboMode_Night();


                    if (!StandbyButtonViewModel.IsAnimating)
                    {
                        Update_StandbyMode_Night();
                    }

                    // Night is the only mode that overrides the white text and the daytime fan
                    // images set above.
                    TextColor = AtmoColor.OffWhite2;
                    SmallFanSpeedImage = "FanSpeedNight_SM.png";
                    LargeFanSpeedImage = "FanSpeedNight_LG.png";

                    IsNightModeBackground = true;
                    IsOnModeBackground = false;
                    IsStandbyModeBackground = false;
                    break;
                case OperatingMode.Turbo:
                    Update_AutoMode_Off();
                    Update_NightMode_Off();

                    if (!TurboButtonViewModel.IsAnimating)
                    {
                        Update_TurboMode_On();
                    }

                    if (!StandbyButtonViewModel.IsAnimating)
                    {
                        Update_StandbyMode_Off();
                    }

                    IsNightModeBackground = false;
                    IsOnModeBackground = true;
                    IsStandbyModeBackground = false;
                    break;
                // Standby turns the three run modes off and selects the standby background.
                case OperatingMode.Standby:
                    Update_AutoMode_Off();
                    Update_NightMode_Off();
                    Update_TurboMode_Off();

                    if (!StandbyButtonViewModel.IsAnimating)
                    {
                        Update_StandbyMode_On();
                    }

                    IsNightModeBackground = false;
                    IsOnModeBackground = false;
                    IsStandbyModeBackground = true;
                    break;
                // Manual shows no active mode button but still uses the "on" background.
                case OperatingMode.Manual:
                    Update_AutoMode_Off();
                    Update_NightMode_Off();
                    Update_TurboMode_Off();

                    if (!StandbyButtonViewModel.IsAnimating)
                    {
                        Update_StandbyMode_Off();
                    }

                    IsNightModeBackground = false;
                    IsOnModeBackground = true;
                    IsStandbyModeBackground = false;
                    break;
                // Any other mode value checks animation on all four buttons, shows them all as
                // off, and uses the standby background.
                default:
                    if (!AutoButtonViewModel.IsAnimating)
                    {
                        Update_AutoMode_Off();
                    }

                    if (!NightButtonViewModel.IsAnimating)
                    {
                        Update_NightMode_Off();
                    }

                    if (!TurboButtonViewModel.IsAnimating)
                    {
                        Update_TurboMode_Off();
                    }

                    if (!StandbyButtonViewModel.IsAnimating)
                    {
                        Update_StandbyMode_Off();
                    }

                    IsOnModeBackground = false;
                    IsNightModeBackground = false;
                    IsStandbyModeBackground = true;
                    break;
            }

            // Runs after the switch so the cards receive the background flags it just set.
            UpdateCarouselCards();
        }

        /// <summary>
        /// Passed to AutoButtonViewModel as its success callback. It redraws Auto from the mode the
        /// unit now reports rather than assuming the toggle succeeded.
        /// </summary>
        private void AutoMode_Toggle_Success()
        {
            if (UnitOperatingMode == OperatingMode.Auto)
            {
                Update_AutoMode_On();
            }
            else
            {
                Update_AutoMode_Off();
            }
        }

        /// <summary>
        /// The On and Off helpers swap the two fills and the current and future icons, so that Off
        /// is the mirror of On.
        /// </summary>
        private void Update_AutoMode_On()
        {
            AutoButtonViewModel.BackgroundFill = ButtonOffFill;
            AutoButtonViewModel.ForegroundFill = ButtonOnFill;
            AutoButtonViewModel.CurrentIconImagePath = "Small_Auto_Active.png";
            AutoButtonViewModel.FutureIconImagePath = "Small_Auto_Inactive.png";
        }

        private void Update_AutoMode_Off()
        {
            AutoButtonViewModel.BackgroundFill = ButtonOnFill;
            AutoButtonViewModel.ForegroundFill = ButtonOffFill;
            AutoButtonViewModel.CurrentIconImagePath = "Small_Auto_Inactive.png";
            AutoButtonViewModel.FutureIconImagePath = "Small_Auto_Active.png";
        }

        /// <summary>
        /// Used only in Night mode: the foreground becomes the night fill, and the future icon is
        /// the active one.
        /// </summary>
        private void Update_AutoMode_Night()
        {
            AutoButtonViewModel.BackgroundFill = ButtonOnFill;
            AutoButtonViewModel.ForegroundFill = ButtonNightFill;
            AutoButtonViewModel.CurrentIconImagePath = "Small_Auto_Night.png";
            AutoButtonViewModel.FutureIconImagePath = "Small_Auto_Active.png";
        }

        private void NightMode_Toggle_Success()
        {
            if (UnitOperatingMode == OperatingMode.Night)
            {
                Update_NightMode_On();
            }
            else
            {
                Update_NightMode_Off();
            }
        }

        private void Update_NightMode_On()
        {
            NightButtonViewModel.BackgroundFill = ButtonOffFill;
            NightButtonViewModel.ForegroundFill = ButtonOnFill;
            NightButtonViewModel.CurrentIconImagePath = "Small_Night_Active.png";
            NightButtonViewModel.FutureIconImagePath = "Small_Night_Inactive.png";
        }

        private void Update_NightMode_Off()
        {
            NightButtonViewModel.BackgroundFill = ButtonOnFill;
            NightButtonViewModel.ForegroundFill = ButtonOffFill;
            NightButtonViewModel.CurrentIconImagePath = "Small_Night_Inactive.png";
            NightButtonViewModel.FutureIconImagePath = "Small_Night_Active.png";
        }

        private void TurboMode_Toggle_Success()
        {
            if (UnitOperatingMode == OperatingMode.Turbo)
            {
                Update_TurboMode_On();
            }
            else
            {
                Update_TurboMode_Off();
            }
        }

        /// <summary>
        /// Turbo follows the same On and Off mirror as Auto and Night, using the Turbo icon names.
        /// </summary>
        private void Update_TurboMode_On()
        {
            TurboButtonViewModel.BackgroundFill = ButtonOffFill;
            TurboButtonViewModel.ForegroundFill = ButtonOnFill;
            TurboButtonViewModel.CurrentIconImagePath = "Turbo_Active.png";
            TurboButtonViewModel.FutureIconImagePath = "Turbo_Inactive.png";
        }

        private void Update_TurboMode_Off()
        {
            TurboButtonViewModel.BackgroundFill = ButtonOnFill;
            TurboButtonViewModel.ForegroundFill = ButtonOffFill;
            TurboButtonViewModel.CurrentIconImagePath = "Turbo_Inactive.png";
            TurboButtonViewModel.FutureIconImagePath = "Turbo_Active.png";
        }

        private void Update_TurboMode_Night()
        {
            TurboButtonViewModel.BackgroundFill = ButtonOnFill;
            TurboButtonViewModel.ForegroundFill = ButtonNightFill;
            TurboButtonViewModel.CurrentIconImagePath = "Turbo_Night.png";
            TurboButtonViewModel.FutureIconImagePath = "Turbo_Active.png";
        }


        private void StandbyMode_Toggle_Success()
        {
            if (UnitOperatingMode == OperatingMode.Standby)
            {
                Update_StandbyMode_On();
            }
            else
            {
                Update_StandbyMode_Off();
            }
        }

        /// <summary>
        /// Unlike the other buttons, Standby's On and Off use identical fills and differ only in
        /// the icons, with IsBackgroundBecomesForeground false.
        /// </summary>
        private void Update_StandbyMode_On()
        {
            StandbyButtonViewModel.IsBackgroundBecomesForeground = false;
            StandbyButtonViewModel.BackgroundFill = ButtonOnFill;
            StandbyButtonViewModel.ForegroundFill = ButtonOffFill;
            StandbyButtonViewModel.CurrentIconImagePath = "Standby_Active.png";
            StandbyButtonViewModel.FutureIconImagePath = "Standby_Inactive.png";
        }

        private void Update_StandbyMode_Off()
        {
            StandbyButtonViewModel.IsBackgroundBecomesForeground = false;
            StandbyButtonViewModel.BackgroundFill = ButtonOnFill;
            StandbyButtonViewModel.ForegroundFill = ButtonOffFill;
            StandbyButtonViewModel.CurrentIconImagePath = "Standby_Inactive.png";
            StandbyButtonViewModel.FutureIconImagePath = "Standby_Active.png";
        }

        /// <summary>
        /// The night variant is the only one that sets IsBackgroundBecomesForeground true, with the
        /// off fill behind the night fill.
        /// </summary>
        private void Update_StandbyMode_Night()
        {
            StandbyButtonViewModel.IsBackgroundBecomesForeground = true;
            StandbyButtonViewModel.BackgroundFill = ButtonOffFill;
            StandbyButtonViewModel.ForegroundFill = ButtonNightFill;
            StandbyButtonViewModel.CurrentIconImagePath = "Standby_Inactive_Night.png";
            StandbyButtonViewModel.FutureIconImagePath = "Standby_Active.png";
        }

        /// <summary>
        /// Rebuilds the alert queues. With no argument it clears both queues and re-checks all
        /// three filters; with a filter it drops and re-checks only that filter's entries, keeping
        /// the others in their order.
        /// </summary>
        private void SetupFilterAlerts(ILifeLeftViewModel specificFilter = null)
        {
            // Entries are removed by reference comparison of their Filter with the given view
            // model.
            if (specificFilter != null)
            {
                _bannerFilterAlerts = new Queue<FilterAlertParameters>(_bannerFilterAlerts.Where(x => x.Filter != specificFilter));
                _modalFilterAlerts = new Queue<FilterAlertParameters>(_modalFilterAlerts.Where(x => x.Filter != specificFilter));
            }

            // These loops run only for a full rebuild, because specificFilter stays unchanged
            // inside them.
            while (specificFilter == null && _bannerFilterAlerts.Count > 0)
            {
                _bannerFilterAlerts.Dequeue();
            }

            while (specificFilter == null && _modalFilterAlerts.Count > 0)
            {
                _modalFilterAlerts.Dequeue();
            }

            List<FilterAlertParameters> specificAlertParameters = new List<FilterAlertParameters>();
            if (specificFilter != null)
            {
                specificAlertParameters.Add(DetermineFilterAlert(specificFilter));
            }
            else
            {
                List<FilterAlertParameters> potentialAlertParameters = new List<FilterAlertParameters>();
                // Carbon, HEPA and prefilter are checked in that order, which is also the order
                // their banners appear in.
                potentialAlertParameters.Add(DetermineFilterAlert(_skyUnit.CarbonFilter));
                potentialAlertParameters.Add(DetermineFilterAlert(_skyUnit.HepaFilter));
                potentialAlertParameters.Add(DetermineFilterAlert(_skyUnit.Prefilter));

                specificAlertParameters = new List<FilterAlertParameters>(potentialAlertParameters);
            }

            // Filters whose state needs no alert give null from DetermineFilterAlert and are
            // removed here.
            specificAlertParameters.RemoveAll(x => x == null);

            // Dismissal records are reset from the filters' reset and install times before
            // ShouldDisplayAlert is asked below.
            ResetDismissedAlerts();

            if (specificAlertParameters.Count() > 0)
            {
                foreach (FilterAlertParameters item in specificAlertParameters)
                {
                    // The banner queue holds at most one entry per AlertType, so re-checking a
                    // filter that is already queued does not add a duplicate.
                    if (!_bannerFilterAlerts.Any(x => x.AlertType == item.AlertType))
                    {
                        _bannerFilterAlerts.Enqueue(item);
                    }

                    // A modal is also skipped when ShouldDisplayAlert refuses it for this unit and
                    // alert type, given a span of ten days.
                    if (!_modalFilterAlerts.Any(x => x.AlertType == item.AlertType) &&
                        _dismissibleAlertStorageService.ShouldDisplayAlert(_skyUnit.Id, item.AlertType, TimeSpan.FromDays(10)))
                    {
                        _modalFilterAlerts.Enqueue(item);
                    }
                }
            }
            else if (specificFilter == null)
            {
                // A full rebuild that finds no alerts clears the banner. The queue is already
                // empty, so the dequeue step does nothing and the banner text and command become
                // null.
                PerformDismissBanner();
            }
        }

        /// <summary>
        /// Resets the stored dismissals for the 0% and 10% alert types, using each filter's reset
        /// or install time. The missing-filter alert types are not reset here.
        /// </summary>
        private void ResetDismissedAlerts()
        {
            // The prefilter is reset only when it has a reset date.
            if (_skyUnit.Prefilter.ResetDate.HasValue)
            {
                _dismissibleAlertStorageService.ResetAlerts(AlertType.PreFilterLifeAtOrBelow0Percent, _skyUnit.Prefilter.ResetDate.Value);
                _dismissibleAlertStorageService.ResetAlerts(AlertType.PreFilterLifeAtOrBelow10Percent, _skyUnit.Prefilter.ResetDate.Value);
            }

            // HEPA and carbon are reset only for an install time strictly after the value
            // ToEpochDateTime(0) returns and strictly before the current UTC time.
            if (_skyUnit.HepaFilter.InstallTime > DateTimeExtensions.ToEpochDateTime(0) && _skyUnit.HepaFilter.InstallTime < DateTime.UtcNow)
            {
                _dismissibleAlertStorageService.ResetAlerts(AlertType.HepaFilterLifeAtOrBelow0Percent, _skyUnit.HepaFilter.InstallTime);
                _dismissibleAlertStorageService.ResetAlerts(AlertType.HepaFilterLifeAtOrBelow10Percent, _skyUnit.HepaFilter.InstallTime);
            }

            if (_skyUnit.CarbonFilter.InstallTime > DateTimeExtensions.ToEpochDateTime(0) && _skyUnit.CarbonFilter.InstallTime < DateTime.UtcNow)
            {
                _dismissibleAlertStorageService.ResetAlerts(AlertType.CarbonFilterLifeAtOrBelow0Percent, _skyUnit.CarbonFilter.InstallTime);
                _dismissibleAlertStorageService.ResetAlerts(AlertType.CarbonFilterLifeAtOrBelow10Percent, _skyUnit.CarbonFilter.InstallTime);
            }
        }

        /// <summary>
        /// Shows at most one modal per call and returns whether it did. Further queued modals are
        /// shown by the multi-option alert's close command.
        /// </summary>
        private bool PresentFilterAlertModalIfNecessary()
        {
            // _currentAlert comes from the base page model; while it is set, nothing is dequeued,
            // so the queue waits for the open alert to close.
            if (_currentAlert == null &&
                _modalFilterAlerts.Any())
            {
                FilterAlertParameters alertParameters = _modalFilterAlerts.Dequeue();

                PerformShowFilterDialog(alertParameters);

                // Recorded after ShowAlert, whether or not the ShowAlert override actually
                // displayed the alert.
                _dismissibleAlertStorageService.DidDisplayAlert(_skyUnit.Id, alertParameters.AlertType);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Peeks so the head stays queued until dismissed. With an empty queue it clears the banner
        /// text and the tap command.
        /// </summary>
        private void SetFilterAlertBannerIfNecessary()
        {
            if (_bannerFilterAlerts.Any())
            {
                FilterAlertParameters alertParameters = _bannerFilterAlerts.Peek();
                BannerText = alertParameters.BannerMessage;
                BannerCommand = new Command(Perform_FilterBannerCommand);
            }
            else
            {
                BannerText = null;
                BannerCommand = null;
            }
        }

        /// <summary>
        /// Maps each of the three filter view model instances to its localized description. Lookups
        /// only match those exact instances.
        /// </summary>
        private Dictionary<ILifeLeftViewModel, string> GetFilterDescriptionLookup()
        {
            Dictionary<ILifeLeftViewModel, string> filterDescriptions = new Dictionary<ILifeLeftViewModel, string>
            {
                { _skyUnit.CarbonFilter, ReplicatedContentService.GetString("Description_CarbonFilter") },
                { _skyUnit.HepaFilter, ReplicatedContentService.GetString("Description_HepaFilter") },
                { _skyUnit.Prefilter, ReplicatedContentService.GetString("Description_PreFilter") }
            };

            return filterDescriptions;
        }

        /// <summary>
        /// Builds the configuration anew on every call, so the localized strings are re-read each
        /// time. Carbon and HEPA have their texts formatted with their descriptions; the prefilter
        /// uses fixed cleaning texts for both thresholds, with NavigateToPrefilterCleaningPage and
        /// its own button text as overrides.
        /// </summary>
        private Dictionary<ILifeLeftViewModel, FilterAlertConfiguration> GetAlertConfigurationLookup()
        {
            return new Dictionary<ILifeLeftViewModel, FilterAlertConfiguration>
            {
                {
                    _skyUnit.CarbonFilter,
                    new FilterAlertConfiguration
                    {
                        FilterMissingTitle = string.Format(ReplicatedContentService.GetString("Alert_Title_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")),
                        FilterAtOrBelow0PercentTitle = string.Format(ReplicatedContentService.GetString("Alert_Title_FilterNoHealth_Format"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")),
                        FilterAtOrBelow10PercentTitle = string.Format(ReplicatedContentService.GetString("Alert_Title_FilterLowHealth_Format"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")),
                        FilterAtOrBelow0PercentMessage = string.Format(ReplicatedContentService.GetString("Alert_Message_FilterNoHealth_Format"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")), 
                        FilterAtOrBelow10PercentMessage = string.Format(ReplicatedContentService.GetString("Alert_Message_FilterLowHealth_Format"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")),
                        FilterMissingMessage = string.Format(ReplicatedContentService.GetString("Alert_Message_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")),
                        FilterNeedsReplacementBanner = string.Format(ReplicatedContentService.GetString("Alert_Banner_FilterNeedsReplacement_Format"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")),
                        FilterMissingBanner = string.Format(ReplicatedContentService.GetString("Alert_Banner_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_CarbonFilter")),
                        FilterAtOrBelow0Percent = AlertType.CarbonFilterLifeAtOrBelow0Percent,
                        FilterAtOrBelow10Percent = AlertType.CarbonFilterLifeAtOrBelow10Percent,
                        FilterMissing = AlertType.CarbonFilterMissing,
                        AnalyticsDetail = "carbon"
                    }
                },
                {
                    _skyUnit.HepaFilter,
                    new FilterAlertConfiguration
                    {
                        FilterMissingTitle = string.Format(ReplicatedContentService.GetString("Alert_Title_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterAtOrBelow0PercentTitle = string.Format(ReplicatedContentService.GetString("Alert_Title_FilterNoHealth_Format"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterAtOrBelow10PercentTitle = string.Format(ReplicatedContentService.GetString("Alert_Title_FilterLowHealth_Format"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterAtOrBelow0PercentMessage = string.Format(ReplicatedContentService.GetString("Alert_Message_FilterNoHealth_Format"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterAtOrBelow10PercentMessage = string.Format(ReplicatedContentService.GetString("Alert_Message_FilterLowHealth_Format"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterMissingMessage = string.Format(ReplicatedContentService.GetString("Alert_Message_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterNeedsReplacementBanner = string.Format(ReplicatedContentService.GetString("Alert_Banner_FilterNeedsReplacement_Format"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterMissingBanner = string.Format(ReplicatedContentService.GetString("Alert_Banner_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_HepaFilter")),
                        FilterAtOrBelow0Percent = AlertType.HepaFilterLifeAtOrBelow0Percent,
                        FilterAtOrBelow10Percent = AlertType.HepaFilterLifeAtOrBelow10Percent,
                        FilterMissing = AlertType.HepaFilterMissing,
                        AnalyticsDetail = "hepa"
                    }
                },
                {
                    _skyUnit.Prefilter,
                    new FilterAlertConfiguration
                    {
                        FilterMissingTitle = string.Format(ReplicatedContentService.GetString("Alert_Title_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_PreFilter")),
                        FilterAtOrBelow0PercentTitle = ReplicatedContentService.GetString("Alert_Title_PrefilterNeedsCleaning"), 
                        FilterAtOrBelow10PercentTitle = ReplicatedContentService.GetString("Alert_Title_PrefilterNeedsCleaning"),
                        FilterAtOrBelow0PercentMessage = ReplicatedContentService.GetString("Alert_Message_PrefilterNeedsCleaning"),
                        FilterAtOrBelow10PercentMessage = ReplicatedContentService.GetString("Alert_Message_PrefilterNeedsCleaning"),
                        FilterMissingMessage = string.Format(ReplicatedContentService.GetString("Alert_Message_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_PreFilter")),
                        FilterNeedsReplacementBanner = ReplicatedContentService.GetString("Alert_Banner_PrefilterNeedsCleaning"),
                        FilterMissingBanner = string.Format(ReplicatedContentService.GetString("Alert_Banner_FilterIsMissing"),
                            ReplicatedContentService.GetString("Description_PreFilter")),
                        FilterAtOrBelow0Percent = AlertType.PreFilterLifeAtOrBelow0Percent,
                        FilterAtOrBelow10Percent = AlertType.PreFilterLifeAtOrBelow10Percent,
                        FilterMissing = AlertType.PreFilterMissing,
                        FilterAtOrBelow0PercentButtonOverride = ReplicatedContentService.GetString("Alert_Button_PrefilterNeedsCleaning"),
                        FilterAtOrBelow10PercentButtonOverride = ReplicatedContentService.GetString("Alert_Button_PrefilterNeedsCleaning"),
                        FilterAtOrBelow0PercentCommandOverride = NavigateToPrefilterCleaningPage,
                        FilterAtOrBelow10PercentCommandOverride = NavigateToPrefilterCleaningPage,
                        AnalyticsDetail = "prefilter"
                    }
                }
            };
        }

        /// <summary>
        /// Turns a filter's status into alert parameters, or returns null when the filter has no
        /// configuration or its status needs no alert.
        /// </summary>
        private FilterAlertParameters DetermineFilterAlert(ILifeLeftViewModel filter)
        {
            FilterAlertParameters alertParameters = null;

            Dictionary<ILifeLeftViewModel, FilterAlertConfiguration> alertConfigurationLookup = GetAlertConfigurationLookup();
            // Keys are the unit's filter instances, so any other object gives a null configuration
            // and a null result.
            FilterAlertConfiguration alertConfiguration = alertConfigurationLookup.ContainsKey(filter) ? alertConfigurationLookup[filter] : null;
            if (alertConfiguration != null)
            {
                // For filters with a status: Missing maps to the missing alert, Replace to the 0%
                // alert and Warning to the 10% alert. Any other status leaves the result null.
                if (filter as FilterViewModel is FilterViewModel filterViewModel)
                {
                    // Analytics categories end in "(carbon)" only for FilterType.Carbon; every
                    // other filter type is labelled "(hepa)".
                    if (filterViewModel.Status == FilterStatus.Missing)
                    {
                        alertParameters = new FilterAlertParameters
                        {
                            AnalyticsSection = "filter missing",
                            BannerMessage = alertConfiguration.FilterMissingBanner,
                            AlertHeading = alertConfiguration.FilterMissingTitle,
                            AlertMessage = alertConfiguration.FilterMissingMessage,
                            AlertType = alertConfiguration.FilterMissing,
                            Command = alertConfiguration.FilterMissingCommandOverride,
                            Button = alertConfiguration.FilterMissingButtonOverride,
                            AnalyticsDefaultLinkCategory = filterViewModel.FilterType == FilterType.Carbon ? "filter missing (carbon)" : "filter missing (hepa)",
                            AnalyticsDefaultLinkDetail = "cancel",
                            AnalyticsPrimaryLinkCategory = filterViewModel.FilterType == FilterType.Carbon ? "filter missing (carbon)" : "filter missing (hepa)",
                            AnalyticsPrimaryLinkDetail = "order"
                        };
                    }
                    else if (filterViewModel.Status == FilterStatus.Replace)
                    {
                        // A Replace status uses the "needs replacement" banner together with the
                        // 0% heading, message, type and overrides.
                        alertParameters = new FilterAlertParameters
                        {
                            AnalyticsSection = "filter no health",
                            BannerMessage = alertConfiguration.FilterNeedsReplacementBanner,
                            AlertHeading = alertConfiguration.FilterAtOrBelow0PercentTitle,
                            AlertMessage = alertConfiguration.FilterAtOrBelow0PercentMessage,
                            AlertType = alertConfiguration.FilterAtOrBelow0Percent,
                            Command = alertConfiguration.FilterAtOrBelow0PercentCommandOverride,
                            Button = alertConfiguration.FilterAtOrBelow0PercentButtonOverride,
                            AnalyticsDefaultLinkCategory = filterViewModel.FilterType == FilterType.Carbon ? "filter needs replacement (carbon)" : "filter needs replacement (hepa)",
                            AnalyticsDefaultLinkDetail = "cancel",
                            AnalyticsPrimaryLinkCategory = filterViewModel.FilterType == FilterType.Carbon ? "filter needs replacement (carbon)" : "filter needs replacement (hepa)",
                            AnalyticsPrimaryLinkDetail = "order"
                        };
                    }
                    else if (filterViewModel.Status == FilterStatus.Warning)
                    {
                        // A Warning status shares the replacement banner text but takes the 10%
                        // heading, message and alert type.
                        alertParameters = new FilterAlertParameters
                        {
                            AnalyticsSection = "filter low health",
                            BannerMessage = alertConfiguration.FilterNeedsReplacementBanner,
                            AlertHeading = alertConfiguration.FilterAtOrBelow10PercentTitle,
                            AlertMessage = alertConfiguration.FilterAtOrBelow10PercentMessage,
                            AlertType = alertConfiguration.FilterAtOrBelow10Percent,
                            Command = alertConfiguration.FilterAtOrBelow10PercentCommandOverride,
                            Button = alertConfiguration.FilterAtOrBelow10PercentButtonOverride,
                            AnalyticsDefaultLinkCategory = filterViewModel.FilterType == FilterType.Carbon ? "filter warning (carbon)" : "filter warning (hepa)",
                            AnalyticsDefaultLinkDetail = "cancel",
                            AnalyticsPrimaryLinkCategory = filterViewModel.FilterType == FilterType.Carbon ? "filter warning (carbon)" : "filter warning (hepa)",
                            AnalyticsPrimaryLinkDetail = "order"
                        };
                    }
                }
                else if (filter as PrefilterViewModel is PrefilterViewModel prefilterViewModel)
                {
                    // The prefilter raises an alert only for NeedsClean, reusing the 0% fields, so
                    // the cleaning-guide command and button override apply.
                    if (prefilterViewModel.Status == PrefilterStatus.NeedsClean)
                    {
                        alertParameters = new FilterAlertParameters
                        {
                            AnalyticsSection = "filter no health",
                            BannerMessage = alertConfiguration.FilterNeedsReplacementBanner,
                            AlertHeading = alertConfiguration.FilterAtOrBelow0PercentTitle,
                            AlertMessage = alertConfiguration.FilterAtOrBelow0PercentMessage,
                            AlertType = alertConfiguration.FilterAtOrBelow0Percent,
                            Command = alertConfiguration.FilterAtOrBelow0PercentCommandOverride,
                            Button = alertConfiguration.FilterAtOrBelow0PercentButtonOverride,
                            AnalyticsDefaultLinkCategory = "prefilter needs clean",
                            AnalyticsDefaultLinkDetail = "cancel",
                            AnalyticsPrimaryLinkCategory = "prefilter needs clean",
                            AnalyticsPrimaryLinkDetail = "clean prefilter"
                        };
                    }
                }

                // Both branches then receive the configuration's analytics detail and a reference
                // to the filter. SetupFilterAlerts uses that reference to remove entries later.
                if (alertParameters != null)
                {
                    alertParameters.AnalyticsDetail = alertConfiguration.AnalyticsDetail;
                    alertParameters.Filter = filter;
                }
            }

            return alertParameters;
        }

        /// <summary>
        /// Opens the dialog for the banner's current head without removing it from the queue.
        /// </summary>
        private void Perform_FilterBannerCommand()
        {
            if (_bannerFilterAlerts.Any())
            {
                FilterAlertParameters bannerFilter = _bannerFilterAlerts.Peek();

                PerformShowFilterDialog(bannerFilter);
            }
        }

        /// <summary>
        /// Picks the dialog form. A multi-option dialog is used when an order button applies or the
        /// filter is the prefilter; otherwise a single close-button dialog is used.
        /// </summary>
        private BaseAlertViewModel GetAlertViewModel(FilterAlertParameters parameters)
        {
            BaseAlertViewModel alertViewModel = null;

            bool shouldShowOrderFilterButton = false;
            object filterType = null;
            if (parameters.Filter as FilterViewModel is FilterViewModel filter)
            {
                // The order button appears only for HEPA or carbon filters whose ordering
                // FilterLifeStatusModel enables. filterType is set for those filters and becomes
                // the purchase command's parameter; it stays null for the prefilter.
                shouldShowOrderFilterButton = (filter.FilterType == FilterType.Hepa && FilterLifeStatusModel.IsHepaOrderEnabled) ||
                    (filter.FilterType == FilterType.Carbon && FilterLifeStatusModel.IsCarbonOrderEnabled);
                filterType = filter.FilterType;
            }

            // Example: a HEPA warning with HEPA ordering enabled gives a multi-option dialog whose
            // page detail is "hepa (w/ order button)". The same warning with ordering disabled
            // gives a single-button dialog.
            if (shouldShowOrderFilterButton || parameters.Filter is PrefilterViewModel)
            {
                alertViewModel = new MultiOptionAlertViewModel(parameters.AnalyticsSection, parameters.AnalyticsDetail)
                {
                    AnalyticsPageSection = parameters.AnalyticsSection,
                    AnalyticsPageDetail = shouldShowOrderFilterButton ? parameters.AnalyticsDetail + " (w/ order button)" : parameters.AnalyticsDetail,
                    PrimaryButtonText = parameters.Filter as PrefilterViewModel is PrefilterViewModel ? parameters.Button : ReplicatedContentService.GetString("Button_Filter_Order"),
                    PrimaryButtonCommand = parameters.Command ?? new Command(obj =>
                    {
                        // The default primary action, used when the alert has no command override,
                        // hides the dialog and opens the filter shop with the filter type.
                        HideAlert();
                        PurchaseFilters.ShowFilterECommercePage.Execute(obj);
                    }),
                    PrimaryButtonCommandParameter = filterType,
                    AnalyticsPrimaryLinkCategory = parameters.AnalyticsPrimaryLinkCategory,
                    AnalyticsPrimaryLinkDetail = parameters.AnalyticsPrimaryLinkDetail,
                    DefaultButtonText = ReplicatedContentService.GetString("Alert_Button_FilterLowHealth_Close"),
                    DefaultButtonCommand = new Command(obj => HideAlert()),
                    AnalyticsDefaultLinkCategory = parameters.AnalyticsDefaultLinkCategory,
                    AnalyticsDefaultLinkDetail = parameters.AnalyticsDefaultLinkDetail,
                    CanClose = true,
                    Heading = parameters.AlertHeading,
                    Message = parameters.AlertMessage,
                    CloseCommand = new Command(() =>
                    {
                        // Closing hides the alert and then tries the next queued modal, which
                        // chains the remaining modals one after another.
                        HideAlert();

                        Task.Run(async () =>
                        {
                            // Waits 250 ms off the UI thread, then returns to the main thread.
                            // PresentFilterAlertModalIfNecessary shows nothing while _currentAlert
                            // is still set.
                            await Task.Delay(250);
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                PresentFilterAlertModalIfNecessary();
                            });
                        });
                    })
                };
            }
            else
            {
                // In this branch the filter is never a PrefilterViewModel, so the button text is
                // always Button_Filter_Close. Closing here does not chain to the next queued
                // modal.
                alertViewModel = new CommandAlertViewModel(parameters.AnalyticsSection, parameters.AnalyticsDetail)
                {
                    ButtonText = parameters.Filter as PrefilterViewModel is PrefilterViewModel ? parameters.Button : ReplicatedContentService.GetString("Button_Filter_Close"),
                    ButtonCommand = parameters.Command ?? new Command(() => HideAlert()),
                    AnalyticsLinkCategory = parameters.AnalyticsDefaultLinkCategory,
                    AnalyticsLinkDetail = parameters.AnalyticsDefaultLinkDetail,
                    CanClose = true,
                    Heading = parameters.AlertHeading,
                    Message = parameters.AlertMessage,
                    CloseCommand = new Command(() => HideAlert())
                };
            }

            return alertViewModel;
        }

        /// <summary>
        /// Routes through the ShowAlert override, so SuppressAlerts can block the dialog.
        /// </summary>
        private void PerformShowFilterDialog(FilterAlertParameters parameters)
        {
            BaseAlertViewModel vm = GetAlertViewModel(parameters);
            ShowAlert(vm);
        }

        /// <summary>
        /// The order matters: subscribe, initialize once, copy the fan speed, redraw, rebuild all
        /// filter alerts, show the banner, then try one modal.
        /// </summary>
        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            // Each += adds another handler, so these must be balanced by the matching -= in
            // OnDisappearing, or repeated appearances would run each handler several times.
            _skyUnit.PropertyChanged += AtmoUnit_PropertyChanged;
            _skyUnit.CarbonFilter.PropertyChanged += CarbonFilter_PropertyChanged;
            _skyUnit.HepaFilter.PropertyChanged += HepaFilter_PropertyChanged;
            _skyUnit.Prefilter.PropertyChanged += Prefilter_PropertyChanged;

            // Execute is not awaited, so the steps below run while initialization is still in
            // progress.
            if (!_hasAppeared)
            {
                _initializeCommand.Execute(this);
                _hasAppeared = true;
            }

            // Re-syncs both fan speed values from the unit, because changes while the page was
            // hidden raised no handler.
            DesiredFanSpeedDisplay = _skyUnit.FanSpeed;
            FanSpeedDisplay = _skyUnit.FanSpeed;

            UpdateUI();

            // A full rebuild with no argument, since filter changes while the page was hidden were
            // not tracked.
            SetupFilterAlerts();
            SetFilterAlertBannerIfNecessary();
            PresentFilterAlertModalIfNecessary();
        }

        /// <summary>
        /// Unsubscribes the same four handlers added in OnAppearing. The initialization flag and
        /// alert queues are kept.
        /// </summary>
        public override void OnDisappearing(object sender, EventArgs e)
        {
            _skyUnit.PropertyChanged -= AtmoUnit_PropertyChanged;
            _skyUnit.CarbonFilter.PropertyChanged -= CarbonFilter_PropertyChanged;
            _skyUnit.HepaFilter.PropertyChanged -= HepaFilter_PropertyChanged;
            _skyUnit.Prefilter.PropertyChanged -= Prefilter_PropertyChanged;
        }

        /// <summary>
        /// Returns false without calling the base method while SuppressAlerts is set.
        /// </summary>
        protected override bool ShowAlert<T>(T alertViewModel, Dictionary<string, object> info = null)
        {
            if (SuppressAlerts)
            {
                return false;
            }

            return base.ShowAlert(alertViewModel, info);
        }

        /// <summary>
        /// Mirrors the changed unit property, then always redraws and refreshes the filter life
        /// card, even when the property name matched none of the cases.
        /// </summary>
        private void AtmoUnit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "OperatingMode")
            {
                UnitOperatingMode = _skyUnit.OperatingMode;
            }
            else if (e.PropertyName == "DustLevel")
            {
                UnitDustLevel = (SkyDustLevel)_skyUnit.DustLevel;
            }
            else if (e.PropertyName == "FanSpeed")
            {
                DesiredFanSpeedDisplay = _skyUnit.FanSpeed;
                FanSpeedDisplay = _skyUnit.FanSpeed;
            }
            else if (e.PropertyName == "ChildLockEnabled")
            {
                // The lock state is copied only when the unit supports the child lock.
                if (IsChildLockEnabled)
                {
                    IsChildLockOn = _skyUnit.ChildLockEnabled;
                }
            }

            // UpdateUI runs on every unit change, so the buttons and backgrounds follow the mode
            // without the setter doing it.
            UpdateUI();
            FilterLifeStatusModel.UpdateFilterInfo();
        }

        /// <summary>
        /// Only Status and ResetTime changes rebuild the prefilter's alerts; every change refreshes
        /// the prefilter info on the filter life card.
        /// </summary>
        private void Prefilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status" || e.PropertyName == "ResetTime")
            {
                SetupFilterAlerts(_skyUnit.Prefilter);
                SetFilterAlertBannerIfNecessary();
                PresentFilterAlertModalIfNecessary();
            }
            FilterLifeStatusModel.UpdatePrefilterInfo();
        }

        /// <summary>
        /// Only Status and InstallTime changes rebuild the HEPA alerts, leaving the entries for the
        /// other filters queued.
        /// </summary>
        private void HepaFilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status" || e.PropertyName == "InstallTime")
            {
                SetupFilterAlerts(_skyUnit.HepaFilter);
                SetFilterAlertBannerIfNecessary();
                PresentFilterAlertModalIfNecessary();
            }

            FilterLifeStatusModel.UpdateHepaFilterInfo();
        }

        /// <summary>
        /// Same as the HEPA handler, for the carbon filter.
        /// </summary>
        private void CarbonFilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status" || e.PropertyName == "InstallTime")
            {
                SetupFilterAlerts(_skyUnit.CarbonFilter);
                SetFilterAlertBannerIfNecessary();
                PresentFilterAlertModalIfNecessary();
            }
            FilterLifeStatusModel.UpdateCarbonFilterInfo();
        }

        /// <summary>
        /// An exact, case-sensitive comparison of the preferred country code with "IN".
        /// </summary>
        private bool IsIndiaCultureCode()
        {
            return _cultureService.GetCountryPreference() == "IN";
        }
    }
}
