/*
 * Shows usage figures for a Sky unit on the durables details screen by wrapping the unit's
 * cloud-connected usage info in a SkyUsageViewModel.
 */
using System;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class SkyUsagePageModel : ConnectedUnitPageModel<ISkyUnitViewModel>
    {
        public override string AnalyticsSection => "durables details";
        public override string AnalyticsDetail => "durable usage";

        public SkyUsageViewModel Usage { get; private set; }

        public SkyUsagePageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, ISkyUnitViewModel skyUnit, IDeviceHelper deviceHelper, IReplicatedContentService replicatedContentService, Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel, Func<SkyUsageInfo, SkyUsageViewModel> skyUsageViewModelFactory) : base(navigator, alertService, analyticsService, skyUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            // The usage view model is built once, from the usage object present at construction;
            // if the unit later replaces that object, this page does not pick up the change.
            Usage = skyUsageViewModelFactory(_atmoUnit.CloudConnected.Usage);
        }
    }
}
