/*
 * Bluetooth adapter states; Unknown is zero, so an unset value reads as Unknown.
 */
namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public enum BleConnectivityStatus
    {
        Unknown = 0,
        PoweredOn = 1,
        PoweredOff = 2,
        Resetting = 3,
        Unauthorized = 4,
        Unsupported = 5,
    }
}
