/*
 * Runs a timed Bluetooth LE scan and returns the devices seen, one entry per device id. A private
 * ScanCallback collects results while the scan runs. The scan stops at the end of the duration or
 * on cancellation, and the callback's list is then returned.
 */
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class BleAdapter : BaseBleAdapter
    {
        private BluetoothLeScanner _scanner;

        public BleAdapter()
        {
            _scanner = _adapter?.BluetoothLeScanner;
        }

        public override async Task<IList<Domain.Networking.BLE.IDiscoveredBleDevice>> ScanForDevicesAsync(TimeSpan scanDuration, CancellationToken cancellationToken = default, IList<string> serviceIds = null)
        {
            // The scanner obtained at construction may be null, so it is looked up again before
            // each scan.
            _scanner = _scanner ?? _adapter?.BluetoothLeScanner;

            if (_scanner != null)
            {
                var callback = new BleScanCallback();
                if (serviceIds?.Count > 0)
                {
                    // Builds one filter per service UUID. The shared builder's UUID is overwritten
                    // each time, and each Build captures the current value.
                    var filterBuilder = new ScanFilter.Builder();

                    ScanSettings.Builder builder = new ScanSettings.Builder();
                    var filters = new List<ScanFilter>(serviceIds.Select((item, index) => filterBuilder.SetServiceUuid(ParcelUuid.FromString(item)).Build()));
                    _scanner.StartScan(filters, builder.Build(), callback);
                }
                else
                {
                    _scanner.StartScan(callback);
                }

                // Stops the scan early on cancellation. Task.Delay below then throws, so no list
                // is returned in that case.
                cancellationToken.Register(() =>
                {
                    if (IsEnabled)
                    {
                        _scanner.StopScan(callback);
                    }
                });

                await Task.Delay(scanDuration, cancellationToken);

                // Stopping is skipped if Bluetooth has been switched off in the meantime.
                if (IsEnabled)
                {
                    _scanner.StopScan(callback);
                }

                if (callback.Error.HasValue)
                {
                    throw new BleConnectionException("BLE scan failed: {0}", callback.Error.Value);
                }

                return callback.Devices;
            }

            // With no scanner, the result is an empty list rather than an error.
            return new List<Domain.Networking.BLE.IDiscoveredBleDevice>();

        }

        private class BleScanCallback : ScanCallback
        {

            public IList<Domain.Networking.BLE.IDiscoveredBleDevice> Devices { get; private set; } = new List<Domain.Networking.BLE.IDiscoveredBleDevice>();

            public ScanFailure? Error { get; private set; }

            /// <summary>
            /// Batch results and scan failures add nothing to Devices.
            /// </summary>
            public override void OnBatchScanResults(IList<ScanResult> results)
            {
                base.OnBatchScanResults(results);
            }

            public override void OnScanFailed([GeneratedEnum] ScanFailure errorCode)
            {
                base.OnScanFailed(errorCode);
                Error = errorCode;
            }

            public override void OnScanResult([GeneratedEnum] ScanCallbackType callbackType, ScanResult result)
            {
                base.OnScanResult(callbackType, result);

                // Results are de-duplicated by the id built from the device address, so only the
                // first result for each device is kept, along with its signal strength.
                var deviceId = BleDevice.DeviceIdFromAddress(result.Device.Address);
                if (Devices.All(x => x.Id != deviceId))
                {
                    var device = new DiscoveredBleDevice(result.Device, result.ScanRecord, result.Rssi);
                    Devices.Add(device);
                }
            }
        }
    }
}
