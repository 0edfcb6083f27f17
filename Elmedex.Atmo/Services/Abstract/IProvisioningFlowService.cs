/*
 * Contract for tracking a provisioning flow. The state is set from a serial number and a
 * ProvisioningFlowType, and read back as a ProvisioningFlowState. The flow is notified through
 * OnConnect, OnRegistrationPromptDisplayed and OnRegister. The contract also shows a restart alert
 * for a BLE-connected unit and exposes a settable count override.
 */
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.PageModels.Provisioning;
using Xamarin.Forms;

namespace Elmedex.Atmo.Services.Abstract
{
    public interface IProvisioningFlowService
    {
        ProvisioningFlowState GetProvisioningFlowState();
        void SetProvisioningFlowState(string serialNumber, ProvisioningFlowType provisioningFlowType);

        void OnConnect();

        void OnRegistrationPromptDisplayed();

        void OnRegister();

        void ShowUnitRestartRequiredAlert(IBleConnectedAtmoUnit atmoUnit);

        int NumOtherUsersOverride { get; set; }
    }
}
