/*
 * Scans with the legacy StartLeScan API for a fixed duration and returns each device heard once.
 * Service UUIDs filter the scan when they are given. The private callback collects results while
 * the scan runs, and its list is returned after the delay ends the scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.BLE;
using Android.Bluetooth;
using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    /// <summary>
    /// Old API levels sometimes report misleading discovery errors and don't support service filtering
    /// </summary>
    public class CompatBleAdapter : BaseBleAdapter
    {
        public override async Task<IList<IDiscoveredBleDevice>> ScanForDevicesAsync(TimeSpan scanDuration, CancellationToken cancellationToken = default, IList<string> serviceIds = null)
        {
            var callback = new LeScanCallback();

            // A null serviceIds list leaves uuids null, so the scan is not filtered by service.
            var uuids = serviceIds?.Select((item, index) => UUID.FromString(item)).ToArray();

            _adapter.StartLeScan(uuids, callback);

            // A cancelled token makes this delay throw OperationCanceledException, so no list is
            // returned.
            try
            {
                await Task.Delay(scanDuration, cancellationToken);
            }
            finally
            {
                if (IsEnabled)
                {
                    _adapter.StopLeScan(callback);
                }
            }

            return callback.Devices;
        }

        private class LeScanCallback : Java.Lang.Object, BluetoothAdapter.ILeScanCallback
        {
            public IList<IDiscoveredBleDevice> Devices { get; private set; } = new List<IDiscoveredBleDevice>();

            public void OnLeScan(BluetoothDevice bleDevice, int rssi, byte[] scanRecord)
            {
                var deviceId = BleDevice.DeviceIdFromAddress(bleDevice.Address);

                // Repeat advertisements from an address already listed are dropped, so each entry
                // keeps the RSSI and scan record of its first sighting.
                if (Devices.All(x => x.Id != deviceId))
                {
                    var discoveredDevice = new DiscoveredBleDevice(bleDevice, scanRecord, rssi);

                    Devices.Add(discoveredDevice);
                }
            }
        }
    }
}
