using System.Reflection;
using Elmedex.ConEx.Services.Navigation;
using System;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Global
{
	/// <summary>
	/// Terms and conditions page model
	/// </summary>
	public class TermsAndConditionsPageModel : AtmoPageModel
	{
		private string _html;
        private readonly ICultureService _cultureService;
        private const string _resourcePrefix = "terms-";
        private const string _styleSheetResource = "SharedStyles.css";

        public override string AnalyticsSection => "durables details";
		public override string AnalyticsDetail => "legal information";

		/// <summary>
		/// Gets or sets the html of the terms and conditions page.
		/// </summary>
		public string Html
		{
			get { return _html; }
			set { this.SetProperty(ref _html, value); }
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elmedex.Atmo.PageModels.Global.TermsAndConditionsPageModel"/> class.
        /// </summary>
        /// <param name="navigator">Navigator.</param>
        /// <param name="alertService">Alert service.</param>
        /// <param name="analyticsService">Analytics service.</param>
        /// <param name="cultureservice">Culture service to help load the correct assets.</param>
        /// <param name="embeddedResourceService">Embedded resource service.</param>
        /// <param name="replicatedContentService">Replicated content service.</param>
		public TermsAndConditionsPageModel(
			INavigator navigator,
		    IAlertService alertService,
		    IAnalyticsService analyticsService,
		    ICultureService cultureservice,
            IEmbeddedResourceService embeddedResourceService,
		   IReplicatedContentService replicatedContentService) 
            : base(navigator, alertService, analyticsService, replicatedContentService)
		{
            _cultureService = cultureservice;
		    var culturePreference = _cultureService.GetCulturePreference();
            var assembly = Assembly.Load(new AssemblyName("Elmedex.Atmo"));

		    var cssContent = embeddedResourceService.GetEmbeddedResourceString(assembly, _styleSheetResource);
            var html = embeddedResourceService.GetEmbeddedResourceString(assembly, $"{_resourcePrefix}{culturePreference.Locale.LanguageCode}-{culturePreference.Locale.CountryCode.ToLowerInvariant()}.html");
            Html = string.Format(html, cssContent);
        }
	}
}
