/*
 * Backs one outdoor location screen that fetches air quality, weather, pollen and forecast data
 * lazily, only for what the bound view actually reads. The first read of each data property goes
 * through GetRequestedData, which sets that item's requested flag, recomputes whether one combined
 * request is cheaper, cancels any running load and restarts Refresh. Load then either sends one
 * request for everything through ProvideAll or one request per flagged item, and each Provide
 * method stores its results in the properties. CreateAirQualityDays splits the hourly air quality
 * forecast into four day summaries, and the three commands open modal detail pages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using AirQualityEnum = Elmedex.Atmo.Domain.Enums.AirQuality;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location
{
    public class AirQualityLocationViewModel : LocationViewModel
    {
        /// <summary>
        /// Weighted request count at which one combined request replaces separate ones; see
        /// CalculateShouldRequestAll for the weights.
        /// </summary>
        private const int OPTIMAL_REQUEST_NUMBER = 6;

        /// <summary>
        /// Set by CalculateShouldRequestAll. When true, Load makes only the combined request and
        /// skips every per-item branch.
        /// </summary>
        private bool _requestAllData;

        private bool _airQualityRequested;
        private OutdoorAirQualityConditions _airQuality;
        private bool _weatherRequested;
        private WeatherConditions _weather;
        /// <summary>
        /// Starts true, so reading Pollen never starts a refresh by itself, and pollen already
        /// counts 1 toward the combined-request threshold. Any Load run fetches it.
        /// </summary>
        private bool _pollenRequested = true;
        private PollenConditions _pollen;
        private bool _isAnyPollenAvailable;

        private bool _singleDayForecastRequested;
        private bool _weatherForecastRequested;
        private bool _airQualityForecastRequested;
        /// <summary>
        /// Starts as an empty list rather than null, and the Provide methods keep the previous list
        /// when the service returns none.
        /// </summary>
        private IList<Day> _weatherForecast = new List<Day>();
        private IList<OutdoorAirQualityConditions> _airQualityForecast;
        private AirQualityForecastDay _today;
        private AirQualityForecastDay _day1;
        private AirQualityForecastDay _day2;
        private AirQualityForecastDay _day3;
        /// <summary>
        /// Source for the refresh most recently started by GetRequestedData; it is cancelled and
        /// replaced when another item is read for the first time during loading.
        /// </summary>
        private CancellationTokenSource _initialLoadCancellationToken;
        private readonly IOutdoorAirQualityService _outdoorAirQualityService;
        private readonly INavigator _navigator;
        private readonly Func<AirQualityLocationViewModel, CurrentWeatherPageModel> _createWeatherPageModel;
        private readonly Func<OutdoorAirQualityConditions, AqiDetailsPageModel> _createAqiPageModel;
        private readonly Func<Pollutant, PollutantDetailsPageModel> _createPollutantDetailsPage;
        protected readonly IReplicatedContentService ContentService;

        public override string Title => PlaceName;

        /// <summary>
        /// Each data getter returns the stored value at once, which may be null before the first
        /// load, and on its first read also schedules a fetch through GetRequestedData.
        /// </summary>
        public OutdoorAirQualityConditions AirQuality
        {
            get => GetRequestedData(OutdoorAirQualityParameters.AirQuality, _airQuality);
            set => SetProperty(ref _airQuality, value);
        }

        public WeatherConditions Weather
        {
            get => GetRequestedData(OutdoorAirQualityParameters.WeatherCurrent, _weather);
            set => SetProperty(ref _weather, value);
        }

        public PollenConditions Pollen
        {
            get => GetRequestedData(OutdoorAirQualityParameters.Pollen, _pollen);
            set => SetProperty(ref _pollen, value);
        }

        public bool IsAnyPollenAvailable
        {
            get => _isAnyPollenAvailable;
            set => SetProperty(ref _isAnyPollenAvailable, value);
        }

        public IList<Day> WeatherForecast
        {
            get => GetRequestedData(OutdoorAirQualityParameters.WeatherForecastsDaily, _weatherForecast);
            set => SetProperty(ref _weatherForecast, value);
        }

        public IList<OutdoorAirQualityConditions> AirQualityForecast
        {
            get => GetRequestedData(OutdoorAirQualityParameters.AirQualityHourly, _airQualityForecast);
            set => SetProperty(ref _airQualityForecast, value);
        }

        public AirQualityForecastDay Today
        {
            get => _today;
            set => SetProperty(ref _today, value);
        }

        public AirQualityForecastDay Day1
        {
            get => _day1;
            set => SetProperty(ref _day1, value);
        }

        public AirQualityForecastDay Day2
        {
            get => _day2;
            set => SetProperty(ref _day2, value);
        }

        public AirQualityForecastDay Day3
        {
            get => _day3;
            set => SetProperty(ref _day3, value);
        }

        public IAsyncCommand ShowWeatherDetails { get; private set; }

        public IAsyncCommand ShowAqiDetails { get; private set; }

        public IAsyncCommand ShowPollutantDetails { get; private set; }

        public AirQualityLocationViewModel(IAsyncCommandFactory createCommand, IAnalyticsService analyticsService,
            IOutdoorAirQualityService outdoorAirQualityService, INavigator navigator, 
            Func<AirQualityLocationViewModel, CurrentWeatherPageModel> createWeatherPageModel,
            Func<OutdoorAirQualityConditions, AqiDetailsPageModel> createAqiPageModel, 
            Func<Pollutant, PollutantDetailsPageModel> createPollutantDetailsPage,
            IReplicatedContentService contentService) : base(createCommand, analyticsService)
        {
            _outdoorAirQualityService = outdoorAirQualityService;
            _createWeatherPageModel = createWeatherPageModel;
            _navigator = navigator;
            _createAqiPageModel = createAqiPageModel;
            _createPollutantDetailsPage = createPollutantDetailsPage;
            ContentService = contentService;

            ShowWeatherDetails = createCommand.Invoke(Perform_ShowWeatherDetails);
            ShowAqiDetails = createCommand.Invoke(Perform_ShowAqiDetails);
            ShowPollutantDetails = createCommand.Invoke(Perform_ShowPollutantDetails);
        }

        /// <summary>
        /// Every per-item branch also tests !_requestAllData, so a combined load never repeats
        /// them. With the flag off, items are fetched one after another in this fixed order, each
        /// with its own service request; for example, after AirQuality and Weather are read, three
        /// requests run for air quality, weather and pollen.
        /// </summary>
        protected override async Task Load(object parameter, CancellationToken cancellationToken)
        {
            if (_requestAllData)
            {
                await ProvideAll(cancellationToken);
            }

            if (_airQualityRequested && !_requestAllData)
            {
                await ProvideAirQuality(cancellationToken);
            }

            if (_weatherRequested && !_requestAllData)
            {
                await ProvideWeather(cancellationToken);
            }

            if (_pollenRequested && !_requestAllData)
            {
                await ProvidePollen(cancellationToken);
            }

            if (_weatherForecastRequested && !_requestAllData)
            {
                await ProvideWeatherForecast(cancellationToken);
            }

            if (_airQualityForecastRequested && !_requestAllData)
            {
                await ProvideAirQualityForecast(cancellationToken);
            }
        }

        protected override bool OnRefreshException(Exception exception)
        {
            // Default handling
            return base.OnRefreshException(exception);
        }

        private async Task ProvideAll(CancellationToken cancellationToken)
        {
            // Requests all five parameters regardless of which flags are set, so a combined load
            // fills every data property.
            var result = await _outdoorAirQualityService.BuildOutdoorAirQualityRequest(Latitude, Longitude)
                .WithDataRequest(OutdoorAirQualityParameters.AirQuality)
                .WithDataRequest(OutdoorAirQualityParameters.AirQualityHourly)
                .WithDataRequest(OutdoorAirQualityParameters.Pollen)
                .WithDataRequest(OutdoorAirQualityParameters.WeatherCurrent)
                .WithDataRequest(OutdoorAirQualityParameters.WeatherForecastsDaily)
                .SendRequest(cancellationToken);

            AirQuality = result.AirQuality;
            Weather = result.Weather;
            Pollen = result.Pollen;
            // A null forecast list in the result keeps the current list, while the
            // current-condition values above are overwritten even when the result holds null.
            WeatherForecast = result.WeatherForecast ?? WeatherForecast;
            AirQualityForecast = result.AirQualityForecast ?? AirQualityForecast;
            // Runs after AirQualityForecast is assigned because the day summaries are built from
            // it.
            CreateAirQualityDays();

            // IsAnyPollenAvailable is derived from Pollen and is only updated here and in
            // ProvidePollen, so it must follow the assignment.
            EnsurePollenPopulation();
        }

        private async Task ProvideAirQuality(CancellationToken cancellationToken)
        {
            var result = await _outdoorAirQualityService.BuildOutdoorAirQualityRequest(Latitude, Longitude)
                .WithDataRequest(OutdoorAirQualityParameters.AirQuality)
                .SendRequest(cancellationToken);
            AirQuality = result.AirQuality;
        }

        private async Task ProvideWeather(CancellationToken cancellationToken)
        {
            var result = await _outdoorAirQualityService.BuildOutdoorAirQualityRequest(Latitude, Longitude)
                .WithDataRequest(OutdoorAirQualityParameters.WeatherCurrent)
                .SendRequest(cancellationToken);
            Weather = result.Weather;
        }

        private async Task ProvidePollen(CancellationToken cancellationToken)
        {
            var result = await _outdoorAirQualityService.BuildOutdoorAirQualityRequest(Latitude, Longitude)
                .WithDataRequest(OutdoorAirQualityParameters.Pollen)
                .SendRequest(cancellationToken);
            Pollen = result.Pollen;

            EnsurePollenPopulation();
        }

        private async Task ProvideWeatherForecast(CancellationToken cancellationToken)
        {
            var result = await _outdoorAirQualityService.BuildOutdoorAirQualityRequest(Latitude, Longitude)
                .WithDataRequest(OutdoorAirQualityParameters.WeatherForecastsDaily)
                .SendRequest(cancellationToken);
            WeatherForecast = result.WeatherForecast ?? WeatherForecast;
        }

        private async Task ProvideAirQualityForecast(CancellationToken cancellationToken)
        {
            var result = await _outdoorAirQualityService.BuildOutdoorAirQualityRequest(Latitude, Longitude)
                .WithDataRequest(OutdoorAirQualityParameters.AirQualityHourly)
                .SendRequest(cancellationToken);
            AirQualityForecast = result.AirQualityForecast ?? AirQualityForecast;
            // Rebuilds the day summaries from the newly stored hourly list.
            CreateAirQualityDays();
        }

        /// <summary>
        /// True only when Pollen and its Pollens collection exist and at least one entry's value
        /// reports DataAvailable; a null or empty collection gives false.
        /// </summary>
        private void EnsurePollenPopulation() => IsAnyPollenAvailable =
            Pollen != null && Pollen.Pollens != null && Pollen.Pollens.Any(x => x.Value.DataAvailable);

        /// <summary>
        /// Each case stores the negation of the old flag in changed and ORs it into the flag, so
        /// changed is true only on the first read of that item. For example, the first AirQuality
        /// read with the flag false sets both changed and the flag to true; the next read finds the
        /// flag set, changed stays false and nothing restarts. Types with no case leave changed
        /// false.
        /// </summary>
        private T GetRequestedData<T>(OutdoorAirQualityParameters type, T value)
        {
            bool changed = false;
            switch (type)
            {
                case OutdoorAirQualityParameters.AirQuality:
                    _airQualityRequested |= (changed = !_airQualityRequested);
                    break;
                case OutdoorAirQualityParameters.WeatherCurrent:
                    _weatherRequested |= (changed = !_weatherRequested);
                    break;
                case OutdoorAirQualityParameters.Pollen:
                    _pollenRequested |= (changed = !_pollenRequested);
                    break;
                case OutdoorAirQualityParameters.WeatherForecastsDaily:
                    _weatherForecastRequested |= (changed = !_weatherForecastRequested);
                    break;
                case OutdoorAirQualityParameters.WeatherForecastToday:
                    _singleDayForecastRequested |= (changed = !_singleDayForecastRequested);
                    break;
                case OutdoorAirQualityParameters.AirQualityHourly:
                    _airQualityForecastRequested |= (changed = !_airQualityForecastRequested);
                    break;
            }

            if (changed)
            {
                _requestAllData = CalculateShouldRequestAll();
                // Cancels a load that is still running so that only the refresh started below
                // carries on.
                if (IsLoading && _initialLoadCancellationToken != null)
                {
                    _initialLoadCancellationToken.Cancel();
                }

                _initialLoadCancellationToken = new CancellationTokenSource();
                // The getter does not await the refresh and returns the current value immediately.
                Refresh.Execute(this, _initialLoadCancellationToken.Token);
            }

            return value;
        }

        /// <summary>
        /// Current-condition items weigh 1 each and each forecast weighs 3, so the combined request
        /// is chosen at 6 or more. Example: pollen (1, on from the start) plus the weather forecast
        /// (3) gives 4, so separate requests are sent; adding the hourly air quality forecast (3)
        /// gives 7, so one combined request is sent.
        /// </summary>
        private bool CalculateShouldRequestAll()
        {
            var count = 0;
            count += _airQualityRequested ? 1 : 0;
            count += _weatherRequested ? 1 : 0;
            count += _pollenRequested ? 1 : 0;
            count += _singleDayForecastRequested ? 1 : 0;
            count += !_weatherForecastRequested ? 0 : 3;
            count += !_airQualityForecastRequested ? 0 : 3;

            return count >= OPTIMAL_REQUEST_NUMBER;
        }

        private async Task Perform_ShowWeatherDetails(object parameter, CancellationToken cancellationToken)
        {
            // Hands this view model itself to the weather page model factory.
            var pageModel = _createWeatherPageModel(this);
            await _navigator.PushModalAsync(pageModel);
        }

        private async Task Perform_ShowAqiDetails(object parameter, CancellationToken cancellationToken)
        {
            // Uses the current AirQuality value, which is null until air quality has loaded; this
            // read also flags air quality if it was not yet requested.
            var pageModel = _createAqiPageModel(AirQuality);
            await _navigator.PushModalAsync(pageModel);
        }

        private async Task Perform_ShowPollutantDetails(object parameter, CancellationToken cancellationToken)
        {
            // Parameters that are not a Pollutant are ignored and no page opens.
            if (parameter is Pollutant pollutant)
            {
                var pageModel = _createPollutantDetailsPage(pollutant);
                await _navigator.PushModalAsync(pageModel);
            }
        }

        /// <summary>
        /// With no forecast, the previous day summaries stay in place. Otherwise today and the next
        /// three calendar days are rebuilt from the same hourly list, and each day filters that
        /// list by its own date.
        /// </summary>
        private void CreateAirQualityDays()
        {
            if (AirQualityForecast == null)
            {
                return;
            }

            Today = new AirQualityForecastDay(DateTime.Today, AirQualityForecast, ContentService);
            Day1 = new AirQualityForecastDay(DateTime.Today.AddDays(1), AirQualityForecast, ContentService);
            Day2 = new AirQualityForecastDay(DateTime.Today.AddDays(2), AirQualityForecast, ContentService);
            Day3 = new AirQualityForecastDay(DateTime.Today.AddDays(3), AirQualityForecast, ContentService);
        }

        /// <summary>
        /// Summary of one calendar day of hourly air quality entries: the lowest and highest index
        /// and a category derived from the average.
        /// </summary>
        public class AirQualityForecastDay
        {
            public int MinAQI { get; private set; }

            public int MaxAQI { get; private set; }
            private readonly IReplicatedContentService _replicatedContentService;

            public AirQualityEnum AirQuality { get; private set; }

            public DateTime Date { get; private set; }

            /// <summary>
            /// Looks up a localized label keyed by the enum's day name, for example Label_Monday,
            /// and falls back to the default thread culture's day name. The enum value can index
            /// DayNames because both start at Sunday.
            /// </summary>
            public string DayOfWeek =>
                _replicatedContentService.GetStringOrDefault($"Label_{Date.DayOfWeek.ToString()}",
                    CultureInfo.DefaultThreadCurrentCulture.DateTimeFormat.DayNames[(int) Date.DayOfWeek]);

            public AirQualityForecastDay(DateTime time, IEnumerable<OutdoorAirQualityConditions> airQualityForecast, IReplicatedContentService replicatedContentService)
            {
                // Entry times are converted to local time before dates are compared. The query is
                // deferred, so Any, Min, Max and Average each re-evaluate it.
                airQualityForecast = airQualityForecast.Where(x => x.DateTime.ToLocalTime().Date == time.Date);
                // Date is set before the empty check so DayOfWeek still works for a day with no
                // entries. Such a day keeps MinAQI and MaxAQI at 0 and AirQuality at the enum's
                // zero value.
                Date = time;
                _replicatedContentService = replicatedContentService;
                if (!airQualityForecast.Any())
                {
                    return;
                }

                var min = airQualityForecast.Min(x => x.Index.Baqi.AtmoAqi);
                var max = airQualityForecast.Max(x => x.Index.Baqi.AtmoAqi);
                var average = airQualityForecast.Average(x => x.Index.Baqi.AtmoAqi);
                MinAQI = min;
                MaxAQI = max;
                // The average is divided by 20 and the cast truncates the result. For example,
                // entries of 30, 40 and 65 average 45, which gives 2.25 and the category value 2.
                AirQuality = (AirQualityEnum) (average / 20);
            }
        }
    }
}
