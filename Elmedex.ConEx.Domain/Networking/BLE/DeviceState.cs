/*
 * Connection states of a Bluetooth device; Disconnected is zero and therefore the default.
 */
namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public enum DeviceState
    {
        Disconnected,
        Connecting,
        Connected
    }
}
