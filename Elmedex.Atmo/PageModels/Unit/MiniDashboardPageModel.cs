/*
 * Drives a compact dashboard for one mini unit, keeping its name, operating mode and filter icon
 * in step with the inherited _atmoUnit and raising registration alerts. The constructor builds the
 * remote and filters view models from that same unit and picks the filter command by device idiom.
 * OnAppearing subscribes to unit, filter and registration changes, re-reads current values and
 * evaluates the registration alert at once. OnDisappearing must undo each subscription, because a
 * second OnAppearing without it would attach every handler twice. SuppressAlerts gates every alert
 * shown through this page model, including the registration prompts built in
 * SetUpRegistrationAlert.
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
    /// Page model bound to an IMiniUnitViewModel, reusing the connected-unit alert handling it
    /// inherits and adding registration alerts on top.
    /// </summary>
    public class MiniDashboardPageModel : ConnectedUnitPageModel<IMiniUnitViewModel>
    {
        public override string AnalyticsSection => "dashboard";
        public override string AnalyticsDetail => string.Empty;

        public override bool AnalyticsTracked => false;

        /// <summary>
        /// Backing flag for SuppressAlerts; it is reset to false in OnDisappearing so a suppression
        /// never carries over to the next appearance.
        /// </summary>
        private bool _suppressAlerts;
        public bool SuppressAlerts
        {
            get { return _suppressAlerts; }
            set
            {
                // SetProperty returns true only on a real change, so RemoteViewModel is told only
                // when the value actually flips, never on a repeated assignment.
                if (SetProperty(ref _suppressAlerts, value))
                {
                    RemoteViewModel.SuppressAlerts = value;
                }
            }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// Image name derived from the filter status by FiltersImageHelper; it is recomputed
        /// whenever the filter's Status property changes while the page is visible.
        /// </summary>
        private string _filtersImage;

        public string FiltersImage
        {
            get { return _filtersImage; }
            set { SetProperty(ref _filtersImage, value); }
        }

        private string _filtersImageSpeech;
        public string FiltersImageSpeech
        {
            get { return _filtersImageSpeech; }
            set { SetProperty(ref _filtersImageSpeech, value); }
        }

        public MiniRemoteViewModel RemoteViewModel { get; private set; }
        public RegistrationViewModel RegistrationViewModel { get; private set; }

        /// <summary>
        /// Built from the same unit as this page; on a phone it is passed to the pushed filters
        /// page, otherwise its IsVisible flag is toggled in place.
        /// </summary>
        public DashboardMiniFiltersPageModel FiltersViewModel { get; set; }

        public IAsyncCommand FiltersCommand { get; private set; }

        public IAsyncCommand SettingsCommand { get; private set; }
        /// <summary>
        /// Read once in the constructor and never updated or announced afterwards, so it reflects
        /// the connection type at construction time only.
        /// </summary>
        public bool IsBluetoothConnected { get; private set; }

        private OperatingMode _operatingMode;
        public OperatingMode OperatingMode
        {
            get { return _operatingMode; }
            set { SetProperty(ref _operatingMode, value); }
        }

        public IAsyncCommand NavigateToRegistrationPage { get; private set; }

        /// <summary>
        /// Remembers, per unit serial number and alert type, whether a registration alert may still
        /// be shown, so each alert is not repeated beyond what the storage allows.
        /// </summary>
        private readonly IDismissibleAlertStorageService _dismissableAlertStorageService;

        // Viewmodel factories are needed in order to inject the viewmodels into our parent.
        public MiniDashboardPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IMiniUnitViewModel miniUnit,
            IDeviceHelper deviceHelper,
            IReplicatedContentService replicatedContentService,
            RegistrationViewModel registrationViewModel,
            IDismissibleAlertStorageService dismissableAlertStorageService,
            Func<IMiniUnitViewModel, MiniRemoteViewModel> remoteViewModelFactory,
            Func<IMiniUnitViewModel, DashboardMiniFiltersPageModel> filtersViewModelFactory,
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
            Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel
        )
            : base(navigator, alertService, analyticsService, miniUnit, deviceHelper, replicatedContentService,
                createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            _dismissableAlertStorageService = dismissableAlertStorageService;
            // Both factories receive the inherited _atmoUnit, so the remote and filters view
            // models observe the same unit instance as this page.
            RemoteViewModel = remoteViewModelFactory(_atmoUnit);
            RegistrationViewModel = registrationViewModel;

            FiltersViewModel = filtersViewModelFactory(_atmoUnit);
            // Sets the icon before any filter subscription exists; OnAppearing refreshes it again
            // to cover changes made while the page was hidden.
            FiltersImage = FiltersImageHelper.FromStatus(_atmoUnit.Filter.Status);
            UpdateName();
            // Phones open a separate filters page, while every other idiom shows and hides an
            // inline filters panel instead.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                FiltersCommand = createCommand(PerformNavigateToFilters);
            }
            else
            {
                FiltersCommand = createCommand(PerformToggleFilterVisibility);
            }
            SettingsCommand = createCommand(PerformNavigateToUnitSettings);

            // Created after RemoteViewModel so the registration command can rely on it; it is also
            // used as the primary button of the registration alerts.
            NavigateToRegistrationPage = createCommand(PerformNavigateToRegistrationPage);

            IsBluetoothConnected = _atmoUnit.ConnectionType == Atmo.Domain.Enums.ConnectionType.Bluetooth;
            OperatingMode = _atmoUnit.OperatingMode;
        }

        /// <summary>
        /// Maps one-letter filter status codes to accessibility strings; "O" and "W" share the
        /// warning text, and any other code, null included, falls through to the good text. For
        /// example, "R" resolves the Filter_Status_Replace_Accessibility key through
        /// ReplicatedContentService.
        /// </summary>
        private string getStatusVerbiage(string status_code)
        {
            switch (status_code)
            {
                case "G":
                    return ReplicatedContentService.GetString("Filter_Status_Good_Accessibility");
                case "O":
                case "W":
                    return ReplicatedContentService.GetString("Filter_Status_Warning_Accessibility");
                case "R":
                    return ReplicatedContentService.GetString("Filter_Status_Replace_Accessibility");
                case "U":
                    return ReplicatedContentService.GetString("Filter_Status_Uninstalled_Accessibility");
                default:
                    return ReplicatedContentService.GetString("Filter_Status_Good_Accessibility");
            }
        }

        /// <summary>
        /// Ignores both arguments and forwards to the remote view model's ShowDetails command with
        /// a null parameter.
        /// </summary>
        private async Task PerformNavigateToUnitSettings(object arg1, System.Threading.CancellationToken arg2)
        {
            await RemoteViewModel.ShowDetails.ExecuteAsync(null);
        }

        /// <summary>
        /// Runs synchronously despite being async; since IsVisible starts true, the first tap hides
        /// the inline panel and the next shows it again.
        /// </summary>
        private async Task PerformToggleFilterVisibility(object parameter, CancellationToken cancellationToken)
        {
            FiltersViewModel.IsVisible = !FiltersViewModel.IsVisible;
        }

        private async Task PerformNavigateToFilters(object parameter, CancellationToken cancellationToken)
        {
            // Hands the already built FiltersViewModel to the pushed page rather than creating a
            // new one.
            await _navigator.PushAsync<MiniFiltersPageModel>(FiltersViewModel);
        }

        private async Task PerformNavigateToRegistrationPage(object parameter, CancellationToken cancellationToken)
        {
            // hide the popups so the user can fill out the registration info
            HideAlert();
            // The option is selected only after ShowDetails has completed, so DetailsViewModel is
            // used once the details view has been shown, with this page model as the parameter.
            await RemoteViewModel.ShowDetails.ExecuteAsync(this);
            RemoteViewModel.DetailsViewModel.SelectOption("Option_Registration");
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Handlers are attached here and detached in OnDisappearing, so changes made while the
            // page is hidden are not observed; the next three steps re-read those values for that
            // reason.
            _atmoUnit.PropertyChanged += ConnectedUnit_PropertyChanged;
            _atmoUnit.Filter.PropertyChanged += Filter_PropertyChanged;

            OperatingMode = _atmoUnit.OperatingMode;

            UpdateFilterIcon();
            UpdateName();
            RemoteViewModel?.OnAppearing(sender, e);

            // Initialization runs before the PropertyChanged subscription, so the alert is set up
            // directly afterwards from the state that exists at this moment, and later state
            // changes reach it through the handler.
            Initialize();
            RegistrationViewModel.PropertyChanged += RegistrationViewModel_PropertyChanged;
            SetUpRegistrationAlert();
        }

        /// <summary>
        /// Starts the registration lookup for this unit by passing its serial number to the
        /// registration view model's Initialize command.
        /// </summary>
        public void Initialize()
        {
            RegistrationViewModel.Initialize.Execute(_atmoUnit.SerialNumber);
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
            // Detaches in roughly the reverse order of OnAppearing; FiltersViewModel gets
            // OnDisappearing here even though this page never calls its OnAppearing.
            RegistrationViewModel.PropertyChanged -= RegistrationViewModel_PropertyChanged;
            RemoteViewModel?.OnDisappearing(sender, e);
            FiltersViewModel?.OnDisappearing(sender, e);
            _atmoUnit.PropertyChanged -= ConnectedUnit_PropertyChanged;
            _atmoUnit.Filter.PropertyChanged -= Filter_PropertyChanged;

            // Clearing the flag here also pushes false to RemoteViewModel if it was true, through
            // the setter's change check.
            SuppressAlerts = false;
        }

        public override void Dispose()
        {
            // A pending registration wait is cancelled before the base disposal, so it does not
            // keep running against a page model that is gone.
            if (RegistrationViewModel.AwaitRegistration.IsExecuting)
            {
                RegistrationViewModel.AwaitRegistration.Cancel();
            }
            base.Dispose();
        }

        /// <summary>
        /// While suppressed this returns false, and because SetUpRegistrationAlert records an alert
        /// only when this returns true, a suppressed alert stays eligible to appear later.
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
        /// Only Name and OperatingMode changes are mirrored; every other unit property change is
        /// ignored here.
        /// </summary>
        private void ConnectedUnit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IAtmoUnitViewModel.Name))
            {
                UpdateName();
            }
            if (e.PropertyName == nameof(IAtmoUnitViewModel.OperatingMode))
            {
                OperatingMode = _atmoUnit.OperatingMode;
            }
        }

        private void Filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof on the member access yields just "Status", matching the property name the
            // filter raises.
            if (e.PropertyName == nameof(_atmoUnit.Filter.Status))
            {
                UpdateFilterIcon();
            }
        }

        private void UpdateFilterIcon()
        {
            FiltersImage = FiltersImageHelper.FromStatus(_atmoUnit.Filter.Status);
        }

        private void UpdateName()
        {
            Name = _atmoUnit.Name;
        }

        private void RegistrationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(RegistrationViewModel.RegistrationState))
            {
                SetUpRegistrationAlert();
            }
        }

        /// <summary>
        /// Chooses at most one registration alert: Covered or Expired can show a success alert,
        /// NotRegistered shows an error or a prompt, and any other state shows nothing. Each alert
        /// is recorded in storage only after it was actually shown.
        /// </summary>
        private void SetUpRegistrationAlert()
        {
            // The serial number keys the stored alert state, so showing or dismissing an alert for
            // one unit does not affect another.
            var unitId = _atmoUnit.SerialNumber;
            if (RegistrationViewModel.RegistrationState == RegistrationState.Covered || RegistrationViewModel.RegistrationState == RegistrationState.Expired)
            {
                // No success alert when the shipment date is unknown or is today; a unit shipped
                // yesterday moves on to the next check.
                if (RegistrationViewModel.RegistrationInfo.ShipmentDate == null || RegistrationViewModel.RegistrationInfo.ShipmentDate == DateTime.Today)
                {
                    // Don't fire the prompt on the day of shipment.
                    // Not displaying the prompt on the day of shipment doesn't hide any of the functionality
                    // and it also gives window for registration to finish processing from the device side.
                    // We want the user to retain as much visibility on the registration process as possible.
                    return;
                }

                // Success needs both a submitted registration and storage permission for the
                // RegistrationSuccess type on this unit.
                if (RegistrationViewModel.RegistrationInfo.RegistrationSubmittedDate != null
                    && _dismissableAlertStorageService.ShouldDisplayAlert(unitId, AlertType.RegistrationSuccess))
                {
                    // Close only hides the alert, while the primary button opens the registration
                    // details through NavigateToRegistrationPage.
                    var model = new MultiOptionAlertViewModel("registration", "registration success")
                    {
                        Heading = ReplicatedContentService.GetString("Registration_Modal_Title_RegistrationSuccess"),
                        Message = ReplicatedContentService.GetString("Registration_Modal_Body_RegistrationSuccess"),
                        CanClose = true,
                        DefaultButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationSuccess_Close"),
                        DefaultButtonCommand = new Command(HideAlert),
                        PrimaryButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationSuccess_ViewWarranty"),
                        PrimaryButtonCommand = NavigateToRegistrationPage
                    };
                    // Recording happens only when the alert was really displayed, so a suppressed
                    // or refused alert can be shown on a later check.
                    if (ShowAlert(model))
                    {
                        _dismissableAlertStorageService.DidDisplayAlert(unitId, AlertType.RegistrationSuccess);
                    }
                }
            }
            else if (RegistrationViewModel.RegistrationState == RegistrationState.NotRegistered)
            {
                // A unit that is still NotRegistered although a registration was submitted is
                // reported as a failed registration.
                if (RegistrationViewModel.RegistrationInfo.RegistrationSubmittedDate != null)
                {
                    if (_dismissableAlertStorageService.ShouldDisplayAlert(unitId, AlertType.RegistrationError))
                    {
                        var model = new CommandAlertViewModel("registration", "registration error")
                        {
                            Heading = ReplicatedContentService.GetString("Registration_Modal_Title_RegistrationFailed"),
                            Message = ReplicatedContentService.GetString("Registration_Modal_Body_RegistrationFailed"),
                            ButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationFailed"),
                            ButtonCommand = new Command(HideAlert),
                            CanClose = true
                        };
                        if (ShowAlert(model))
                        {
                            _dismissableAlertStorageService.DidDisplayAlert(unitId, AlertType.RegistrationError);
                        }
                    }
                }
                else
                {
                    // The registration view model picks the prompt type, using the storage check
                    // as its filter; a null result means no prompt type is currently allowed for
                    // this unit.
                    var alertType = RegistrationViewModel.GetRegistrationPromptType(promptType => _dismissableAlertStorageService.ShouldDisplayAlert(unitId, promptType));
                    if (alertType != null)
                    {
                        var model = new MultiOptionAlertViewModel("registration", "registration prompt")
                        {
                            Heading = ReplicatedContentService.GetString("Registration_Modal_Title_RegistrationPrompt"),
                            Message = ReplicatedContentService.GetString("Registration_Modal_Body_RegistrationPrompt"),
                            CanClose = true,
                            DefaultButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationPrompt_NotNow"),
                            DefaultButtonCommand = new Command(HideAlert),
                            AnalyticsDefaultLinkCategory = "registration",
                            AnalyticsDefaultLinkDetail = "not now",
                            PrimaryButtonText = ReplicatedContentService.GetString("Registration_Modal_Button_RegistrationPrompt_Register"),
                            PrimaryButtonCommand = NavigateToRegistrationPage,
                            AnalyticsPrimaryLinkCategory = "registration",
                            AnalyticsPrimaryLinkDetail = "register"
                        };
                        if (ShowAlert(model))
                        {
                            // The specific prompt type returned above is recorded, not a fixed
                            // type, so each prompt kind is tracked separately in storage.
                            _dismissableAlertStorageService.DidDisplayAlert(unitId, alertType.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters page model used inline on the dashboard; it adds only an IsVisible flag,
        /// initially true, for the non-phone toggle.
        /// </summary>
        public class DashboardMiniFiltersPageModel : MiniFiltersPageModel
        {
            public bool IsVisible
            {
                get { return _isVisible; }
                set { SetProperty(ref _isVisible, value); }
            }
            private bool _isVisible = true;

            public DashboardMiniFiltersPageModel
            (
                INavigator navigator,
                IAlertService alertService,
                IAnalyticsService analyticsService,
                IMiniUnitViewModel miniUnit,
                IDeviceHelper deviceHelper,
                IReplicatedContentService replicatedContentService,
                PurchaseFiltersViewModel purchaseFilters,
                Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
                Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel
            )
                : base(navigator, alertService, analyticsService, miniUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel, purchaseFilters)
            {
            }
        }
    }
}
