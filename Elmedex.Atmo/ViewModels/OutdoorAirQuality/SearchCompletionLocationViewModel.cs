/*
 * Loads a location chosen from a search completion. It resolves the completion to coordinates and
 * a place name, finds the saved-location record for those coordinates or creates one, and stamps
 * and stores its last-viewed time. Only then does it run the base class load, so the coordinates
 * and name are already set when that runs.
 */
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.ConEx.Domain.Models.Geo;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Geo;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public class SearchCompletionLocationViewModel : AirQualityLocationViewModel
    {
        private readonly ILocationSearchService _locationSearchService;
        private readonly ISavedLocationInfoService _savedLocationInfoService;
        private readonly LocationSearchCompletion _locationSearchCompletion;

        public SearchCompletionLocationViewModel(
            IAsyncCommandFactory createCommand,
            IAnalyticsService analyticsService,
            ILocationSearchService locationSearchService,
            ISavedLocationInfoService savedLocationInfoService,
            LocationSearchCompletion locationSearchCompletion,
            IOutdoorAirQualityService outdoorAirQualityService,
            INavigator navigator,
            IReplicatedContentService contentService,
            Func<AirQualityLocationViewModel, CurrentWeatherPageModel> createWeatherPageModel,
            Func<OutdoorAirQualityConditions, AqiDetailsPageModel> createAqiPageModel,
            Func<Pollutant, PollutantDetailsPageModel> createPollutantDetailsPage) : base(
            createCommand,
            analyticsService,
            outdoorAirQualityService,
            navigator,
            createWeatherPageModel,
            createAqiPageModel,
            createPollutantDetailsPage,
            contentService)
        {
            _locationSearchService = locationSearchService;
            _savedLocationInfoService = savedLocationInfoService;
            _locationSearchCompletion = locationSearchCompletion;
            LocationType = LocationType.Arbitrary;
        }

        protected override async Task Load(object parameter, CancellationToken cancellationToken)
        {
            // The coordinates come only from the search service's lookup of the completion. The
            // display name is taken from the completion's own string form.
            var location = await _locationSearchService.GetLocationAsync(_locationSearchCompletion, cancellationToken);
            Latitude = location.Latitude;
            Longitude = location.Longitude;
            PlaceName = _locationSearchCompletion.ToString();
            
            // The lookup is keyed by the coordinates just assigned, so it must follow those two
            // assignments.
            var savedLocationInfo = await _savedLocationInfoService.GetSavedLocation(Latitude, Longitude);
            if (savedLocationInfo is null)
            {
                // With no stored record, a new one is built. Its nickname is the text before the
                // first comma, e.g. "Paris, France" gives "Paris". A name with no comma is used
                // whole, and a null name gives a null nickname.
                savedLocationInfo = new SavedLocationInfo
                {
                    Latitude = Latitude,
                    Longitude = Longitude,
                    PlaceHolderName = PlaceName,
                    Nickname = PlaceName?.Split(',')[0]
                };
            }

            // Existing and new records alike get the current UTC time before one save call stores
            // them.
            savedLocationInfo.LastViewedDate = DateTime.UtcNow;
            await _savedLocationInfoService.SaveOrUpdate(savedLocationInfo);

            // The base load runs last, after the coordinates and name are in place and the record
            // is saved.
            await base.Load(parameter, cancellationToken);
        }
    }
}
