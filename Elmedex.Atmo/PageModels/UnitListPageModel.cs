/*
 * Concrete unit-list page model that forwards every dependency to BaseUnitListPageModel, in the
 * base constructor's parameter order, and adds only the outdoor air quality glance view model.
 */
using Elmedex.Atmo.Services.Abstract;
using Xamarin.Forms;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.PageModels.Unit.AirQuality;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Persistence;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Permissions;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.Atmo.Services.Content;
using System;
using System.Collections.Generic;

namespace Elmedex.Atmo.PageModels
{
    public class UnitListPageModel : BaseUnitListPageModel
    {
        /// <summary>
        /// Most parameters are Func factories that build a page or alert model from a unit view
        /// model on demand; for example, the sky and mini dashboard factories take
        /// ISkyUnitViewModel and IMiniUnitViewModel. The physical access challenge container
        /// factory is nested: it takes a function from a setup flow service to a challenge page
        /// model and returns the container page model built around it. A new dependency has to
        /// appear both here and in the argument list passed to base, at the matching position.
        /// </summary>
        public UnitListPageModel(
            INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IAsyncCommandFactory createCommand,
            IDelayedRetryAsyncCommandFactory createDelayedRetryCommand,
            Func<ISkyUnitViewModel, SkyDashboardPageModel> skyDashboardPageModelFactory,
            Func<IMiniUnitViewModel, MiniDashboardPageModel> miniDashboardPageModelFactory,
            Func<IAtmoUnitViewModel, EditNameLocationPageModel> editNameLocationPageModelFactory,
            IAtmoUnitListService unitListService,
            IExternalNavigator externalNavigator,
            IStoredAtmoUnitsService atmoStorageService,
            IDeviceHelper deviceHelper,
            IProvisioningFlowService provisioningFlowService,
            IReplicatedContentService replicatedContentService,
            IDismissibleAlertStorageService dismissibleAlertService,
            ICultureService cultureService,
            Func<ISetupFlowService, IAtmoUnitViewModel, PhysicalAccessChallengePageModel> physicalAccessChallengePageModelFactory,
            Func<Func<ISetupFlowService, PhysicalAccessChallengePageModel>, SetupContainerPageModel<PhysicalAccessChallengePageModel>> physicalAccessChallengeContainerPageModelFactory,
            Func<IAtmoUnitViewModel, IndoorAirQualityPageModel> createIndoorAirQualityPageModel,
            AppUpdateViewModel appUpdate,
            ILocationPermissionsService locationPermissionsService,
            Func<IList<AlertActionViewModel>, CustomerSupportAlertViewModel> createCustomerServiceAlert,
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
            Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel,
            OutdoorAirQualityGlanceViewModel oaqViewModel,
            IAppWalkthroughService appWalkthroughService,
            Func<IAtmoUnitViewModel, MonthlySummaryPageModel> monthlySummaryPageModelFactory,
            IProductAvailabilityService productAvailabilityService
            ) : base(
            navigator,
            alertService,
            analyticsService,
            createCommand,
            createDelayedRetryCommand,
            skyDashboardPageModelFactory,
            miniDashboardPageModelFactory,
            editNameLocationPageModelFactory,
            unitListService,
            externalNavigator,
            atmoStorageService,
            deviceHelper,
            provisioningFlowService,
            replicatedContentService,
            dismissibleAlertService,
            cultureService,
            physicalAccessChallengePageModelFactory,
            physicalAccessChallengeContainerPageModelFactory,
            createIndoorAirQualityPageModel,
            appUpdate,
            locationPermissionsService,
            createCustomerServiceAlert,
            createConnectToBluetoothAlertModel,
            createCloudUnitOfflineAlertModel,
            appWalkthroughService,
            monthlySummaryPageModelFactory,
            productAvailabilityService)
        {
            // oaqViewModel is the only argument not handed to the base, and it is assigned only
            // after the base constructor has run.
            OaqModel = oaqViewModel;
        }
    }
}
