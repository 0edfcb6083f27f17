/*
 * Runs the provisioning flow service through one pairing flow and checks its state. The
 * unit-restart alert reaches the alert service only once until a connect. Starting a new flow
 * clears the registration, prompt and alert flags and keeps the new serial number. Alerts are
 * recorded rather than shown, and text lookups answer with their own keys.
 */
using System.Collections.Generic;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Services;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Persistence;
using Xunit;

namespace Elmedex.Tests.AtmoApp
{
    public class ProvisioningFlowTests
    {
        [Fact]
        public void The_restart_alert_shows_once_per_connection_and_a_new_flow_starts_clean()
        {
            var alerts = new RecordingAlerts();
            var flow = new ProvisioningFlowService(null, alerts, new KeyContent());

            flow.SetProvisioningFlowState("SKY0001", ProvisioningFlowType.BluetoothPairing);
            flow.OnRegistrationPromptDisplayed();
            flow.OnRegister();
            // The second request finds the alert already shown and adds nothing, so exactly one
            // alert is recorded.
            flow.ShowUnitRestartRequiredAlert(null);
            flow.ShowUnitRestartRequiredAlert(null);
            Assert.Single(alerts.Shown);

            var state = flow.GetProvisioningFlowState();
            Assert.Equal("SKY0001", state.SerialNumberInQuestion);
            Assert.Equal(ProvisioningFlowType.BluetoothPairing, state.CurrentProvisioningFlowType);
            Assert.True(state.IsRegistering && state.IsRegistrationPromptDisplayed && state.IsUnitRestartRequiredAlertShown);

            // The connect clears the shown flag, so the next request records a second alert.
            flow.OnConnect();
            flow.ShowUnitRestartRequiredAlert(null);
            Assert.Equal(2, alerts.Shown.Count);

            // Starting a flow for another unit resets all three flags, and the serial number now
            // comes from this call.
            flow.SetProvisioningFlowState("SKY0002", ProvisioningFlowType.Full);
            state = flow.GetProvisioningFlowState();
            Assert.False(state.IsRegistering || state.IsRegistrationPromptDisplayed || state.IsUnitRestartRequiredAlertShown);
            Assert.Equal("SKY0002", state.SerialNumberInQuestion);
        }

        sealed class RecordingAlerts : IAlertService
        {
            /// <summary>
            /// Only alerts passed as view models are recorded. The plain title-and-message overload
            /// does nothing, so those calls are not counted.
            /// </summary>
            public readonly List<IAlertViewModel> Shown = new List<IAlertViewModel>();
            public void DisplayAlert(string title, string message, string cancel) { }
            public void DisplayAlert<T>(T alertViewModel, Dictionary<string, object> info = null) where T : class, IAlertViewModel => Shown.Add(alertViewModel);
            public void CloseAlert<T>(T alertViewModel) where T : class, IAlertViewModel { }
        }
    }

    /// Content that answers each key with the key itself.
    sealed class KeyContent : ConExServicesDroid.Store<ReplicatedContent>, IReplicatedContentService
    {
        /// <summary>
        /// The default text is ignored, so no lookup ever falls back to it.
        /// </summary>
        public string GetStringOrDefault(string contentId, string defaultText) => contentId;
        public string GetString(string contentId) => contentId;
        /// <summary>
        /// Every key counts as present, so the flow never takes a missing-content path.
        /// </summary>
        public bool DoesContentExist(string contentId) => true;
    }
}
