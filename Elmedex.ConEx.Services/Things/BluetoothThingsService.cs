/*
 * Finds appliances over Bluetooth Low Energy by scanning through an adapter, ordering results
 * strongest signal first and wrapping each as a discovered thing that points back to this service.
 * A discovered thing can then be connected, and the subclass turns the connected device into its
 * model type. Subclasses decide which devices count as valid and may supply service ids; when ids
 * are given, the adapter filters by them and the validity check is skipped. The synchronous
 * Connect and DisconnectFromThing block on their async versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Exceptions.Things;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things.Abstract;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Things.Models;

namespace Elmedex.ConEx.Services.Things
{
    public abstract class BluetoothThingsService<T>: IBluetoothThingsService<T> where T : class, IConnectedBluetoothThing
    {
        private readonly IBleAdapter _bleAdapter;
        /// <summary>
        /// Passed to the adapter as a TimeSpan on every connection attempt.
        /// </summary>
        private const double ConnectionTimeoutSeconds = 20.0;

        protected BluetoothThingsService(IBleAdapter bleAdapter)
        {
            _bleAdapter = bleAdapter;
        }

        protected abstract bool IsValidThing(IDiscoveredBleDevice device);
        protected abstract T CreateModel(IConnectedBleDevice bleDevice);

        public bool CanDiscoverNearbyThings()
        {
            return _bleAdapter.IsEnabled;
        }

        /// <summary>
        /// Picks one thing from a full scan: bluetoothId takes priority over the name, and with
        /// neither given the first entry wins, which is the strongest signal because the list is
        /// sorted by RSSI descending. An empty scan or no match throws NoThingsNearbyException.
        /// </summary>
        public async Task<IDiscoveredBluetoothThing> DiscoverNearestThingAsync(CancellationToken cancellationToken = default(CancellationToken),
                                                                               string elmedexSerialOrDeviceName = null,
                                                                               Guid? bluetoothId= null)
        {
            // No duration is passed, so the scan lasts the default 15 seconds.
            var thingsNearby = await DiscoverNearbyThingsAsync(cancellationToken);

            IDiscoveredBluetoothThing thing = null;


            if (thingsNearby?.Any() == true)
            {
                // When an id is given but not found, the name is not tried; the result is null and
                // the method throws.
                if (bluetoothId.HasValue)
                    thing = thingsNearby.FirstOrDefault(x=>x.BleDevice.Id == bluetoothId.Value);

                else if (!string.IsNullOrEmpty(elmedexSerialOrDeviceName))
                    thing = thingsNearby.FirstOrDefault(x => GetElmedexSerialOrDeviceName(x.BleDevice) == elmedexSerialOrDeviceName);

                else
                    thing = thingsNearby.First();
            }
            

            if (thing == null)
                throw new NoThingsNearbyException("Scan did not find any ble units.");

            return thing;
        }
        
        /// <summary>
        /// Returns the serial from the advertised manufacturer data as text; if that data is
        /// missing or fails to deserialize, it falls back to the advertised local name, which may
        /// be null and then never matches a non-empty name.
        /// </summary>
        private string GetElmedexSerialOrDeviceName(IDiscoveredBleDevice bleDevice)
        {
            try
            {
                var elmedexManufacturerData =
                    bleDevice.AdvertisementData.ManufacturerData.Deserialize<ElmedexManufacturerData>();

                var elmedexSerial = elmedexManufacturerData.SerialNumber;
                return elmedexSerial.ToString();
            }
            catch
            {
                //If the right Elmedex Data is not available fallback on the default name
                return bleDevice?.AdvertisementData?.LocalName?.ToString();
            }
        }

        /// <summary>
        /// Throws BleUnavailableException when the adapter is off; a default duration means a
        /// 15-second scan.
        /// </summary>
        public async Task<IEnumerable<IDiscoveredBluetoothThing>>
            DiscoverNearbyThingsAsync(CancellationToken cancellationToken = default(CancellationToken), TimeSpan duration = default(TimeSpan))
        {
            if (!CanDiscoverNearbyThings())
                throw new BleUnavailableException();

            duration = duration == default(TimeSpan)
                ? TimeSpan.FromSeconds(15)
                : duration;

            List<DiscoveredBluetoothThing> ret;

            IList<string> serviceIds = GetServiceIds();
            // With no service ids the scan is unfiltered and IsValidThing decides; with ids the
            // adapter filters and IsValidThing is never called.
            if (serviceIds == null || serviceIds.Count == 0)
            {

                ret = (await _bleAdapter.ScanForDevicesAsync(duration, cancellationToken))
                                                 .Where(IsValidThing)
                                                 .OrderByDescending(x => x.Rssi)
                                                 .Select(x => new DiscoveredBluetoothThing(x))
                                                 .ToList();
            }
            else
            {

                ret = (await _bleAdapter.ScanForDevicesAsync(duration, cancellationToken, serviceIds))
                                                 .OrderByDescending(x => x.Rssi)
                                                 .Select(x => new DiscoveredBluetoothThing(x))
                                                 .ToList();

            }

            // Each result gets a reference to this service so it can later be connected through
            // it.
            foreach (var discoveredBluetoothThing in ret)
                discoveredBluetoothThing.BluetoothThingsService = this;

            return ret;
        }

        /// <summary>
        /// The adapter connects within the 20-second timeout, then the subclass builds its model
        /// from the connected device.
        /// </summary>
        public async Task<T> ConnectAsync(IDiscoveredBluetoothThing thing)
        {
            var connectedBleDevice = await _bleAdapter.ConnectToDeviceAsync(thing.BleDevice, TimeSpan.FromSeconds(ConnectionTimeoutSeconds));
            return CreateModel(connectedBleDevice);
        }

        /// <summary>
        /// Blocks the caller until connection finishes; failures surface wrapped in an
        /// AggregateException.
        /// </summary>
        public T Connect(IDiscoveredBluetoothThing thing)
        {
            return ConnectAsync(thing).Result;
        }

        public virtual async Task DisconnectFromThingAsync(IConnectedBluetoothThing thing)
        {
            await thing.DisconnectAsync();
        }

        public void DisconnectFromThing(IConnectedBluetoothThing thing)
        {
            // Blocks the caller; failures surface wrapped in an AggregateException.
            DisconnectFromThingAsync(thing).Wait();
        }

        /// <summary>
        /// The empty default sends base scans down the unfiltered path that uses IsValidThing.
        /// </summary>
        protected virtual IList<string> GetServiceIds()
        {
            return new List<string>();
        }
    }
}
