/*
 * Page model for the main outdoor air quality screen. It exposes the injected
 * OutdoorAirQualityViewModel for binding and tracks analytics under the "outdoor air quality"
 * section with detail "main".
 */
namespace Elmedex.Atmo.PageModels.OutdoorAirQuality
{
    using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
    using Elmedex.ConEx.Services.Alerts;
    using Elmedex.ConEx.Services.Analytics;
    using Elmedex.ConEx.Services.Navigation;
    using Elmedex.ConEx.Services.Persistence;

    public class OutdoorAirQualityPageModel : AtmoPageModel
    {     
        /// <summary>
        /// The instance comes from the constructor and is set only there, since the setter is
        /// private.
        /// </summary>
        public OutdoorAirQualityViewModel OutdoorAirQuality { get; private set; }

        public override bool AnalyticsTracked { get; } = true;

        public override string AnalyticsSection { get; } = "outdoor air quality";

        public override string AnalyticsDetail { get; } = "main";

        public OutdoorAirQualityPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IReplicatedContentService replicatedContentService, OutdoorAirQualityViewModel outdoorAirQuality)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            OutdoorAirQuality = outdoorAirQuality;
        }
    }
}
