/*
 * Android alert service: the shared base class does the alert work, and this class only decides
 * how an AlertView reaches the screen, by wrapping it in an AlertContainer and showing it.
 */
using System;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Droid.Alerts
{
    public class AlertService : BaseAlertService, IAlertService
    {
        public AlertService(Lazy<Page> page,
                            IViewFactory<AlertView> alertViewFactory,
                            INavigator navigator,
                            IAnalyticsService analyticsService) : base(page, alertViewFactory, navigator, analyticsService)
        {
        }

        protected override void DisplayAlert(AlertView alertView)
        {
            // Any exception from building or showing the dialog is swallowed, so a failed alert is
            // simply not shown and the caller is not told.
            try
            {
                var alert = new AlertContainer(alertView);
                alert.Show();
            }
            catch (Exception)
            {
            }
        }
    }
}
