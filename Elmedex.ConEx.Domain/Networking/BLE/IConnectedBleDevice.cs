/*
 * Connected Bluetooth device that redeclares Rssi and AdvertisementData as settable. It adds
 * service discovery, where DiscoverServices returns nothing and results are reported through
 * ServiceDiscovered, plus service lookup by string or Guid and disconnection.
 */
using System;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public interface IConnectedBleDevice : IDiscoveredBleDevice, IBleDevice
    {
        int Rssi { get; set; }
        IAdvertisementData AdvertisementData { get; set; }
        event EventHandler<IService> ServiceDiscovered;

        bool HasServices();
        IService GetService(string uuid);
        IService GetService(Guid guid);
        void DiscoverServices();
        Task DisconnectAsync();
        event EventHandler Disconnected;
    }
}
