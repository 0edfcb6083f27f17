/*
 * Backs the outdoor air quality map and turns taps on it into changes of SelectedLocation on the
 * shared OutdoorAirQualityViewModel. The constructor decides once whether the view should use
 * Mapbox. Choosing the current location copies CurrentLocation into the selection. Choosing a pin
 * looks up a matching entry among the recent locations and selects it, leaving the selection
 * unchanged when nothing matches. A close command pops the page off the regular navigation stack.
 */
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.OutdoorAirQuality
{
    public class OutdoorAirQualityExploreMapPageModel : AtmoPageModel
    {       
        public override bool AnalyticsTracked { get; } = true;

        public override string AnalyticsSection { get; } = "outdoor air quality";

        public override string AnalyticsDetail { get; } = "map";

        public IAsyncCommand SelectCurrentLocation { get; private set; }
        public IAsyncCommand SelectLocation { get; private set; }
        public IAsyncCommand CloseView { get; private set; }

        public OutdoorAirQualityViewModel OutdoorAirQuality { get; private set; }

        /// <summary>
        /// Set once in the constructor and raises change notification through SetProperty.
        /// </summary>
        public bool UseMapbox { get { return _useMapbox; } set { SetProperty(ref _useMapbox, value); } }
        private bool _useMapbox = false;

        public OutdoorAirQualityExploreMapPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IReplicatedContentService replicatedContentService, ICultureService cultureService, IAsyncCommandFactory createCommand, OutdoorAirQualityViewModel outdoorAirQuality)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            SelectCurrentLocation = createCommand(Perform_SelectCurrentLocation);
            SelectLocation = createCommand(Perform_SelectLocation);

            // Mapbox is chosen on Android devices without Google Play, or when the country
            // preference equals uppercase "CN" exactly. The device map service is resolved through
            // DependencyService, so a platform implementation must be registered.
            UseMapbox = DependencyService.Get<IDeviceMapService>().IsAndroidAndGooglePlayNotAvailable() || cultureService.GetCountryPreference() == "CN";
            CloseView = createCommand(Perform_CloseView);
            OutdoorAirQuality = outdoorAirQuality;
        }

        /// <summary>
        /// Adds nothing beyond the base behaviour.
        /// </summary>
        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
        }

        private async Task Perform_SelectCurrentLocation(object parameter, CancellationToken cancellationToken)
        {
            // The same CurrentLocation object becomes the selection.
            OutdoorAirQuality.SelectedLocation = OutdoorAirQuality.CurrentLocation;
        }

        private async Task Perform_SelectLocation(object parameter, CancellationToken cancellationToken)
        {
            // A null parameter or anything other than a LocationPin is ignored.
            var locationPin = parameter as Shared.LocationPin;
            if (locationPin == null)
            {
                return;
            }

            // Only the Recent list is searched. A match needs exact equality of both double
            // coordinates, the type and the name, so a pin must carry the same values as the
            // stored entry. For example, a pin at 51.5 that was stored as 51.50001 will not match.
            var recentLocation = OutdoorAirQuality.LocationList.Recent.FirstOrDefault(x =>
                   x.Latitude == locationPin.Latitude && x.Longitude == locationPin.Longitude &&
                   x.LocationType == locationPin.LocationType && x.PlaceName == locationPin.Name);

            if (recentLocation == null)
            {
                return;
            }

            OutdoorAirQuality.SelectedLocation = recentLocation;
        }

        private async Task Perform_CloseView(object parameter, CancellationToken cancellationToken)
        {
            // Uses PopAsync rather than PopModalAsync, so this page is expected to be pushed onto
            // the regular stack.
            await _navigator.PopAsync();
        }
    }
}
