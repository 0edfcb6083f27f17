/*
 * Backs the about screen: it shows a version label built from replicated content and app info, and
 * exposes an IsIndia flag taken from the stored country preference. A logo-tap command deletes the
 * local session database on every fifth tap. Content is set once, on the first Initialize call,
 * which OnAppearing triggers.
 */
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.PageModels.Startup
{
    public class LearnMorePageModel : AtmoPageModel
    {
        private string _appVersion;
        private IAppInfoService _appInfoService;
        /// <summary>
        /// Tap count for the logo command; it is reset to zero only after a deletion, so taps
        /// accumulate for the life of this instance.
        /// </summary>
        private int counter;
        private readonly ISession _session;
        public override string AnalyticsSection { get { return "launch"; } }
        public override string AnalyticsDetail { get { return "about atmosphere"; } }
        public string AppVersion
        {
            get { return _appVersion; }
            set { SetProperty(ref _appVersion, value); }
        }

        public bool IsIndia
        {
            get;
            private set;
        }

        public IAsyncCommand Handle_LogoTapped { get; set; }

        bool _initialized;

        public LearnMorePageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IAppInfoService appInfoService,
            IAsyncCommandFactory createCommand,
            ISession session,
            ICultureService cultureService)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _appInfoService = appInfoService;
            _session = session;
            Handle_LogoTapped = createCommand.Invoke(PerformClearLocalDatabase);
            // True only for an exact "IN" country preference; Initialize can also force it on.
            IsIndia = cultureService.GetCountryPreference()== "IN";
        }

        void SetContent()
        {
            // For example, a label of "Version ", version name 2.4 and build 118 give "Version 2.4
            // (118)".
            AppVersion = string.Format("{0}{1} ({2})",
                ReplicatedContentService.GetString("Label_AppVersion"), _appInfoService.VersionName, _appInfoService.VersionBuild);

        }
        //dev function provided for clearing session db
        public async Task PerformClearLocalDatabase(object param, CancellationToken cancellationToken)
        {
            // Taps 1 to 4 only count; the fifth deletes the database and the count restarts, so
            // the tenth tap deletes it again.
            counter++;
            if (counter == 5)
            {
                _session.DeleteDatabase();
                counter = 0;
            }
        }

        public void Initialize(string model=null)
        {
            //needed so classic call to pagemodel.OnAppearing (soon to be deprecated) doesn't call init multiple times. 
            if (_initialized) { return; }
            // A "sky-mini" model turns IsIndia on even when the country preference is not "IN".
            // OnAppearing passes null, so this applies only when Initialize is called with a model
            // before the first appearance.
            if (model == "sky-mini")
            {
                IsIndia = true;
            }
            SetContent();
            _initialized = true;
        }
        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            Initialize();
        }
        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
        }

    }
}
