/*
 * Backs a modal page describing an available app update, built around the AppUpdateViewModel it is
 * given. Discard pops the modal. CanDismiss starts true and is recomputed on each appearance from
 * the update's urgency, becoming false for a critical update.
 */
using System;
using System.Threading.Tasks;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.ViewModels;
using Elmedex.ConEx.Domain.Models.AppUpdate;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Global
{
    public class AppUpdateDetailsPageModel : AtmoPageModel
    {
        public override string AnalyticsSection => "app update";

        public override string AnalyticsDetail => "update available";

        public IAsyncCommand Discard { get; private set; }

        /// <summary>
        /// Defaults to true, so dismissal counts as allowed until OnAppearing has checked the
        /// urgency.
        /// </summary>
        private bool _canDismiss = true;
        public bool CanDismiss
        {
            get => _canDismiss;
            set => SetProperty(ref _canDismiss, value);
        }

        public AppUpdateViewModel AppUpdate { get; private set; }

        public AppUpdateDetailsPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IAsyncCommandFactory createCommand,
            AppUpdateViewModel appUpdate) :
            base(navigator, alertService, analyticsService, replicatedContentService)
        {
            AppUpdate = appUpdate;
            Discard = createCommand(PerformDiscard);
        }

        private async Task PerformDiscard(object parameter, System.Threading.CancellationToken cancellationToken)
        {
            await _navigator.PopModalAsync();
        }

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);
            // Recomputed on every appearance: Critical gives false, and any other urgency gives
            // true.
            CanDismiss = AppUpdate.Urgency != Urgency.Critical;
        }
    }
}
