/*
 * Backs a dashboard for one connected unit. It copies the unit's name, operating mode and three
 * filter statuses into bindable properties, builds a filter icon name and a spoken description of
 * it, and wires commands for filters, settings and registration. The constructor builds child view
 * models from injected factories and passes its own prefilter-cleaning navigation to the remote
 * view model as a callback. OnAppearing attaches handlers to the unit, its three filters and the
 * two registration view models, then checks registration and filter-registration state once;
 * OnDisappearing detaches the same handlers, so the two must stay paired. Every alert goes through
 * the ShowAlert override, and the dismissible-alert storage records an alert only when it was
 * actually shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.PageModels.Unit.Filters;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;

using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit
{
    /// <summary>
    /// The generic base is closed over ISkyUnitViewModel. The unit is read through the inherited
    /// _atmoUnit field, and alerts use the inherited _currentAlert and HideAlert.
    /// </summary>
    public class SkyDashboardPageModel : ConnectedUnitPageModel<ISkyUnitViewModel>
    {
        /// <summary>
        /// Backing field for SuppressAlerts. While it is true, ShowAlert refuses every alert, and
        /// it is reset to false each time the page disappears.
        /// </summary>
        bool _suppressAlerts = false;

        string _name;
        /// <summary>
        /// Icon name built from the three filter statuses. Only UpdateFilterIcon sets it, so it
        /// stays null until the page first appears or a filter status changes.
        /// </summary>
        string _filtersImage;
        /// <summary>
        /// Spoken text for the filter icon. It is rebuilt together with FiltersImage and also
        /// computed once in the constructor.
        /// </summary>
        string _filtersImageSpeech;

        OperatingMode _operatingMode;

        /// <summary>
        /// Creates a new prefilter-cleaning page model for each navigation instead of reusing one.
        /// </summary>
        readonly Func<ISkyUnitViewModel, PrefilterCleaningPageModel> _prefilterCleaningViewModelFactory;
        /// <summary>
        /// Tracks, per unit serial number, which one-off alerts have already been shown. It is
        /// checked before each registration alert and updated after it.
        /// </summary>
        readonly IDismissibleAlertStorageService _dismissableAlertStorageService;

        public override string AnalyticsSection => "dashboard";
        public override string AnalyticsDetail => "";
        /// <summary>
        /// The dashboard is not tracked through these analytics properties, but the alert buttons
        /// still carry their own analytics categories and details.
        /// </summary>
        public override bool AnalyticsTracked => false;

        public bool SuppressAlerts
        {
            get { return _suppressAlerts; }
            set
            {
                // SetProperty reports whether the value changed, so the remote view model is
                // updated only on a real change; assigning the same value again does nothing.
                if (SetProperty(ref _suppressAlerts, value))
                {
                    RemoteViewModel.SuppressAlerts = value;
                }
            }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        public string FiltersImage
        {
            get { return _filtersImage; }
            set { SetProperty(ref _filtersImage, value); }
        }

        public string FiltersImageSpeech
        {
            get { return _filtersImageSpeech; }
            set { SetProperty(ref _filtersImageSpeech, value); }
        }

        public SkyRemoteViewModel RemoteViewModel { get; private set; }
        /// <summary>
        /// Unlike the other child models, this one has a public setter. On idioms other than phone,
        /// FiltersCommand toggles its IsVisible in place.
        /// </summary>
        public DashboardFiltersPageModel FiltersViewModel { get; set; }
        public RegistrationViewModel RegistrationViewModel { get; private set; }
        public FilterRegistrationViewModel FilterRegistrationViewModel { get; private set; }

        public IAsyncCommand FiltersCommand { get; private set; }
        public IAsyncCommand SettingsCommand { get; private set; }
        /// <summary>
        /// Captured once in the constructor and never refreshed, unlike OperatingMode, which
        /// follows the unit's PropertyChanged.
        /// </summary>
        public bool IsBluetoothConnected { get; private set; }

        public OperatingMode OperatingMode 
        { 
            get => _operatingMode;
            set => SetProperty(ref _operatingMode, value);
        }
        public IAsyncCommand NavigateToRegistrationPage { get; private set; }

        public SkyDashboardPageModel(INavigator navigator,
                                     IAlertService alertService,
                                     IAnalyticsService analyticsService,
                                     IAsyncCommandFactory createCommand,
                                     ISkyUnitViewModel skyUnit,
                                     Func<ISkyUnitViewModel, Func<object, CancellationToken, Task>, SkyRemoteViewModel> remoteViewModelFactory,
                                     Func<ISkyUnitViewModel, FilterRegistrationViewModel, DashboardFiltersPageModel> filtersViewModelFactory,
                                     Func<ISkyUnitViewModel, PrefilterCleaningPageModel> prefilterCleaningViewModelFactory,
                                     IDeviceHelper deviceHelper,

                                     IReplicatedContentService replicatedContentService,
                                     RegistrationViewModel registrationViewModel,
                                     Func<ISkyUnitViewModel, FilterRegistrationViewModel> createFilterRegistrationViewModel,
                                     IDismissibleAlertStorageService dismissableAlertStorageService,
                                     Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
                                     Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel)
                                     : base(navigator, alertService, analyticsService, skyUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _prefilterCleaningViewModelFactory = prefilterCleaningViewModelFactory;
            _dismissableAlertStorageService = dismissableAlertStorageService;

            // PerformNavigateToPrefilterCleaningPage is passed as a callback so the remote view
            // model can open prefilter cleaning through this page model's navigator.
            RemoteViewModel = remoteViewModelFactory(_atmoUnit, PerformNavigateToPrefilterCleaningPage);
            RegistrationViewModel = registrationViewModel;
            // The same FilterRegistrationViewModel instance is handed to the filters page model on
            // the next line, so both see one registration state; it must exist before the filters
            // factory runs.
            FilterRegistrationViewModel = createFilterRegistrationViewModel(_atmoUnit);
            FiltersViewModel = filtersViewModelFactory(_atmoUnit, FilterRegistrationViewModel);
            UpdateName();

            // Only the speech text is computed here. FiltersImage itself is not set until
            // OnAppearing calls UpdateFilterIcon.
            UpdateFiltersImageSpeech();

            // Only phones navigate to a separate filters page. Every other idiom toggles the
            // embedded filters panel through DashboardFiltersPageModel.IsVisible.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                FiltersCommand = createCommand(PerformNavigateToFilters);
            }
            else
            {
                FiltersCommand = createCommand(PerformToggleFilterVisibility);
            }
            SettingsCommand = createCommand(PerformNavigateToUnitSettings);
            NavigateToRegistrationPage = createCommand(PerformNavigateToRegistrationPage);
            IsBluetoothConnected = _atmoUnit.ConnectionType == ConnectionType.Bluetooth;
            OperatingMode = _atmoUnit.OperatingMode;
        }

        /// <summary>
        /// Maps a one-letter filter status code to its localized accessibility phrase. O and W
        /// share the warning phrase, and any other code, including an empty string, gets the good
        /// phrase instead of an error.
        /// </summary>
        private string getStatusVerbiage(string status_code)
        {
            switch (status_code)
            {
                case "G":
                    return ReplicatedContentService.GetString("Filter_Status_Good_Accessibility");
                case "O":
                    return ReplicatedContentService.GetString("Filter_Status_Warning_Accessibility");
                case "R":
                    return ReplicatedContentService.GetString("Filter_Status_Replace_Accessibility");
                case "U":
                    return ReplicatedContentService.GetString("Filter_Status_Uninstalled_Accessibility");
                case "W":
                    return ReplicatedContentService.GetString("Filter_Status_Warning_Accessibility");
                default:
                    return ReplicatedContentService.GetString("Filter_Status_Good_Accessibility");
            }
        }

        /// <summary>
        /// Nothing is awaited, so this finishes synchronously. Because IsVisible starts as true,
        /// the first tap hides the panel and the second shows it again.
        /// </summary>
        async Task PerformToggleFilterVisibility(object parameter, CancellationToken cancellationToken)
        {
            FiltersViewModel.IsVisible = !FiltersViewModel.IsVisible;
        }

        /// <summary>
        /// Opens the remote view model's details with a null argument, whereas the registration
        /// path passes this page model.
        /// </summary>
        async Task PerformNavigateToUnitSettings(object arg1, CancellationToken arg2)
        {
            await RemoteViewModel.ShowDetails.ExecuteAsync(null);
        }

        async Task PerformNavigateToFilters(object parameter, CancellationToken cancellationToken)
        {
            // Pushes the shared FiltersViewModel instead of building a new page model, so the
            // filters page works on the dashboard's own instance.
            await _navigator.PushAsync<SkyFiltersPageModel>(FiltersViewModel, true);
        }

        /// <summary>
        /// Reached from the remote view model through the callback given in the constructor.
        /// </summary>
        async Task PerformNavigateToPrefilterCleaningPage(object parameter, CancellationToken cancellationToken)
        {
            PrefilterCleaningPageModel prefilterCleaningViewModel = _prefilterCleaningViewModelFactory(_atmoUnit);
            await _navigator.PushAsync(prefilterCleaningViewModel, true);

            // On phones, the filters page model is also passed to the navigator's Insert after the
            // push. Other idioms skip this because their filters panel sits inside the dashboard.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                _navigator.Insert(FiltersViewModel);
            }
        }

        /// <summary>
        /// Used as the primary button of the registration prompt, registration success and filter
        /// success alerts.
        /// </summary>
        async Task PerformNavigateToRegistrationPage(object parameter, CancellationToken cancellationToken)
        {
            // The alert that triggered this command is hidden before the details view is opened.
            HideAlert();

            await RemoteViewModel.ShowDetails.ExecuteAsync(this);

            // Runs only after ShowDetails has completed, so DetailsViewModel is read after the
            // details have been shown.
            RemoteViewModel.DetailsViewModel.SelectOption("Option_Registration");
        }

        /// <summary>
        /// Starts loading registration data for the unit's serial number and filter registration
        /// data for the unit. Because OnAppearing calls it, it runs again every time the page
        /// shows.
        /// </summary>
        public void Initialize()
        {
            RegistrationViewModel.Initialize.Execute(_atmoUnit.SerialNumber);
            FilterRegistrationViewModel.Initialize.Execute(_atmoUnit);
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            
            // Handlers are attached on every appearance and removed in OnDisappearing. An
            // appearance without a matching disappearance would attach them twice and run each
            // update twice.
            _atmoUnit.PropertyChanged += ConnectedUnit_PropertyChanged;
            _atmoUnit.Prefilter.PropertyChanged += Prefilter_PropertyChanged;
            _atmoUnit.HepaFilter.PropertyChanged += HepaFilter_PropertyChanged;
            _atmoUnit.CarbonFilter.PropertyChanged += CarbonFilter_PropertyChanged;

            // Refreshes values that may have changed while the page was hidden and no handlers
            // were attached.
            OperatingMode = _atmoUnit.OperatingMode;

            UpdateFilterIcon();
            UpdateName();

            RemoteViewModel?.OnAppearing(sender, e);

            // Initialize runs before the registration handlers are attached.
            // SetUpRegistrationAlert and CheckFilterRegistration are then called directly, so the
            // current state is evaluated once and later changes arrive through the handlers.
            Initialize();
            RegistrationViewModel.PropertyChanged += RegistrationViewModel_PropertyChanged;
            SetUpRegistrationAlert();

            FilterRegistrationViewModel.PropertyChanged += FilterRegistrationViewModel_PropertyChanged;
            CheckFilterRegistration();

            // Only tablets forward OnAppearing to the filters panel, while OnDisappearing forwards
            // to it on every idiom.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                FiltersViewModel?.OnAppearing(sender, e);
            }
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);

            RegistrationViewModel.PropertyChanged -= RegistrationViewModel_PropertyChanged;
            FilterRegistrationViewModel.PropertyChanged -= FilterRegistrationViewModel_PropertyChanged;
            RemoteViewModel?.OnDisappearing(sender, e);
            FiltersViewModel?.OnDisappearing(sender, e);

            _atmoUnit.PropertyChanged -= ConnectedUnit_PropertyChanged;
            _atmoUnit.Prefilter.PropertyChanged -= Prefilter_PropertyChanged;
            _atmoUnit.HepaFilter.PropertyChanged -= HepaFilter_PropertyChanged;
            _atmoUnit.CarbonFilter.PropertyChanged -= CarbonFilter_PropertyChanged;

            // Allows alerts again for the next appearance. Through the property setter, this also
            // clears RemoteViewModel.SuppressAlerts if it was set.
            SuppressAlerts = false;
        }

        public override void Dispose()
        {
            // A pending registration wait is cancelled before the base disposes, so it does not
            // keep running for a disposed page.
            if (RegistrationViewModel.AwaitRegistration.IsExecuting)
            {
                RegistrationViewModel.AwaitRegistration.Cancel();
            }
            
            base.Dispose();
        }

        /// <summary>
        /// Gate for every alert on this page: it returns false while alerts are suppressed or
        /// another alert is current. Callers record an alert as displayed only when this returns
        /// true, so a blocked alert stays eligible and is tried again on the next check.
        /// </summary>
        protected override bool ShowAlert<T>(T alertViewModel, Dictionary<string, object> info = null)
        {
            if (SuppressAlerts || _currentAlert != null)
            {
                return false;
            }

            return base.ShowAlert(alertViewModel, info);
        }

        /// <summary>
        /// Property names are compared as plain strings and must match the names the unit raises.
        /// </summary>
        void ConnectedUnit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                UpdateName();
            }

            if (e.PropertyName == "OperatingMode")
            {
                OperatingMode = _atmoUnit.OperatingMode;
            }
        }

        /// <summary>
        /// Each of the three filter handlers reacts only to Status. Each one rebuilds the icon and
        /// its speech from all three filters, not just the filter that changed.
        /// </summary>
        void Prefilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status")
            {
                UpdateFilterIcon();
            }
        }

        void HepaFilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status")
            {
                UpdateFilterIcon();
            }
        }

        void CarbonFilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status")
            {
                UpdateFilterIcon();
            }
        }

        void UpdateFilterIcon()
        {
            // Passes 'U' as the fourth argument, just as UpdateFiltersImageSpeech does, so the
            // icon and the speech come from identical input.
            FiltersImage = FiltersImageHelper.FromStatuses(_atmoUnit.Prefilter.Status, 
                                                           _atmoUnit.HepaFilter.Status, 
                                                           _atmoUnit.CarbonFilter.Status, 'U');

            // The speech is rebuilt after the icon, but it computes the icon name again itself
            // instead of reading FiltersImage.
            UpdateFiltersImageSpeech();
        }

        void UpdateFiltersImageSpeech()
        {
            // Recomputes the icon name instead of reading FiltersImage because the constructor
            // calls this method before FiltersImage is ever set.
            string FiltersIconStatus = FiltersImageHelper.FromStatuses(_atmoUnit.Prefilter.Status, 
                                                           _atmoUnit.HepaFilter.Status, 
                                                           _atmoUnit.CarbonFilter.Status, 'U');
            // The three characters after the first underscore are read as the prefilter, HEPA and
            // carbon codes, in that order. For a name like x_GRU, split_icon_start is 1 and the
            // slice is GRU, giving G, R and U. Without an underscore, IndexOf returns -1 and the
            // slice starts at index 0.
            int split_icon_start = FiltersIconStatus.IndexOf("_");

            // At least three characters must follow the start index, or Substring throws.
            string split_icon_status = FiltersIconStatus.Substring(split_icon_start + 1, 3);

            string prefilter_status = split_icon_status.Substring(0, 1);
            string prefilter_status_text = ReplicatedContentService.GetString("Filter_Pre_Accessibility") + " " + getStatusVerbiage(prefilter_status) + ".";

            string hepafilter_status = split_icon_status.Substring(1, 1);
            string hepafilter_status_text = ReplicatedContentService.GetString("Filter_Hepa_Accessibility") + " " + getStatusVerbiage(hepafilter_status) + ".";

            string carbonfilter_status = split_icon_status.Substring(2, 1);
            string carbonfilter_status_text = ReplicatedContentService.GetString("Filter_Carbon_Accessibility") + " " + getStatusVerbiage(carbonfilter_status) + ".";

            // Each sentence is a filter label, a space, its status phrase and a period. The three
            // sentences are joined with no space between them and then followed by the suffix
            // string.
            FiltersImageSpeech = prefilter_status_text + 
                                 hepafilter_status_text + 
                                 carbonfilter_status_text + 
                                 ReplicatedContentService.GetString("Filter_Status_Suffix_Accessibility");
        }

        void UpdateName()
        {
            Name = _atmoUnit.Name;
        }

        /// <summary>
        /// A change to RegistrationState re-runs the registration alert logic, and a new
        /// AssemblySerial makes filter registration refresh for the unit.
        /// </summary>
        private void RegistrationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RegistrationState")
            {
                SetUpRegistrationAlert();
            }

            if (e.PropertyName == "AssemblySerial")
            {
                FilterRegistrationViewModel.Update.Execute(_atmoUnit);
            }
        }

        private void FilterRegistrationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Prompts are raised only when a flag turns true; a change to false is ignored here.
            if (e.PropertyName == "HepaShouldPrompt"
                && FilterRegistrationViewModel.HepaShouldPrompt)
            {
                SetUpHepaFilterRegistrationAlert();
            }

            if (e.PropertyName == "CarbonShouldPrompt"
                && FilterRegistrationViewModel.CarbonShouldPrompt)
            {
                SetUpCarbonFilterRegistrationAlert();
            }

            // A success alert needs both the storage service to allow it for this unit's serial
            // and the matching flag to be true.
            if (e.PropertyName == "HepaRegSuccess")
            {
                if (_dismissableAlertStorageService.ShouldDisplayAlert(_atmoUnit.SerialNumber, AlertType.HepaFilterRegistrationSuccess)
                    && FilterRegistrationViewModel.HepaRegSuccess)
                {
                    DisplayFilterRegSuccess(FilterType.Hepa);
                }
            }

            if (e.PropertyName == "CarbonRegSuccess")
            {
                if (_dismissableAlertStorageService.ShouldDisplayAlert(_atmoUnit.SerialNumber, AlertType.CarbonFilterRegistrationSuccess)
                    && FilterRegistrationViewModel.CarbonRegSuccess)
                {
                    DisplayFilterRegSuccess(FilterType.Carbon);
                }
            }
        }

        private void SetUpHepaFilterRegistrationAlert()
        {
            // Asks for a prompt type based on the HEPA filter's install time. Null means no prompt
            // is due, and nothing is shown.
            var promptType = FilterRegistrationViewModel.GetFilterRegistrationPromptType(FilterType.Hepa, _atmoUnit.HepaFilter.InstallTime);
            
            if (promptType == null) 
            {
                return;
            }

            ShowFilterRegistrationPrompt(_atmoUnit.HepaFilter, promptType.Value);
        }

        private void SetUpCarbonFilterRegistrationAlert()
        {
            var promptType = FilterRegistrationViewModel.GetFilterRegistrationPromptType(FilterType.Carbon, _atmoUnit.CarbonFilter.InstallTime);
            
            if (promptType == null)
            {
                return;
            }
            
            ShowFilterRegistrationPrompt(_atmoUnit.CarbonFilter, promptType.Value);
        }

        /// <summary>
        /// If the unit registration is Covered or Expired, only the filter is offered for
        /// registration. Any other state, including NotRegistered, offers to register the unit and
        /// filter together, and both paths record the given alert type.
        /// </summary>
        private void ShowFilterRegistrationPrompt(FilterViewModel filter ,AlertType alertType)
        {
            var state = RegistrationViewModel.RegistrationState;

            if (state == RegistrationState.Covered || state == RegistrationState.Expired)
            {
                DisplayFilterRegistrationAlert(filter.SerialNumber, alertType);
            }
            else
            {
                DisplayUnitAndFilterRegistrationAlert(filter.SerialNumber, alertType);
            }
        }

        /// <summary>
        /// Picks at most one registration alert from RegistrationState and the dates in
        /// RegistrationInfo. States other than Covered, Expired and NotRegistered show nothing.
        /// </summary>
        void SetUpRegistrationAlert()
        {
            var unitSerialNumber = _atmoUnit.SerialNumber;

            if (RegistrationViewModel.RegistrationState == RegistrationState.Covered || 
                RegistrationViewModel.RegistrationState == RegistrationState.Expired)
            {
                // A Covered or Expired unit with no shipment date, or one shipped today, gets no
                // alert at all.
                if (RegistrationViewModel.RegistrationInfo.ShipmentDate == null || 
                    RegistrationViewModel.RegistrationInfo.ShipmentDate == DateTime.Today)
                {
                    return;
                }

                // On a covered or expired unit, a submitted date leads to the success alert,
                // unless storage reports that it has already been shown for this serial.
                if (RegistrationViewModel.RegistrationInfo.RegistrationSubmittedDate != null)
                {
                    if (_dismissableAlertStorageService.ShouldDisplayAlert(unitSerialNumber, AlertType.RegistrationSuccess))
                    {
                        var viewModel = new MultiOptionAlertViewModel("registration", "registration success")
                        {
                            Heading = ReplicatedContentService.GetString("Registration_Modal_Title_RegistrationSuccess"),
                            Message = ReplicatedContentService.GetString("Registration_Modal_Body_RegistrationSuccess"),
                            CanClose = true,
                            DefaultButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationSuccess_Close"),
                            DefaultButtonCommand = new Xamarin.Forms.Command(HideAlert),
                            PrimaryButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationSuccess_ViewWarranty"),
                            PrimaryButtonCommand = NavigateToRegistrationPage
                        };
                        
                        // Recorded only when the alert is actually shown, so a blocked alert is
                        // retried on the next state change or appearance.
                        if (ShowAlert(viewModel))
                        {
                            _dismissableAlertStorageService.DidDisplayAlert(unitSerialNumber, AlertType.RegistrationSuccess);
                        }
                    }
                }
            }
            else if (RegistrationViewModel.RegistrationState == RegistrationState.NotRegistered)
            {
                // For NotRegistered, a submitted date leads to the error alert; without one, the
                // registration prompt path below runs instead.
                if (RegistrationViewModel.RegistrationInfo.RegistrationSubmittedDate != null)
                {
                    if (_dismissableAlertStorageService.ShouldDisplayAlert(unitSerialNumber, AlertType.RegistrationError))
                    {
                        var viewModel = new CommandAlertViewModel("registration", "registration error", null)
                        {
                            Heading = ReplicatedContentService.GetString("Registration_Modal_Title_RegistrationFailed"),
                            Message = ReplicatedContentService.GetString("Registration_Modal_Body_RegistrationFailed"),
                            ButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationFailed"),
                            ButtonCommand = new Xamarin.Forms.Command(HideAlert),
                            CanClose = true
                        };

                        if (ShowAlert(viewModel))
                        {
                            _dismissableAlertStorageService.DidDisplayAlert(unitSerialNumber, AlertType.RegistrationError);
                        }
                    }
                }
                else
                {
                    // The prompt choice is delegated to RegistrationViewModel with a predicate
                    // bound to this unit's serial number. Null means no prompt type was chosen.
                    Func<AlertType, bool> shouldDisplayAlert = alertType => _dismissableAlertStorageService.ShouldDisplayAlert(unitSerialNumber, alertType);

                    var registationPromptType = RegistrationViewModel.GetRegistrationPromptType(shouldDisplayAlert);

                    if (registationPromptType != null)
                    {
                        var viewModel = new MultiOptionAlertViewModel("registration", "registration prompt")
                        {
                            Heading = ReplicatedContentService.GetString("Registration_Modal_Title_RegistrationPrompt"),
                            Message = ReplicatedContentService.GetString("Registration_Modal_Body_RegistrationPrompt"),
                            CanClose = true,
                            DefaultButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationPrompt_NotNow"),
                            DefaultButtonCommand = new Xamarin.Forms.Command(HideAlert),
                            AnalyticsDefaultLinkCategory = "registration",
                            AnalyticsDefaultLinkDetail = "not now",
                            PrimaryButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationPrompt_Register"),
                            PrimaryButtonCommand = NavigateToRegistrationPage,
                            AnalyticsPrimaryLinkCategory = "registration",
                            AnalyticsPrimaryLinkDetail = "register"
                        };

                        if (ShowAlert(viewModel))
                        {
                            // Records the specific prompt type that was chosen rather than a fixed
                            // one, so each prompt type is tracked separately.
                            _dismissableAlertStorageService.DidDisplayAlert(unitSerialNumber, registationPromptType.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Because of the else if, at most one prompt is requested here: HEPA first, and carbon
        /// only when HEPA does not need one. The success checks then run on their own, but
        /// ShowAlert declines while _currentAlert is set, so a blocked success stays unrecorded and
        /// eligible for later.
        /// </summary>
        void CheckFilterRegistration()
        {
            if (FilterRegistrationViewModel.HepaShouldPrompt)
            {
                SetUpHepaFilterRegistrationAlert();
            }
            else if (FilterRegistrationViewModel.CarbonShouldPrompt)
            {
                SetUpCarbonFilterRegistrationAlert();
            }

            if (_dismissableAlertStorageService.ShouldDisplayAlert(_atmoUnit.SerialNumber, AlertType.HepaFilterRegistrationSuccess)
                && FilterRegistrationViewModel.HepaRegSuccess)
            {
                DisplayFilterRegSuccess(FilterType.Hepa);
            }

            if (_dismissableAlertStorageService.ShouldDisplayAlert(_atmoUnit.SerialNumber, AlertType.CarbonFilterRegistrationSuccess)
                && FilterRegistrationViewModel.CarbonRegSuccess)
            {
                DisplayFilterRegSuccess(FilterType.Carbon);
            }
        }

        /// <summary>
        /// Filter-only registration alert, used when the unit's own registration is Covered or
        /// Expired.
        /// </summary>
        private void DisplayFilterRegistrationAlert(string filterSerial, AlertType alertType)
        {
            var alertViewModel = new MultiOptionAlertViewModel("dashboard", "filter registration prompt")
            {
                Heading = ReplicatedContentService.GetString("Alert_Title_FilterReg"),
                Message = ReplicatedContentService.GetString("Alert_Message_FilterReg"),
                CanClose = true,
                PrimaryButtonText = ReplicatedContentService.GetString("Button_Filter_Register"),
                PrimaryButtonCommand = new Xamarin.Forms.Command(() =>
                {
                    // Hides the alert, then starts registration with the filter serial captured
                    // when the alert was built.
                    HideAlert();
                    FilterRegistrationViewModel.Register.Execute(filterSerial);
                }),
                AnalyticsPrimaryLinkCategory = "filter registration",
                AnalyticsPrimaryLinkDetail = "register filter",
                DefaultButtonText = ReplicatedContentService.GetString("Button_Close_FilterReg"),
                DefaultButtonCommand = new Xamarin.Forms.Command(HideAlert),
                AnalyticsDefaultLinkCategory = "filter registration",
                AnalyticsDefaultLinkDetail = "not now"
            };

            if (ShowAlert(alertViewModel))
            {
                // The alert type is recorded against the unit serial number, not the filter
                // serial.
                _dismissableAlertStorageService.DidDisplayAlert(_atmoUnit.SerialNumber, alertType);
            }
        }

        /// <summary>
        /// Same layout as the filter-only alert, but its message and primary command register the
        /// unit and the filter together.
        /// </summary>
        private void DisplayUnitAndFilterRegistrationAlert(string filterSerial, AlertType alertType)
        {
            var alertViewModel = new MultiOptionAlertViewModel("dashboard", "filter registration prompt")
            {
                Heading = ReplicatedContentService.GetString("Alert_Title_FilterReg"),
                Message = ReplicatedContentService.GetString("Alert_Message_FilterRegNoUnit"),
                CanClose = true,
                PrimaryButtonText = ReplicatedContentService.GetString("Button_Filter_RegisterNow"),
                PrimaryButtonCommand = new Xamarin.Forms.Command(() =>
                {
                    HideAlert();
                    FilterRegistrationViewModel.RegisterUnitAndFilter.Execute(filterSerial);
                }),
                AnalyticsPrimaryLinkCategory = "unit and filter registration",
                AnalyticsPrimaryLinkDetail = "register unit and filter",
                DefaultButtonText = ReplicatedContentService.GetString("Button_NotNow_FilterReg"),
                DefaultButtonCommand = new Xamarin.Forms.Command(HideAlert),
                AnalyticsDefaultLinkCategory = "unit and filter registration",
                AnalyticsDefaultLinkDetail = "not now"
            };

            if (ShowAlert(alertViewModel))
            {
                _dismissableAlertStorageService.DidDisplayAlert(_atmoUnit.SerialNumber, alertType);
            }
        }

        /// <summary>
        /// Shows the shared filter success alert, whose primary button opens the registration
        /// details. The filter type only decides which success is recorded.
        /// </summary>
        void DisplayFilterRegSuccess(FilterType filterType)
        {
            var viewModel = new MultiOptionAlertViewModel("dashboard", "filter registration success")
            {
                Heading = ReplicatedContentService.GetString("Alert_Title_FilterRegSuccess"),
                Message = ReplicatedContentService.GetString("Alert_Message_FilterRegSuccess"),
                CanClose = true,
                PrimaryButtonText = ReplicatedContentService.GetString("Alert_Button_FilterRegSuccess"),
                PrimaryButtonCommand = NavigateToRegistrationPage,
                DefaultButtonText = ReplicatedContentService.GetString("Alert_Close_FilterRegSuccess"),
                DefaultButtonCommand = new Xamarin.Forms.Command(HideAlert)
            };
            
            if (ShowAlert(viewModel))
            {
                // Any FilterType other than Hepa falls through to default and is recorded as the
                // carbon success.
                switch (filterType)
                {
                    case FilterType.Hepa:
                        _dismissableAlertStorageService.DidDisplayAlert(_atmoUnit.SerialNumber, AlertType.HepaFilterRegistrationSuccess);
                        break;
                    case FilterType.Carbon:
                    default:
                        _dismissableAlertStorageService.DidDisplayAlert(_atmoUnit.SerialNumber, AlertType.CarbonFilterRegistrationSuccess);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Nested subclass used as the dashboard's embedded filters panel. It only adds IsVisible,
        /// which starts as true and is flipped by PerformToggleFilterVisibility.
        /// </summary>
        public class DashboardFiltersPageModel : SkyFiltersPageModel
        {
            public DashboardFiltersPageModel(INavigator navigator,
                                             IAlertService alertService,
                                             IAnalyticsService analyticsService,
                                             ISkyUnitViewModel skyUnit,
                                             IDeviceHelper deviceHelper,
                                             IAsyncCommandFactory createCommand,
                                             Func<ISkyUnitViewModel, PrefilterCleaningPageModel> prefilterCleaningPageModelFactory,
                                             IReplicatedContentService replicatedContentService,
                                             FilterRegistrationViewModel filterRegistrationViewModel,
                                             RegistrationViewModel registrationViewModel,
                                             PurchaseFiltersViewModel purchaseFilters,
                                             Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
                                             Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel)
                                             : base(navigator, alertService, analyticsService, skyUnit, deviceHelper, createCommand, prefilterCleaningPageModelFactory, replicatedContentService, filterRegistrationViewModel, registrationViewModel, purchaseFilters, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
            {
            }

            private bool _isVisible = true;
            public bool IsVisible
            {
                get { return _isVisible; }
                set { SetProperty(ref _isVisible, value); }
            }
        }
    }
}
