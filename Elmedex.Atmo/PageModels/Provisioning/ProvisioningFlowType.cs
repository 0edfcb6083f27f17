/*
 * Seven kinds of provisioning flow with implicit values 0 to 6, so Full is the default value.
 */
namespace Elmedex.Atmo.PageModels.Provisioning
{
    public enum ProvisioningFlowType
    {
        Full,
        WifiReset,
        ConnectToWifi,
        FactoryReset,
        BluetoothPairing,
        BluetoothPhysicalChallenge,
        Reconnect
    }
}
