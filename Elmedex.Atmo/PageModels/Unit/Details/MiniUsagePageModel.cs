/*
 * Shows usage data for a mini unit. The connection, alerts and analytics handling comes from
 * ConnectedUnitPageModel, and the constructor builds the usage view model once from the unit's
 * cloud-connected usage info.
 */
using System;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class MiniUsagePageModel : ConnectedUnitPageModel<IMiniUnitViewModel>
    {
        public override string AnalyticsSection => "durables details";

        public override string AnalyticsDetail => "durable usage";

        public MiniUsageViewModel Usage { get; private set; }

        public MiniUsagePageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IMiniUnitViewModel miniUnit,
            IDeviceHelper deviceHelper,
            IAsyncCommandFactory createCommand,
            IReplicatedContentService replicatedContentService,
            Func<IAtmoUnitViewModel, ViewModels.Alerts.ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
            Func<IAtmoUnitViewModel, ViewModels.Alerts.CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel,
            Func<Domain.Models.Things.MiniUsageInfo, MiniUsageViewModel> miniUsageViewModelFactory)
            : base(
                navigator,
                alertService,
                analyticsService,
                miniUnit,
                deviceHelper,
                replicatedContentService,
                createConnectToBluetoothAlertModel,
                createCloudUnitOfflineAlertModel)
        {
            // This relies on the base constructor having already stored the unit in _atmoUnit.
            // Usage is set only here, so it reflects the usage info as it was when the page model
            // was created.
            this.Usage = miniUsageViewModelFactory(_atmoUnit.CloudConnected.Usage);
        }
    }
}
