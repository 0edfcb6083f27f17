/*
 * Backs a modal page describing one outdoor pollutant, with an optional timestamp shown as text.
 * The constructor stores the pollutant and formats a supplied time into the DateTime string. It
 * also creates two commands: one opens an external source URL from replicated content, and one
 * pops the modal. The pollutant type is included in the analytics detail.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;

namespace Elmedex.Atmo.PageModels.Unit.AirQuality
{
    public class PollutantDetailsPageModel : AtmoPageModel
    {
        public override string AnalyticsSection => "outdoor air quality";

        /// <summary>
        /// Reads Pollutant.Type, so Pollutant must be non-null whenever analytics asks for this
        /// value.
        /// </summary>
        public override string AnalyticsDetail => $"{"pollutant details"}: {Pollutant.Type}";

        public Pollutant Pollutant { get; private set; }

        /// <summary>
        /// Holds preformatted text rather than a date value; it stays null when no time was passed
        /// to the constructor.
        /// </summary>
        public string DateTime
        {
            set => SetProperty(ref _dateTime, value);
            get => _dateTime;
        }

        public IAsyncCommand ShowBreezometerSource { get; private set; }

        public IAsyncCommand Dismiss { get; private set; }

        string _dateTime;

        readonly IExternalNavigator _externalNavigator;

        readonly IReplicatedContentService _contentService;

        public PollutantDetailsPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAsyncCommandFactory createCommand, IReplicatedContentService replicatedContentService, IExternalNavigator externalNavigator, IReplicatedContentService contentService, Pollutant pollutant, DateTime dateTime = default(DateTime))
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _externalNavigator = externalNavigator;
            _contentService = contentService;

            Pollutant = pollutant;

            // The default value stands for "no time given". Otherwise the value is converted to
            // the device's local zone, with an Unspecified kind treated as UTC. It is then
            // formatted with the invariant culture as month/day/year and 24-hour time, whatever
            // the user's locale.
            if (dateTime != default(DateTime))
                _dateTime = dateTime.ToLocalTime().ToString(CultureInfo.InvariantCulture);

            ShowBreezometerSource = createCommand(Perform_ShowBreezometerSource);
            Dismiss = createCommand(Perform_Dismiss);
        }

        async Task Perform_ShowBreezometerSource(object parameter, CancellationToken cancellationToken)
        {
            // An empty or whitespace-only link means the command does nothing.
            var sourceUrl = _contentService.GetString("Url_Breezometer");

            if (!string.IsNullOrWhiteSpace(sourceUrl))
                _externalNavigator.NavigateToUrl(sourceUrl);
        }

        async Task Perform_Dismiss(object parameter, CancellationToken cancellationToken)
        {
            // Closes the page with an animated modal pop; the page must have been pushed modally.
            await _navigator.PopModalAsync(true);
        }
    }
}
