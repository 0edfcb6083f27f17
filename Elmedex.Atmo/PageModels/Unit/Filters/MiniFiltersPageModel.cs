/*
 * Page model for a mini unit's filters dashboard. It exposes the unit's filter view model and an
 * injected purchase-filters view model. It also decides whether ordering is offered, which the
 * shown code computes only once, in the constructor, so a later change to replicated content does
 * not update IsOrderAvailable.
 */
using System;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.PageModels.Unit.Filters
{
    public class MiniFiltersPageModel : ConnectedUnitPageModel<IMiniUnitViewModel>
    {
        bool _isOrderAvailable;
        public override string AnalyticsSection => "filters";
        public override string AnalyticsDetail => "atmosphere filters dashboard";

        public bool IsOrderAvailable
        {
            get { return _isOrderAvailable; }
            private set { SetProperty(ref _isOrderAvailable, value); }
        }

        /// <summary>
        /// Read through _atmoUnit on every get, so it always reflects the unit handed to the base
        /// constructor rather than a copy taken here.
        /// </summary>
        public FilterViewModel Filter => _atmoUnit.Filter;
        public PurchaseFiltersViewModel PurchaseFilters { get; private set; }

        public MiniFiltersPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IMiniUnitViewModel atmoUnit, IDeviceHelper deviceHelper, IReplicatedContentService replicatedContentService,
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel, PurchaseFiltersViewModel purchaseFilters)
            : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            PurchaseFilters = purchaseFilters;
            // Runs after the base constructor, which receives the replicated content service that
            // this method reads from.
            SetOrderEnabledValue();
        }

        private void SetOrderEnabledValue()
        {
            // A missing (null) or empty order link gives false, so ordering is offered only when
            // content supplies a non-empty value for this key.
            IsOrderAvailable = !string.IsNullOrEmpty(ReplicatedContentService.GetString("Uri_Filter_Order_ThreeInOne"));
        }
    }
}
