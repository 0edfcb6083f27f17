/*
 * Abstract base for a location entry that holds coordinates, a place name and a location type.
 * Each setter for those four values rebuilds LocationPin from the current values, so the pin
 * follows the latest state and raises its own change notification. Refresh failures are logged as
 * a zero-valued performance metric.
 */
using System;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Shared;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public abstract class LocationViewModel : RefreshableViewModel
    {
        private double _latitude;
        private double _longitude;
        private string _placeName;
        /// <summary>
        /// Starts as true, so a name counts as available until a lookup fails.
        /// </summary>
        private bool _isPlaceNameAvailable = true;
        private LocationType _locationType;
        private LocationPin _locationPin;

        protected readonly IAnalyticsService _analyticsService;

        public abstract string Title { get; }

        public double Latitude
        {
            get => _latitude;
            set
            {
                SetProperty(ref _latitude, value);
                // The pin is rebuilt on every set, even when SetProperty found the value
                // unchanged.
                LocationPin = ToLocationPin();
            }
        }

        public double Longitude
        {
            get => _longitude;
            set
            {
                SetProperty(ref _longitude, value);
                LocationPin = ToLocationPin();
            }
        }

        public string PlaceName
        {
            get => _placeName;
            set
            {
                SetProperty(ref _placeName, value);
                LocationPin = ToLocationPin();
            }

        }

        public bool IsPlaceNameAvailable
        {
            get => _isPlaceNameAvailable;
            // Only subclasses can change this flag.
            protected set => SetProperty(ref _isPlaceNameAvailable, value);
        }

        public LocationType LocationType
        {
            get => _locationType;
            set
            {
                SetProperty(ref _locationType, value);
                LocationPin = ToLocationPin();
            }
        }

        public LocationPin LocationPin
        {
            get => _locationPin;
            set => SetProperty(ref _locationPin, value);
        }

        /// <summary>
        /// Has no setter, so it stays null unless a subclass overrides it.
        /// </summary>
        public virtual string Subtitle { get; }

        protected LocationViewModel(IAsyncCommandFactory createCommand, IAnalyticsService analyticsService) : base(createCommand)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Builds a new pin from the four current values. While a subclass constructor sets them
        /// one at a time, the pins in between hold partial data, for example a latitude that is set
        /// while the longitude is still 0.
        /// </summary>
        public LocationPin ToLocationPin()
        {
            return new LocationPin
            {
                Latitude = Latitude,
                Longitude = Longitude,
                LocationType = LocationType,
                Name = PlaceName
            };
        }

        protected override bool OnRefreshException(Exception exception)
        {
            // Records the failure as a metric with the value 0 rather than an elapsed time.
            _analyticsService.LogPerformanceMetric("outdoor air quality", "location unavailable", 0);
            return true;
        }
    }
}
