using System;
using System.Reflection;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Global
{
    public class PrivacyPolicyPageModel : AtmoPageModel
    {
        /// <summary>
        /// Html.
        /// </summary>
        private string _html;

        private readonly ICultureService _cultureService;

        /// <summary>
        /// Gets the analytics section.
        /// </summary>
        public override string AnalyticsSection => "durables details";

        /// <summary>
        /// Gets the analytics detail.
        /// </summary>
        public override string AnalyticsDetail => "legal information";

        /// <summary>
        /// Gets or sets the privacy policy text.
        /// </summary>
        /// <value>The Html.</value>
        public string Html
        {
            get
            {
                return this._html;
            }

            set
            {
                this.SetProperty(ref this._html, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the PrivacyPolicyPageModel class.
        /// </summary>
        /// <param name="navigator">Navigator instance.</param>
        /// <param name="alertService">The alert service.</param>
        /// <param name="analyticsService">Analytics service.</param>
        /// <param name="cultureservice">Culture service.</param>
        /// <param name="embeddedResourceService">Embedded resource service.</param>
        /// <param name="replicatedContentService">Replicated content service.</param>
        public PrivacyPolicyPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            ICultureService cultureservice,
            IEmbeddedResourceService embeddedResourceService,
            IReplicatedContentService replicatedContentService)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            this._cultureService = cultureservice;
            var pref = this._cultureService.GetCulturePreference();
            var sharedStylesCss = embeddedResourceService.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Elmedex.Atmo")), "SharedStyles.css");
            var html = embeddedResourceService.GetEmbeddedResourceString(Assembly.Load(new AssemblyName("Elmedex.Atmo")), "privacy-" + pref.Locale.LanguageCode + "-" + pref.Locale.CountryCode.ToLowerInvariant() + ".html");

            this.Html = string.Format(html, sharedStylesCss);
        }
    }
}
