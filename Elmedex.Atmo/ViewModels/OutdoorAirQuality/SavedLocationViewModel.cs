/*
 * View model for a stored location built from a SavedLocationInfo record. The constructor copies
 * the coordinates and nickname, then sets the location type: Unit when the record has a serial
 * number, otherwise Favorite or RecentlyViewed depending on IsFavorite. For a unit with no stored
 * placeholder name, it reverse-geocodes a subtitle and saves it back to the record. It listens to
 * the record's PropertyChanged to keep Title and the location type in step. Load re-reads the
 * record by coordinates, stamps the view time, saves it and then runs the base load.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public class SavedLocationViewModel : AirQualityLocationViewModel
    {
        /// <summary>
        /// Backing value for Subtitle. It is written directly, so Subtitle notifications are raised
        /// by hand where they are needed.
        /// </summary>
        private string _subtitle;
        private bool _isEditing;
        private readonly ISavedLocationInfoService _savedLocationInfoService;
        private readonly ILocationPermissionsService _locationPermissionsService;

        /// <summary>
        /// Load replaces this with the record fetched by coordinates, and the change handler moves
        /// to the new instance.
        /// </summary>
        public SavedLocationInfo SavedLocationInfo { get; private set; }

        public override string Title
        {
            get { return PlaceName; }
        }

        public override string Subtitle
        {
            get { return _subtitle; }
        }

        public bool IsEditing
        {
            get => _isEditing;
            protected set => SetProperty(ref _isEditing, value);
        }

        public ICommand LookUpSubtitle { get; private set; }

        public SavedLocationViewModel(
            IAsyncCommandFactory createCommand,
            IAnalyticsService analyticsService,
            ISavedLocationInfoService savedLocationInfoService,
            ILocationPermissionsService locationPermissionsService,
            SavedLocationInfo savedLocationInfo,
            IOutdoorAirQualityService outdoorAirQualityService,
            INavigator navigator,
            IReplicatedContentService contentService,
            Func<AirQualityLocationViewModel, CurrentWeatherPageModel> createWeatherPageModel,
            Func<OutdoorAirQualityConditions, AqiDetailsPageModel> createAqiPage,
            Func<Pollutant, PollutantDetailsPageModel> createPollutantDetailsPage
            )
            : base(
                createCommand,
                analyticsService,
                outdoorAirQualityService,
                navigator,
                createWeatherPageModel,
                createAqiPage,
                createPollutantDetailsPage,
                contentService)
        {
            _savedLocationInfoService = savedLocationInfoService;
            _locationPermissionsService = locationPermissionsService;
            SavedLocationInfo = savedLocationInfo;
            // Keeps PlaceName, Title and LocationType in step with later edits to the record.
            SavedLocationInfo.PropertyChanged += SavedLocationInfo_PropertyChanged;
            LookUpSubtitle = createCommand(Perform_LookUpSubtitle);

            Latitude = SavedLocationInfo.Latitude;
            Longitude = SavedLocationInfo.Longitude;
            PlaceName = SavedLocationInfo.Nickname;

            // A non-empty serial number marks a unit, and a unit keeps that type even if
            // IsFavorite changes later.
            if (!String.IsNullOrEmpty(SavedLocationInfo.AtmoSerialNumber))
            {
                LocationType = LocationType.Unit;

                if (String.IsNullOrEmpty(SavedLocationInfo.PlaceHolderName))
                    LookUpSubtitle.Execute(this);
                else
                    _subtitle = SavedLocationInfo.PlaceHolderName;
            }
            else
            {
                LocationType = SavedLocationInfo.IsFavorite
                    ? LocationType.Favorite
                    : LocationType.RecentlyViewed;
            }
        }

        protected override async Task Load(object parameter, CancellationToken cancellationToken)
        {
            // Detach from the current record before replacing it, so edits to a record that is no
            // longer held stop updating this view model.
            SavedLocationInfo.PropertyChanged -= SavedLocationInfo_PropertyChanged;
            // The lookup uses the current Latitude and Longitude, and the record it returns
            // becomes the one this view model follows.
            SavedLocationInfo = await _savedLocationInfoService.GetSavedLocation(Latitude, Longitude);
            SavedLocationInfo.PropertyChanged += SavedLocationInfo_PropertyChanged;
            // Stamps the viewing time in UTC before the save below, so the stored record reflects
            // this load.
            SavedLocationInfo.LastViewedDate = DateTime.UtcNow;
            await _savedLocationInfoService.SaveOrUpdate(SavedLocationInfo);

            // A 10 ms pause between the save and the base load.
            await Task.Delay(10);

            await base.Load(parameter, cancellationToken);
        }

        private async Task Perform_LookUpSubtitle(object parameter, CancellationToken cancellationToken)
        {
            // Any failure, including in the save, is swallowed, and the subtitle keeps its earlier
            // value.
            try
            {
                var coordinates = new Elmedex.ConEx.Domain.Models.Geo.Coordinates(Latitude, Longitude);
                var location = await _locationPermissionsService.GetLocationAsync(coordinates, cancellationToken);
                // Same format as the current-location lookup: "X" and "Y" become "X, Y".
                _subtitle = location.Locality + ", " + location.AdministrativeArea;
                OnPropertyChanged(nameof(Subtitle));

                // Storing the subtitle as the placeholder lets later constructions of this entry
                // skip the lookup.
                SavedLocationInfo.PlaceHolderName = _subtitle;
                await _savedLocationInfoService.SaveOrUpdate(SavedLocationInfo);
            }
            catch (Exception)
            {
            }
        }

        private void SavedLocationInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A nickname edit updates PlaceName, and Title reads PlaceName, so Title needs its own
            // notification.
            if (e.PropertyName == nameof(SavedLocationInfo.Nickname))
            {
                PlaceName = SavedLocationInfo.Nickname;
                OnPropertyChanged(nameof(Title));
            }

            if (e.PropertyName == nameof(SavedLocationInfo.IsFavorite))
            {
                // Unit locations keep the Unit type whatever the favorite flag says.
                if (LocationType != LocationType.Unit)
                {
                    LocationType = SavedLocationInfo.IsFavorite
                        ? LocationType.Favorite
                        : LocationType.RecentlyViewed;
                }
            }
        }
    }
}
