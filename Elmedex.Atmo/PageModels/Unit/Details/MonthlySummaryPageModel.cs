/*
 * Pages through monthly metric summaries for one unit. Initialize turns a list of metrics into one
 * MonthlySummaryViewModel per month and sets the current index. The two commands move that index
 * by one within bounds and raise scroll events for the view to act on.
 */
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class MonthlySummaryPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        private readonly IReplicatedContentService _contentService;
        private readonly ICultureService _cultureService;

        public override string AnalyticsSection => "durables details";

        public override string AnalyticsDetail => "monthly summary";

        public IList<MonthlySummaryViewModel> Metrics { get; set; }
        /// <summary>
        /// This is an index into Metrics, which holds the metrics in reverse order, not an index
        /// into the list given to Initialize.
        /// </summary>
        public int CurrentMonthlySummaryIndex { get; set; }
        public ICommand SwitchToNextMonth { get; set; }
        public ICommand SwitchToPreviousMonth { get; set; }
        public event EventHandler ScrollToNextMonth;
        public event EventHandler ScrollToPreviousMonth;

        public MonthlySummaryPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAtmoUnitViewModel atmoUnit,
            IDeviceHelper deviceHelper,
            IReplicatedContentService replicatedContentService,
            Func<IAtmoUnitViewModel, ViewModels.Alerts.ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
            Func<IAtmoUnitViewModel, ViewModels.Alerts.CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel, ICultureService cultureService) :
            base(
            navigator,
            alertService,
            analyticsService,
            atmoUnit,
            deviceHelper,
            replicatedContentService,
            createConnectToBluetoothAlertModel,
            createCloudUnitOfflineAlertModel)
        {
            _contentService = replicatedContentService;
            _cultureService = cultureService;
            // The list is created here so that Initialize can clear and refill the same instance.
            Metrics = new List<MonthlySummaryViewModel>();
            SwitchToNextMonth = new Command(Perform_SwitchToNextMonth);
            SwitchToPreviousMonth = new Command(Perform_SwitchToPreviousMonth);
        }

        public void Initialize(List<MetricItem> metrics)
        {
            // Clearing first lets Initialize be called again without keeping entries from an
            // earlier call.
            Metrics.Clear();
            if (metrics == null || metrics.Count == 0)
            {
                // A null or empty list still yields one placeholder entry with Period 0 and no
                // next or previous month, so the pager always has one item.
                MetricItem blankMetric = new MetricItem() { Period = 0 };
                Metrics.Add(new MonthlySummaryViewModel(blankMetric, 0, metrics, _atmoUnit.ThingType, _contentService, _cultureService, false, false, true));
                this.CurrentMonthlySummaryIndex = 0;
            }
            else
            {
				// Walking backwards reverses the order. With 3 metrics, Metrics becomes [m2, m1,
				// m0], and the flags are computed from each item's index in the original list: m2
				// has no next month, and m0 has no previous month.
				for (int iMetric = metrics.Count - 1; iMetric > -1; iMetric--)
				{
					bool hasNextMonth = iMetric + 1 <= metrics.Count - 1;
					bool hasPreviousMonth = iMetric - 1 >= 0;
					Metrics.Add(new MonthlySummaryViewModel(metrics[iMetric], iMetric, metrics, _atmoUnit.ThingType, _contentService, _cultureService, hasNextMonth, hasPreviousMonth, false));
				}
				// With 3 metrics the index is 2, the last slot in Metrics, which holds metrics[0].
				this.CurrentMonthlySummaryIndex = metrics.Count - 1;
            }
        }

        private void Perform_SwitchToPreviousMonth()
        {
            // The index stops at 0. The event below is raised even when the index did not move.
            if (CurrentMonthlySummaryIndex - 1 >= 0)
                CurrentMonthlySummaryIndex -= 1;
            // The event is invoked without a null check, so a handler must be attached before the
            // command runs.
            ScrollToPreviousMonth(this, null);
        }

        private void Perform_SwitchToNextMonth()
        {
            // The index stops at the last entry. As with the previous-month command, the scroll
            // event is raised anyway and needs a handler attached.
            if (CurrentMonthlySummaryIndex + 1 <= Metrics.Count - 1)
                CurrentMonthlySummaryIndex += 1;
            ScrollToNextMonth(this, null);
        }
    }
}
