/*
 * Shows current weather for one air-quality location and keeps MaxUVIndex in step with that
 * location's forecast. The constructor takes the injected location view model, recomputes the
 * value each time its WeatherForecast changes, and computes it once up front. Two commands open
 * the Breezometer source link from replicated content and close the modal page.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.OutdoorAirQuality
{
    public class CurrentWeatherPageModel : AtmoPageModel
    {
        private AirQualityLocationViewModel _location;
        /// <summary>
        /// Stays 0 while there is no forecast entry.
        /// </summary>
        private int _maxUVIndex;

        private readonly IExternalNavigator _externalNavigator;
        private readonly IReplicatedContentService _contentService;

        public override string AnalyticsSection { get; } = "outdoor air quality";

        public override string AnalyticsDetail { get; } = "current weather";

        public AirQualityLocationViewModel Location
        {
            get => _location;
            set => SetProperty(ref _location, value);
        }

        public int MaxUVIndex
        {
            get => _maxUVIndex;
            set => SetProperty(ref _maxUVIndex, value);
        }

        public IAsyncCommand ShowBreezometerSource { get; private set; }

        public IAsyncCommand Dismiss { get; private set; }

        public CurrentWeatherPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService, IExternalNavigator externalNavigator, IReplicatedContentService contentService, AirQualityLocationViewModel locationViewModel)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _externalNavigator = externalNavigator;
            // The base class gets replicatedContentService, while this separately injected service
            // is the one used to look up the Breezometer URL.
            _contentService = contentService;

            Location = locationViewModel;

            // Only WeatherForecast changes trigger a recompute; every other property change on the
            // location is ignored.
            Location.PropertyChanged += (_, args) =>
            {
                if (args.PropertyName == nameof(Location.WeatherForecast))
                {
                    UpdateMaxUVIndex();
                }
            };
            
            ShowBreezometerSource = createCommand(Perform_ShowBreezometerSource);

            Dismiss = createCommand(Perform_Dismiss);

            UpdateMaxUVIndex();
        }

        /// <summary>
        /// Does nothing when the URL is missing or blank.
        /// </summary>
        private async Task Perform_ShowBreezometerSource(object parameter, CancellationToken cancellationToken)
        {
            var url = _contentService.GetString("Url_Breezometer");
            if (!string.IsNullOrWhiteSpace(url))
            {
                _externalNavigator.NavigateToUrl(url);
            }
        }

        private async Task Perform_Dismiss(object parameter, CancellationToken cancellationToken)
        {
            // Pops the modal stack, so this page is expected to have been pushed modally.
            await _navigator.PopModalAsync();
        }

        void UpdateMaxUVIndex()
        {
            // Uses only the first forecast entry. A null or empty forecast gives 0. A first entry
            // with MaxUVIndex 7 gives 7, whatever values the later entries hold.
            MaxUVIndex = Location.WeatherForecast?.FirstOrDefault()?.MaxUVIndex ?? 0;
        }
    }
}
