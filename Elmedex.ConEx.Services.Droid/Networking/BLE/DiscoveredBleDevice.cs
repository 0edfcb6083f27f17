/*
 * Snapshot of a device seen in a scan. The base class fixes the address-derived Id and the name,
 * and each constructor stores the signal strength together with an AdvertisementData built from
 * whichever form of scan record the caller has.
 */
using Elmedex.ConEx.Domain.Networking.BLE;

using Android.Bluetooth;
using Android.Bluetooth.LE;

using IDiscoveredBleDevice = Elmedex.ConEx.Domain.Networking.BLE.IDiscoveredBleDevice;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class DiscoveredBleDevice : BleDevice, IDiscoveredBleDevice
    {
        #region Constructors

        public DiscoveredBleDevice(BluetoothDevice nativeDevice, ScanRecord scanRecord, int rssi)
            : base(nativeDevice)
        {
            AdvertisementData = new AdvertisementData(scanRecord);
            Rssi = rssi;

        }

        public DiscoveredBleDevice(BluetoothDevice nativeDevice, byte[] scanRecord, int rssi)
            : base(nativeDevice)
        {
            AdvertisementData = new AdvertisementData(scanRecord);
            Rssi = rssi;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the value passed in at discovery and never changes afterwards.
        /// </summary>
        public int Rssi { get; private set; }

        public IAdvertisementData AdvertisementData { get; private set; }

        #endregion
    }
}
