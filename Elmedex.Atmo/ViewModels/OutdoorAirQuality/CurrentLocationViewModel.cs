/*
 * View model for the air quality entry tied to the device's current position. Load first asks the
 * location permissions service for coordinates and races that call against a delay one second
 * longer than the service timeout. It logs the elapsed time and stores the coordinates, then
 * starts a place-name lookup and runs the base load. The lookup reverse-geocodes the stored
 * coordinates into a "locality, area" string shown as Subtitle, and clears IsPlaceNameAvailable
 * when it fails.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.Services.AirQuality;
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
    public class CurrentLocationViewModel : AirQualityLocationViewModel
    {
        /// <summary>
        /// Timeout passed to the coordinate request; Load waits one second longer than this before
        /// it gives up.
        /// </summary>
        private const int TimeoutSeconds = 5;

        private readonly ILocationPermissionsService _locationPermissionsService;

        public IAsyncCommand LookUpPlaceName { get; private set; }

        public override string Title
        {
            get { return ContentService.GetString("OAQ_Label_CurrentLocation"); }
        }

        public override string Subtitle
        {
            get { return PlaceName; }
        }

        public CurrentLocationViewModel(
            ILocationPermissionsService locationPermissionsService,
            IAsyncCommandFactory createCommand,
            IAnalyticsService analyticsService,
            IReplicatedContentService contentService,
            IOutdoorAirQualityService outdoorAirQualityService,
            INavigator navigator,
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
                contentService
            )
        {
            LocationType = LocationType.Current;
            _locationPermissionsService = locationPermissionsService;
            LookUpPlaceName = createCommand(Perform_LookUpPlaceName);
            // Registers Handle_LookUpPlaceName for exceptions raised by this command, which marks
            // the place name as unavailable.
            LookUpPlaceName.Allow<Exception>(Handle_LookUpPlaceName);
        }

        protected override async Task Load(object parameter, CancellationToken cancellationToken)
        {
            try
            {
                // With TimeoutSeconds at 5, the outer wait is 6 seconds, so the service's own
                // 5-second timeout gets the chance to finish first.
                var cancelAfterSeconds = TimeoutSeconds + 1;
                var stopwatch = Stopwatch.StartNew();
                var getCoordinatesTask = _locationPermissionsService.GetCoordinatesAsync(TimeSpan.FromSeconds(TimeoutSeconds), cancellationToken);

                // WhenAny completes with whichever task ends first; the delay does not observe
                // cancellationToken.
                var completed = await Task.WhenAny(getCoordinatesTask, Task.Delay(TimeSpan.FromSeconds(cancelAfterSeconds)));
                stopwatch.Stop();
                var elapsedTime = stopwatch.ElapsedMilliseconds;
                // The elapsed time is logged whether or not the coordinates arrived in time.
                _analyticsService.LogPerformanceMetric("current location", "current location", elapsedTime);
                // If the delay won the race, this exception leaves Load and goes to the refresh
                // exception handling.
                if (completed != getCoordinatesTask)
                    throw new Exception($"Unable to retrieve location in {cancelAfterSeconds} seconds");

                // The task is known to be finished here, so Result does not block; if the task
                // faulted, Result throws an AggregateException.
                var currentLocation = getCoordinatesTask.Result;
                Latitude = currentLocation.Latitude;
                Longitude = currentLocation.Longitude;

                // The lookup is started with Execute and is not awaited, so the base load goes
                // ahead without waiting for the place name.
                LookUpPlaceName.Execute(parameter, cancellationToken);

                // Runs only after Latitude and Longitude have been stored from the device
                // position.
                await base.Load(parameter, cancellationToken);
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Defers to LocationViewModel, which logs a metric for the failure.
        /// </summary>
        protected override bool OnRefreshException(Exception exception)
        {
            return base.OnRefreshException(exception);
        }

        private async Task Perform_LookUpPlaceName(object parameter, CancellationToken cancellationToken)
        {
            var coordinates = new Elmedex.ConEx.Domain.Models.Geo.Coordinates(Latitude, Longitude);
            try
            {
                var location = await _locationPermissionsService.GetLocationAsync(coordinates, cancellationToken);
                // A locality "X" and an area "Y" give "X, Y"; a null part becomes empty, so a null
                // locality gives ", Y".
                PlaceName = location.Locality + ", " + location.AdministrativeArea;
                // Subtitle reads PlaceName, so it needs its own change notification.
                OnPropertyChanged(nameof(Subtitle));
                IsPlaceNameAvailable = true;
            }
            catch (Exception)
            {
                // Any failure, including cancellation, leaves PlaceName as it was and only marks
                // it as unavailable.
                IsPlaceNameAvailable = false;
            }
        }

        private bool Handle_LookUpPlaceName(Exception ex)
        {
            // Same outcome as the catch in Perform_LookUpPlaceName, for exceptions that reach the
            // command.
            IsPlaceNameAvailable = false;
            return true;
        }
    }
}
