/*
 * Backs the detailed outdoor air quality page. It holds the device's current location, a selected
 * location, and a location list whose selection callback swaps that selection. Its commands open
 * the explore map, toggle the selected location as a favorite, and record a forecast page view.
 * Refresh loads whichever location is selected, and the constructor starts that refresh straight
 * away. The SelectedLocation setter moves the PropertyChanged subscription from the old location
 * to the new one, so coordinate changes on the active selection re-raise SelectedLocation. Before
 * a favorite is added, the saved locations are refreshed and checked against a limit of ten.
 */
using System;
using System.Collections.Generic;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Models;
using System.ComponentModel;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public class OutdoorAirQualityViewModel : BaseOutdoorAirQualityViewModel
    {
        /// <summary>
        /// Set once from the constructor's currentLocation; SelectedLocation starts as the same
        /// instance.
        /// </summary>
        private AirQualityLocationViewModel _currentLocation;
        private AirQualityLocationViewModel _selectedLocation;
        private LocationListViewModel _locationList;

        private readonly INavigator _navigator;
        private readonly IAnalyticsService _analyticsService;
        private readonly IAlertService _alertService;
        private readonly ISavedLocationInfoService _locationService;
        /// <summary>
        /// Called with this view model each time ExpandMap runs, so every expand builds a new map
        /// page model.
        /// </summary>
        private readonly Func<OutdoorAirQualityViewModel, OutdoorAirQualityExploreMapPageModel> _outdoorAirQualityExploreMapPageModelFactory;
        /// <summary>
        /// Builds the add-favorite alert from the selected location and a callback that the alert
        /// calls with the location it creates.
        /// </summary>
        private readonly Func<AirQualityLocationViewModel, AddOrEditFavoriteLocationAlertViewModel.OnFavoriteAdded, AddOrEditFavoriteLocationAlertViewModel> _createAddFavoriteLocationAlertViewModel;

        public AirQualityLocationViewModel CurrentLocation
        {
            get { return _currentLocation; }
            set => SetProperty(ref _currentLocation, value);
        }

        public AirQualityLocationViewModel SelectedLocation
        {
            get { return _selectedLocation; }
            set
            {
                // Captured before SetProperty overwrites the field, because the old instance is
                // needed to detach the handler.
                var oldValue = _selectedLocation;
                // Handlers move only when SetProperty returns true; a previous location is
                // detached so its coordinate changes no longer re-raise SelectedLocation.
                if (SetProperty(ref _selectedLocation, value))
                {
                    if (oldValue != null) { oldValue.PropertyChanged -= SelectedLocation_PropertyChanged; }
                    if (_selectedLocation != null) { _selectedLocation.PropertyChanged += SelectedLocation_PropertyChanged; }
                }
            }
        }

        public LocationListViewModel LocationList
        {
            get { return _locationList; }
            set => SetProperty(ref _locationList, value);
        }

        public IAsyncCommand ExpandMap { get; private set; }
        public IAsyncCommand ToggleFavoriteSelected { get; private set; }
        public ICommand TrackForecastPageView { get; private set; }

        public OutdoorAirQualityViewModel(IAsyncCommandFactory createCommand, 
            IOutdoorAirQualityService outdoorAirQualityService,
            IReplicatedContentService contentService,
            INavigator navigator,
            IExternalNavigator externalNavigator,
            IAnalyticsService analyticsService,
            ICultureService cultureService,
            IAlertService alertService, 
            ISavedLocationInfoService locationService,
            Func<OutdoorAirQualityViewModel, LocationListViewModel.OnSelectLocation, LocationListViewModel> createLocationListViewModel, 
            Func<OutdoorAirQualityViewModel, OutdoorAirQualityExploreMapPageModel> outdoorAirQualityExploreMapPageModelFactory, 
            Func<AirQualityLocationViewModel,AddOrEditFavoriteLocationAlertViewModel.OnFavoriteAdded,AddOrEditFavoriteLocationAlertViewModel> createAddFavoriteLocationAlertViewModel, 
            CurrentLocationViewModel currentLocation) 
            : base(createCommand, contentService, externalNavigator, cultureService, outdoorAirQualityService)
        {
            _navigator = navigator;
            _analyticsService = analyticsService;
            _alertService = alertService;
            _locationService = locationService;
            _outdoorAirQualityExploreMapPageModelFactory = outdoorAirQualityExploreMapPageModelFactory;
            _createAddFavoriteLocationAlertViewModel = createAddFavoriteLocationAlertViewModel;

            // The list gets this view model and SelectLocation as its selection callback, so
            // choosing an entry in the list changes the selection here.
            LocationList = createLocationListViewModel(this, SelectLocation);

            ExpandMap = createCommand.Invoke(Perform_ExpandMap);
            ToggleFavoriteSelected = createCommand.Invoke(Perform_ToggleFavoriteSelected);
            TrackForecastPageView = createCommand.Invoke(Perform_TrackForecastPageView);

            // CurrentLocation is assigned first and SelectedLocation gets the same instance, which
            // subscribes its PropertyChanged; this must happen before Refresh because Load
            // dereferences SelectedLocation.
            SelectedLocation = CurrentLocation = currentLocation;

            // The returned task is not awaited, so the constructor returns while the first load
            // may still be running.
            Refresh.ExecuteAsync(this);
        }
        
        protected override async Task Load(object parameter, CancellationToken cancellationToken)
        {
            // Only the selected location is refreshed; CurrentLocation is reloaded here only while
            // it is the selection.
            await SelectedLocation.Refresh.ExecuteAsync(parameter, cancellationToken);
        }

        protected override bool OnRefreshException(Exception exception)
        {
            // Every exception is logged the same way, as an "unavailable" metric with value 0.
            _analyticsService.LogPerformanceMetric("outdoor air quality", "outdoor air quality unavailable", 0);
            return true;
        }
        
        private async Task Perform_ExpandMap(object parameter, CancellationToken cancellationToken)
        {
            OutdoorAirQualityExploreMapPageModel pageModel = _outdoorAirQualityExploreMapPageModelFactory(this);

            await _navigator.PushAsync(pageModel, true);
        }

        private async Task Perform_ToggleFavoriteSelected(object parameter, CancellationToken cancellationToken)
        {
            // Three cases: a Favorite is removed through the list's command; the Current entry is
            // left unchanged; any other LocationType goes to the add-favorite prompt.
            if (SelectedLocation.LocationType == LocationType.Favorite)
            {
                // Runs through ICommand.Execute, so the removal is not awaited by this command.
                LocationList.RemoveFavorite.Execute(SelectedLocation);
            }
            else if (SelectedLocation.LocationType == LocationType.Current)
            {
                return;
            }
            else
            {
                await ShowAddOrEditFavoritePrompt();
            }
        }

        private async Task ShowAddOrEditFavoritePrompt()
        {
            // Saved locations are reloaded before counting, so the limit check uses the latest
            // stored favorites.
            await _locationService.Refresh();

            // With 9 saved favorites the prompt opens; with 10 or more, only the limit alert is
            // shown and nothing is added.
            if (_locationService.Favorites.Count >= 10)
            {
                _alertService.DisplayAlert(
                    _contentService.GetString("OAQ_Alert_Title_Favorite_Limit_Exceeded"),
                    _contentService.GetString("OAQ_Alert_Body_Favorite_Limit_Exceeded"),
                    _contentService.GetString("OAQ_Alert_Button_Favorite_Limit_Exceeded"));

                return;
            }

            // The callback only replaces SelectedLocation, which moves the PropertyChanged
            // subscription; unlike SelectLocation, it does not start a refresh or hide the list.
            var viewModel = _createAddFavoriteLocationAlertViewModel(SelectedLocation, newLocation => SelectedLocation = newLocation);

            _alertService.DisplayAlert(viewModel);
        }

        private async Task Perform_TrackForecastPageView(object parameter, CancellationToken cancellationToken)
        {
            // Sends the view name together with page_name and page_category properties; the
            // command parameter is ignored.
            _analyticsService.TrackView("outdoor air quality: forecast",
                new Dictionary<string, object>()
                {
                    { "page_name", "outdoor air quality" },
                    { "page_category", "forecast" }
                });
        }

        /// <summary>
        /// Selection callback for the location list: it switches the selection, starts that
        /// location's refresh without awaiting it, raises change notifications and hides the list.
        /// </summary>
        internal void SelectLocation(AirQualityLocationViewModel location)
        {
            SelectedLocation = location;
            // The null-conditionals skip the refresh when the location or its Refresh command is
            // null.
            SelectedLocation?.Refresh?.ExecuteAsync(this);

            // Raised explicitly whether or not the setter reported a change, together with
            // LocationPin, so bindings on both read the new selection again.
            OnPropertyChanged("SelectedLocation");
            OnPropertyChanged("LocationPin");

            LocationList.IsVisible = false;
        }

        private void SelectedLocation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only coordinate changes on the selected location are passed up as a SelectedLocation
            // change; every other property change is ignored here.
            if (e.PropertyName == "Latitude" || e.PropertyName == "Longitude")
            {
                OnPropertyChanged("SelectedLocation");
            }
        }
    }
}
