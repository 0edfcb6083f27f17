/*
 * Base page model that holds the navigation, alert, analytics and replicated-content services and
 * keeps the alert it last showed, so showing a new alert closes the previous one. The constructor
 * subscribes to culture-change messages and routes them to the overridable OnCultureChanged hook;
 * Dispose removes that subscription. Each time the page appears, a page view is recorded with
 * section and detail parameters merged with any metadata a subclass supplies.
 */
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elmedex.Atmo.PageModels
{
    public abstract class AtmoPageModel : BasePageModel
    {
        protected readonly INavigator _navigator;
        protected readonly IAlertService _alertService;
        protected readonly IAnalyticsService _analyticsService;

        public IReplicatedContentService ReplicatedContentService { get; set; }
        
        /// <summary>
        /// Set by ShowAlert and cleared by HideAlert; when non-null it refers to an alert shown
        /// through this model that has not yet been closed here.
        /// </summary>
        protected IAlertViewModel _currentAlert;

        protected AtmoPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService)
        {
            _navigator = navigator;
            _alertService = alertService;
            _analyticsService = analyticsService;
            ReplicatedContentService = replicatedContentService;

            // The handler ignores the sender and the new culture and only calls OnCultureChanged;
            // the subscription stays attached to this instance until Dispose runs.
            SafeMessagingCenter.Subscribe<ConEx.Services.Culture.ICultureService, System.Globalization.CultureInfo>(this, "CurrentCultureChanged", (_, __)
                => OnCultureChanged(), null);
        }

        protected virtual void OnCultureChanged()
        { }

        #region Alerts

        public void HideAlert()
        {
            if (_currentAlert != null) 
            { 
                _currentAlert.Close();
                _currentAlert = null;
            }
        }

        /// <summary>
        /// Always returns true; the previous alert is closed before the new one is displayed and
        /// remembered.
        /// </summary>
        protected virtual bool ShowAlert<T>(T alertViewModel, Dictionary<string, object> info = null)
            where T : class, IAlertViewModel
        {
            HideAlert();

            _alertService.DisplayAlert(alertViewModel, info);
            _currentAlert = alertViewModel;

            return true;
        }

        #endregion

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // TrackPageView is not awaited, so OnAppearing returns before the view is tracked.
            TrackPageView();
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
        }

        public async Task TrackPageView()
        {
            if (AnalyticsTracked == false)
                return;

            var defaultParameters = new Dictionary<string, object>
            {
                { "page_name", AnalyticsSection },
                { "page_category", AnalyticsDetail }
            };

            var defaultUserParameters = await GetMetadata();

            // Grouping by key and keeping the last value lets metadata win on a clash, e.g.
            // metadata page_name "X" replaces AnalyticsSection.
            var parameters = defaultParameters.Concat(defaultUserParameters)
                                              .GroupBy(d => d.Key)
                                              .ToDictionary(d => d.Key, d => d.Last().Value);

            _analyticsService.TrackView($"{AnalyticsSection}: {AnalyticsDetail}", parameters);
        }

        /// <summary>
        /// The default supplies no extra parameters; subclasses override it to add metadata to
        /// page-view events.
        /// </summary>
        public virtual Task<IDictionary<string, object>> GetMetadata()
            => Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>());

        public override void Dispose()
        {
            // Uses the same sender type, argument type and message name as the constructor's
            // subscription so the matching one is removed.
            SafeMessagingCenter.Unsubscribe<ConEx.Services.Culture.ICultureService, System.Globalization.CultureInfo>(this, "CurrentCultureChanged");
            base.Dispose();
        }
    }
}
