/*
 * Device seen in a scan, with read-only signal strength and advertisement data.
 */
namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public interface IDiscoveredBleDevice : IBleDevice
    {
        int Rssi { get; }
        IAdvertisementData AdvertisementData { get; }
    }
}
