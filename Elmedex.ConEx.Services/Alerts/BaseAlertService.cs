/*
 * Shows alerts on a page that is created only when first needed, and records each view-model alert
 * as an analytics view. DisplayAlert<T> first logs the view, then gets a view for the model from
 * the view factory and sets its parent to the page. It then wires two self-removing handlers so
 * that a close on either side closes the other. Last, it queues the subclass's
 * DisplayAlert(AlertView) on the main thread. Subclasses only decide how an already wired view is
 * presented.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Alerts
{
    public abstract class BaseAlertService : IAlertService
    {
        private readonly IViewFactory<AlertView> _alertViewFactory;
        /// <summary>
        /// Lazy, so no page has to exist when the service is constructed; the Page property builds
        /// it on first read and reuses it after that.
        /// </summary>
        private readonly Lazy<Page> _page;
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigator _navigator;

        protected BaseAlertService(Lazy<Page> page, IViewFactory<AlertView> alertViewFactory, INavigator navigator, IAnalyticsService analyticsService)
        {
            _page = page;
            _alertViewFactory = alertViewFactory;
            _analyticsService = analyticsService;
            _navigator = navigator;
        }

        protected Page Page => _page.Value;

        protected abstract void DisplayAlert(AlertView alertView);
        public void DisplayAlert(string title, string message, string cancel)
        {
            // The plain text dialog skips analytics, the view factory and the main-thread
            // dispatch, and runs on the caller's thread.
            Page.DisplayAlert(title, message, cancel);
        }
        public void DisplayAlert<T>(T alertViewModel, Dictionary<string, object> info = null) where T : class, IAlertViewModel
        {          
            // Tracking runs before Resolve, so the view is recorded even if resolving or showing
            // the alert fails later.
            TrackAlertEvent(alertViewModel, info);

            var alertView = _alertViewFactory.Resolve(alertViewModel);
            alertView.Parent = Page;
            // To avoid recursion we only attach the close handling for the view and the viewmodel when the one or the other is triggered because of an user interaction.
            // When its the viewmodel which triggers the alert we close the view and counterwise close the viewmodel when the user fires the close request.
            EventHandler viewModelHandler = null;
            viewModelHandler = delegate
            {
                alertViewModel.CloseRequested -= viewModelHandler;
                alertView.Close();
            };
            alertViewModel.CloseRequested += viewModelHandler;

            EventHandler viewHandler = null;
            viewHandler = delegate
            {
                alertView.CloseRequest -= viewHandler;
                alertViewModel.Dispose();
            };

            alertView.CloseRequest += viewHandler;
            // The call only queues the work, so the method returns before the alert appears; both
            // close handlers are attached first so no close can be missed.
            Device.BeginInvokeOnMainThread(() => DisplayAlert(alertView));
        }

        public void CloseAlert<T>(T alertViewModel) where T : class, IAlertViewModel
        {
            // Asks the factory for a view for this model and closes whatever it returns. Whether
            // that is the view on screen depends on the factory.
            _alertViewFactory.Resolve(alertViewModel).Close();
        }

        private void TrackAlertEvent<T>(T alertViewModel, Dictionary<string, object> info) where T : class, IAlertViewModel
        {
            var trackingInfo = new Dictionary<string, object>() { { "page_section", alertViewModel.AnalyticsPageSection }, { "page_detail", alertViewModel.AnalyticsPageDetail } };
            info = info ?? new Dictionary<string, object>();
            // The model's two keys come first, then the caller's keys, and Last() keeps the later
            // value. For example, info {"page_detail":"x","id":1} gives page_section from the
            // model, page_detail "x" and id 1. A null info just adds nothing.
            var safeInfo = trackingInfo.Concat(info).GroupBy(d => d.Key).ToDictionary(d => d.Key, d => d.Last().Value);
            // The view name joins section and detail, for example "Settings: Reset".
            _analyticsService.TrackView(alertViewModel.AnalyticsPageSection + ": " + alertViewModel.AnalyticsPageDetail, safeInfo);
        }
    }
}
