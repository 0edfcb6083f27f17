/*
 * Base view model for outdoor air quality screens. It keeps the injected air-quality, content,
 * navigation and culture services for subclasses. It exposes a command that opens a URL read from
 * replicated content, and it forwards map tile requests to the air-quality service. The
 * constructor also sets UseMapbox once, from the device map service and the user's country
 * preference.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.ViewModels.OutdoorAirQuality
{
    public abstract class BaseOutdoorAirQualityViewModel : RefreshableViewModel
    {
        /// <summary>
        /// Key looked up in replicated content to get the URL that ShowBreezometerSource opens.
        /// </summary>
        internal const string BreezometerUrlKey = "Url_Breezometer";

        private bool _useMapbox;
        protected readonly IOutdoorAirQualityService _outdoorAirQualityService;
        protected readonly IExternalNavigator _externalNavigator;
        protected readonly IReplicatedContentService _contentService;
        protected readonly ICultureService _cultureService;

        public bool UseMapbox
        {
            get => _useMapbox;
            set => SetProperty(ref _useMapbox, value);
        }

        public IAsyncCommand ShowBreezometerSource { get; private set; }

        /// <summary>
        /// Exposes the private tile method as an OnDownloadTile delegate, so a map control can ask
        /// for tile bytes by x, y and zoom without seeing the service.
        /// </summary>
        public OnDownloadTile DownloadTile => DownloadTile_Impl;

        protected BaseOutdoorAirQualityViewModel(
            IAsyncCommandFactory createCommand,
            IReplicatedContentService contentService, 
            IExternalNavigator externalNavigator, 
            ICultureService cultureService, 
            IOutdoorAirQualityService airQualityService)
            : base(createCommand)
        {
            _cultureService = cultureService;
            _contentService = contentService;
            _externalNavigator = externalNavigator;
            _outdoorAirQualityService = airQualityService;

            ShowBreezometerSource = createCommand(Perform_ShowBreezometerSource);
            // True when the device map service reports Android without Google Play, or when the
            // country preference equals "CN" exactly; the string comparison is case-sensitive.
            UseMapbox = DependencyService.Get<IDeviceMapService>().IsAndroidAndGooglePlayNotAvailable() || _cultureService.GetCountryPreference() == "CN";
        }

        private Task Perform_ShowBreezometerSource(object parameter, CancellationToken cancellationToken)
        {
            // When the content string is null, empty or whitespace, nothing is opened and the
            // command still completes normally.
            var breezometerUrl = _contentService.GetString(BreezometerUrlKey);
            if (!String.IsNullOrWhiteSpace(breezometerUrl))
                _externalNavigator.NavigateToUrl(breezometerUrl);

            // The work is synchronous, so an already-completed task is returned.
            return Task.FromResult<object>(null);
        }

        private Task<byte[]> DownloadTile_Impl(int x, int y, int zoom)
        {
            return _outdoorAirQualityService.DownloadTileAsync(x, y, zoom);
        }
    }
}
