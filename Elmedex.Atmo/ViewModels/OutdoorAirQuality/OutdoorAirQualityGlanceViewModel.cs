/*
 * Drives a compact glance card that shows outdoor air quality for the current location. It exposes
 * a localized header, a translated air-quality label, and commands that ask for location access,
 * open the app settings, or push the detail page. Loading is handed to the shared
 * CurrentLocationViewModel's Refresh command. SetText runs again whenever that view model reports
 * an AirQuality change or the culture-changed message arrives, so the labels follow both new data
 * and language switches. The permission alert picks its button command when it is shown and passes
 * itself as the command parameter, so either follow-up command can close it before acting.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Permissions;
using System.ComponentModel;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Messaging;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public class OutdoorAirQualityGlanceViewModel : BaseOutdoorAirQualityViewModel
    {
        /// <summary>
        /// Shared location view model whose AirQuality feeds the label; the constructor subscribes
        /// to its PropertyChanged.
        /// </summary>
        private CurrentLocationViewModel _currentLocation;
        private string _glanceViewHeader;
        private string _airQualityValue;

        private readonly IAlertService _alertService;
        private readonly ILocationPermissionsService _locationPermissionsService;
        private readonly INavigator _navigator;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Source of the header string in SetText; the alert strings come from the base class's
        /// _contentService instead.
        /// </summary>
        private readonly IReplicatedContentService _replicatedContentService;

        public CurrentLocationViewModel CurrentLocation
        {
            get { return _currentLocation; }
            set => SetProperty(ref _currentLocation, value);
        }

        public string GlanceViewHeader
        {
            get => _glanceViewHeader;
            set => SetProperty(ref _glanceViewHeader, value);
        }

        public string AirQualityValue
        {
            get => _airQualityValue;
            set => SetProperty(ref _airQualityValue, value);
        }

        public IAsyncCommand ShowLocationPermissionsRequest { get; private set; }
        public IAsyncCommand RequestLocationPermissions { get; private set; }
        public IAsyncCommand NavigateToAppSettings { get; private set; }
        public IAsyncCommand ShowDetails { get; private set; }

        public OutdoorAirQualityGlanceViewModel(IAsyncCommandFactory createCommand, 
            IAlertService alertService,
            IReplicatedContentService contentService, 
            IExternalNavigator externalNavigator, 
            ILocationPermissionsService locationPermissionsService,
            IAnalyticsService analyticsService,
            ICultureService cultureService, 
            INavigator navigator, 
            IOutdoorAirQualityService airQualityService, 
            IReplicatedContentService replicatedContentService, 
            CurrentLocationViewModel currentLocation) 
            : base(createCommand, contentService, externalNavigator, cultureService, airQualityService)
        {
            _alertService = alertService;
            _locationPermissionsService = locationPermissionsService;
            _navigator = navigator;
            _analyticsService = analyticsService;
            _replicatedContentService = replicatedContentService;
            // Must be assigned before SetText and the PropertyChanged subscription below, since
            // both dereference CurrentLocation; a null currentLocation throws there.
            CurrentLocation = currentLocation;

            // The commands are built here because Perform_ShowLocationPermissionsRequest hands the
            // RequestLocationPermissions or NavigateToAppSettings instance to the alert button.
            ShowLocationPermissionsRequest = createCommand.Invoke(Perform_ShowLocationPermissionsRequest);
            RequestLocationPermissions = createCommand.Invoke(Perform_RequestLocationPermissions);
            NavigateToAppSettings = createCommand.Invoke(Perform_NavigateToAppSettings);
            ShowDetails = createCommand.Invoke(Perform_ShowDetails);
            // Fills the header right away; AirQualityValue stays null until the location has
            // AirQuality data.
            SetText();
            // Re-reads all strings when the culture changes, so header and label switch language
            // without a reload.
            SafeMessagingCenter.Subscribe<ICultureService, System.Globalization.CultureInfo>(this, "CurrentCultureChanged", OnCurrentCultureChanged);

            // Lets a finished location refresh update the label, because Load only refreshes the
            // location view model and never sets text itself.
            CurrentLocation.PropertyChanged += CurrentLocation_PropertyChanged;
        }

        private void CurrentLocation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The match is exact and case-sensitive, and other property changes on the location
            // are ignored.
            if (e.PropertyName.Equals("AirQuality"))
            {
                SetText();
            }
        }

        private Task Perform_ShowLocationPermissionsRequest(object parameter, CancellationToken cancellationToken)
        {
            // The button command is chosen when the alert is shown: if the service reports it will
            // request permissions, the button asks for them in-app; otherwise it opens the app
            // settings.
            IAsyncCommand actionCommand = _locationPermissionsService.WillRequestLocationPermissions() ? RequestLocationPermissions : NavigateToAppSettings;

            var viewModel = new CommandAlertViewModel("durables list", "enable location")
            {
                Heading = _contentService.GetString("Alert_Title_EnableLocation"), 
                Message = _contentService.GetString("Alert_Message_EnableLocation"),
                CanClose = true,
                ButtonText = _contentService.GetString("Alert_Button_EnableLocation"), 
                ButtonCommand = actionCommand,
                AnalyticsLinkCategory = "enable location",
                AnalyticsLinkDetail = "accepted"
            };

            // Set after the initializer because the initializer cannot refer to viewModel; passing
            // the alert lets the chosen command close it through its IAlertViewModel cast.
            viewModel.ButtonCommandParameter = viewModel;

            _alertService.DisplayAlert(viewModel);
            // Finishes synchronously once DisplayAlert returns; the alert is not awaited.
            return Task.FromResult<object>(null);
        }

        private async Task Perform_RequestLocationPermissions(object parameter, CancellationToken cancellationToken)
        {
            (parameter as IAlertViewModel)?.Close();
            // The alert is closed before the request, and a parameter that is not an
            // IAlertViewModel simply skips the close.
            await _locationPermissionsService.RequestLocationPermissionsAsync(cancellationToken);
        }

        private Task Perform_NavigateToAppSettings(object parameter, CancellationToken cancellationToken)
        {
            (parameter as IAlertViewModel)?.Close();
            // Same close-then-act order as the permission request, but the settings navigation is
            // not awaited.
            _externalNavigator.NavigateToAppSettings();
            return Task.FromResult<object>(null);
        }

        protected override Task Load(object parameter, CancellationToken cancellationToken)
        {
            // Loading runs through the location's own Refresh command; its results reach
            // AirQualityValue through CurrentLocation_PropertyChanged, not through this return
            // value.
            return CurrentLocation.Refresh.ExecuteAsync(parameter, cancellationToken);
        }

        protected override bool OnRefreshException(Exception exception)
        {
            // Every exception is logged the same way, as an "unavailable" metric with value 0,
            // without looking at the exception.
            _analyticsService.LogPerformanceMetric("outdoor air quality", "outdoor air quality unavailable", 0);
            return true;
        }

        private async Task Perform_ShowDetails(object parameter, CancellationToken cancellationToken)
        {
            // Pushes the detail page by type; the command parameter is ignored.
            await _navigator.PushAsync<OutdoorAirQualityPageModel>();
        }

        private void OnCurrentCultureChanged(ICultureService arg1, System.Globalization.CultureInfo arg2)
        {
            SetText();
        }
        
        private void SetText()
        {
            GlanceViewHeader = _replicatedContentService.GetString("OAQ_Glance_Header_OutdoorAirQuality");

            // A new translator is created on each call; it maps the location's air-quality value
            // to display text.
            AirQualityTranslator conditionTranslator = new AirQualityTranslator();


            // Before the first successful load AirQuality is null, so the label keeps its previous
            // value; only AirQuality is null-checked, not the Index and Baqi chain below it.
            if (CurrentLocation.AirQuality != null)
            {
                AirQualityValue = conditionTranslator.Translate(CurrentLocation.AirQuality.Index.Baqi.AirQuality);
            }
        }

    }
}
