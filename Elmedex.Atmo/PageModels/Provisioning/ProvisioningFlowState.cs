/*
 * Mutable state for one provisioning run: the flow type starts as Full, the serial number starts
 * empty rather than null, and three flags start false.
 */
namespace Elmedex.Atmo.PageModels.Provisioning
{
    public class ProvisioningFlowState
    {
        public ProvisioningFlowType CurrentProvisioningFlowType { get; set; }

        public string SerialNumberInQuestion { get; set; }

        public bool IsUnitRestartRequiredAlertShown { get; set; }

        public bool IsRegistrationPromptDisplayed { get; set; }

        public bool IsRegistering { get; set; }

        public ProvisioningFlowState() 
        {
            CurrentProvisioningFlowType = ProvisioningFlowType.Full;
            SerialNumberInQuestion = string.Empty;
        }
    }
}
