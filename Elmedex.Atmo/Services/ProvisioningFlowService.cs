/*
 * Keeps one mutable record of the provisioning flow in progress and hands callers only copies of
 * it. The record holds the unit's serial number, the flow type and flags for the restart alert,
 * the registration prompt and registration. SetProvisioningFlowState starts a flow by clearing
 * every flag, and the On… methods then set or clear single flags as the flow moves on.
 * ShowUnitRestartRequiredAlert uses the restart flag to show one alert that cannot be closed.
 * OnConnect or a new SetProvisioningFlowState clears that flag so the alert can appear again.
 */
using System;
using System.Text;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services
{
    public class ProvisioningFlowService : IProvisioningFlowService
    {
        private readonly INavigator _navigator;
        private readonly IAlertService _alertService;
        private readonly IReplicatedContentService _contentService;
        /// <summary>
        /// Created once in the constructor and never replaced, so it also serves as the lock object
        /// in ShowUnitRestartRequiredAlert.
        /// </summary>
        private readonly ProvisioningFlowState _provisioningFlowState;

        public int NumOtherUsersOverride { get; set; }

        public ProvisioningFlowService(INavigator navigator,
            IAlertService alertService,
            IReplicatedContentService contentService)
        {
            _navigator = navigator;
            _alertService = alertService;
            _contentService = contentService;
            _provisioningFlowState = new ProvisioningFlowState();
        }

        /// <summary>
        /// Returns a fresh copy, so callers can read the five fields but cannot change the
        /// service's own state.
        /// </summary>
        public ProvisioningFlowState GetProvisioningFlowState()
        {
            return new ProvisioningFlowState
            {
                CurrentProvisioningFlowType =  _provisioningFlowState.CurrentProvisioningFlowType,
                SerialNumberInQuestion = _provisioningFlowState.SerialNumberInQuestion,
                IsUnitRestartRequiredAlertShown = _provisioningFlowState.IsUnitRestartRequiredAlertShown,
                IsRegistrationPromptDisplayed = _provisioningFlowState.IsRegistrationPromptDisplayed,
                IsRegistering = _provisioningFlowState.IsRegistering
            };
        }

        /// <summary>
        /// Begins a new flow: the serial number and type are replaced and all three flags go back
        /// to false, whatever the previous flow left set.
        /// </summary>
        public void SetProvisioningFlowState(string serialNumber, ProvisioningFlowType provisioningFlowType)
        {
            _provisioningFlowState.IsUnitRestartRequiredAlertShown = false;
            _provisioningFlowState.IsRegistrationPromptDisplayed = false;
            _provisioningFlowState.CurrentProvisioningFlowType = provisioningFlowType;
            _provisioningFlowState.SerialNumberInQuestion = serialNumber;
            _provisioningFlowState.IsRegistering = false;
        }

        public void OnConnect()
        {
            _provisioningFlowState.IsUnitRestartRequiredAlertShown = false;
        }

        public void OnRegistrationPromptDisplayed()
        {
            _provisioningFlowState.IsRegistrationPromptDisplayed = true;
        }

        public void OnRegister()
        {
            _provisioningFlowState.IsRegistering = true;
        }

        public void ShowUnitRestartRequiredAlert(IBleConnectedAtmoUnit atmoUnit)
        {
            // The check and the set happen under one lock, so if two callers race, only the first
            // gets past here and a single alert is displayed.
            lock (_provisioningFlowState)
            {
                if (_provisioningFlowState.IsUnitRestartRequiredAlertShown)
                {
                    return;
                }
                _provisioningFlowState.IsUnitRestartRequiredAlertShown = true;
            }

            // Declared as null first so that the button's lambda can capture the variable and
            // close the very alert it belongs to.
            CommandAlertViewModel alert = null;
            alert = new CommandAlertViewModel("pairing", "unit needs restart")
            {
                Heading = _contentService.GetString("Alert_Title_UnitRestartRequired"),
                Message = _contentService.GetString("Alert_Message_UnitRestartRequired"),
                ButtonText = _contentService.GetString("Alert_Button_UnitRestartRequired"),
                ButtonCommand = new Xamarin.Forms.Command(async () =>
                {
                    // CanClose is false, so this button is the way out of the alert: it closes the
                    // alert, returns navigation to the root page, then disconnects the unit, in
                    // that order.
                    alert.Close();
                    await _navigator.PopToRootAsync(true);
                    await atmoUnit.DisconnectAsync();
                }),
                CanClose = false
            };

            _alertService.DisplayAlert(alert);
        }
    }
}
