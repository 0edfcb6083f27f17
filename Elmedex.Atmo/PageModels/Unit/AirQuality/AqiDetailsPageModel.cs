/*
 * Backs a modal page that shows one set of outdoor air-quality conditions passed in by the caller.
 * Nothing is fetched here. The constructor stores the conditions and builds two async commands
 * through the injected factory. One command opens an external source URL read from replicated
 * content. The other closes the page by popping the modal stack.
 */
using System.Threading.Tasks;
using System.Threading;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;

namespace Elmedex.Atmo.PageModels.Unit.AirQuality
{
    public class AqiDetailsPageModel : AtmoPageModel
    {
        public override string AnalyticsSection => "outdoor air quality";

        public override string AnalyticsDetail => "air quality index";

        OutdoorAirQualityConditions _airQuality;

        /// <summary>
        /// SetProperty raises a change notification, so bindings refresh if the conditions are
        /// replaced after construction.
        /// </summary>
        public OutdoorAirQualityConditions AirQuality
        {
            set => SetProperty(ref _airQuality, value);

            get => _airQuality;
        }

        public IAsyncCommand ShowBreezometerSource { get; private set; }

        public IAsyncCommand Dismiss { get; private set; }

        readonly IExternalNavigator _externalNavigator;

        readonly IReplicatedContentService _contentService;

        public AqiDetailsPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService, IExternalNavigator externalNavigator, IReplicatedContentService contentService, OutdoorAirQualityConditions airQuality)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _externalNavigator = externalNavigator;
            _contentService = contentService;

            AirQuality = airQuality;

            ShowBreezometerSource = createCommand(Perform_ShowBreezometerSource);
            Dismiss = createCommand(Perform_Dismiss);
        }

        /// <summary>
        /// The link comes from replicated content under a fixed key. A null, empty or
        /// whitespace-only value skips navigation, so the command quietly does nothing when the key
        /// has no usable text.
        /// </summary>
        async Task Perform_ShowBreezometerSource(object parameter, CancellationToken cancellationToken)
        {
            var sourceUrl = _contentService.GetString("Url_Breezometer");

            if (!string.IsNullOrWhiteSpace(sourceUrl))
                _externalNavigator.NavigateToUrl(sourceUrl);
        }

        /// <summary>
        /// Pops the modal stack with animation. The page therefore has to have been pushed modally
        /// for this to close it.
        /// </summary>
        async Task Perform_Dismiss(object parameter, CancellationToken cancellationToken)
        {
            await _navigator.PopModalAsync(true);
        }
    }
}
