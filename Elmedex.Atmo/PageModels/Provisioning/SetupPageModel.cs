/*
 * Base for every step of the setup flow. At construction it saves the provisioning flow type and
 * keeps the unit view model and the flow service. It exposes a Restart command that hides any
 * alert and returns the flow to its first step. While a step is shown, between OnAppearing and
 * OnDisappearing, it listens for the unit's Bluetooth connection dropping and then shows an alert
 * that cannot be closed, whose button runs Restart.
 */
using System;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Provisioning
{
    public abstract class SetupPageModel : AtmoPageModel
    {
        #region Properties

        public AtmoUnitType UnitType => atmoUnit.UnitType;

        public ICommand Restart { get; private set; }

        /// <summary>
        /// Read by the container so that OnAppearing is not called twice on a step that is already
        /// showing.
        /// </summary>
        public bool HasAppeared { get; private set; }

        #endregion

        #region Services

        protected readonly IAtmoUnitViewModel atmoUnit;
        protected readonly IProvisioningFlowService _provisioningService;
        protected readonly ProvisioningFlowType _flowType;
        protected readonly ISetupFlowService _setupFlowService;

        #endregion

        protected SetupPageModel(INavigator navigator,
            IAlertService alertService,
            IAnalyticsService analyticsService,
            IReplicatedContentService replicatedContentService,
            IProvisioningFlowService provisioningService,
            ISetupFlowService setupFlowService,
            IAtmoUnitViewModel atmoUnit)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _provisioningService = provisioningService;
            _setupFlowService = setupFlowService;

            var flowState = _provisioningService.GetProvisioningFlowState();
            // Saved once at construction, so later changes to the flow state are not reflected in
            // this field.
            _flowType = flowState.CurrentProvisioningFlowType;

            this.atmoUnit = atmoUnit;

            Restart = new Command(Perform_Restart);
        }

        #region Lifecycle

        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            HasAppeared = true;

            if (atmoUnit != null)
            {
                var bleDevice = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
                if (bleDevice != null)
                {
                    // The subscription lasts only while the step is shown; OnDisappearing removes
                    // it, so only the visible step reacts to a disconnection.
                    bleDevice.Disconnected += BleUnitDisconnected;
                }
            }
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);

            HasAppeared = false;

            if (atmoUnit != null)
            {
                var bleDevice = atmoUnit.GetBleConnected<IBleConnectedAtmoUnit>();
                if (bleDevice != null)
                {
                    bleDevice.Disconnected -= BleUnitDisconnected;
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// The alert is hidden first, then the container drops every step after the first and shows
        /// that step.
        /// </summary>
        protected virtual void Perform_Restart()
        {
            HideAlert();
            _setupFlowService.Restart();
        }

        #endregion

        #region Connected Things

        protected virtual void BleUnitDisconnected(object sender, EventArgs e)
        {
            // CanClose is false, so the restart button is the only way to dismiss the alert.
            var alert = new CommandAlertViewModel("pairing", "bluetooth unexpected disconnection")
            {
                ButtonCommand = Restart,
                ButtonText = ReplicatedContentService.GetString("Alert_Button_BleDisconnected"),
                CanClose = false,
                Heading = ReplicatedContentService.GetString("Alert_Title_BleDisconnected"),
                Message = ReplicatedContentService.GetString("Alert_Message_BleDisconnected")
            };

            ShowAlert(alert);
        }

        #endregion
    }
}
