/*
 * Page model for the unit's legal and certification details, giving the view one flag that is true
 * when the user's country preference is India. The analytics section and detail strings identify
 * the page to the analytics service.
 */
using System;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Domain.Extensions;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
    public class CertificationsPageModel : ConnectedUnitPageModel<IAtmoUnitViewModel>
    {
        private bool _isIndia;

        public override string AnalyticsSection => "durables details";

        public override string AnalyticsDetail => "legal information";

        public bool IsIndia
        {
            get => _isIndia;
            set => SetProperty(ref _isIndia, value);
        }

        public CertificationsPageModel(INavigator navigator, IAlertService alertService, IAnalyticsService analyticsService, IAtmoUnitViewModel atmoUnit, IDeviceHelper deviceHelper, 
            ICultureService cultureService, IReplicatedContentService replicatedContentService, 
            Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel, Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel)
            : base(navigator, alertService, analyticsService, atmoUnit, deviceHelper, replicatedContentService, createConnectToBluetoothAlertModel, createCloudUnitOfflineAlertModel)
        {
            // Read once at construction with an exact, case-sensitive match on "IN", so a later
            // change of country preference is not reflected until a new instance is created.
            IsIndia = cultureService.GetCountryPreference() == "IN";
        }
    }
}
