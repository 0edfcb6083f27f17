/*
 * Wraps an open BluetoothGatt connection and reacts to the shared GattCallback. Service discovery
 * fills a locked list of Service wrappers and raises ServiceDiscovered for each service. A
 * disconnect closes the GATT, completes any pending DisconnectAsync, raises Disconnected and
 * detaches from the callback. Callers start with DiscoverServices and look services up afterwards;
 * until discovery completes, the lookups return null and HasServices is false. After the
 * disconnect path runs, _gatt and _callback are null, so later calls on the GATT do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Elmedex.ConEx.Domain.Networking.BLE;

using Android.Bluetooth;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class ConnectedBleDevice : BleDevice, IConnectedBleDevice
    {
        #region Fields

        /// <summary>
        /// Guarded by locking the list itself, because discovery results arrive from the
        /// GattCallback while lookups may come from other threads.
        /// </summary>
        private readonly List<IService> _services = new List<IService>();
        private BluetoothGatt _gatt;
        private GattCallback _callback;
        private TaskCompletionSource<bool> _disconnectTcs;

        #endregion

        #region Constructors

        public ConnectedBleDevice(BluetoothGatt gatt, GattCallback callback)
            : base(gatt.Device)
        {
            _gatt = gatt;
            _callback = callback;

            _callback.ConnectionStateChanged += GattCallback_ConnectionStateChanged;
            _callback.ServicesDiscovered += GattCallback_ServicesDiscovered;

            // Set to Connected here; afterwards State follows the connection callback.
            State = DeviceState.Connected;
        }

        #endregion

        #region Events

        public event EventHandler<IService> ServiceDiscovered;
        public event EventHandler Disconnected;

        #endregion

        #region Methods

        public void DiscoverServices()
        {
            _gatt?.DiscoverServices();
        }

        public async Task DisconnectAsync()
        {
            // A second call cancels the first caller's pending task before replacing it, so only
            // the latest wait is completed by the disconnect callback.
            _disconnectTcs?.TrySetCanceled();
            _disconnectTcs = new TaskCompletionSource<bool>();

            try
            {
                if (_gatt == null)
                    return;

                _gatt.Disconnect();
                await _disconnectTcs.Task;
            }
            catch (Exception ex)
            {
            }
        }

        public bool HasServices()
        {
            lock (_services)
            {
                return _services.Count > 0;
            }
        }

        public IService GetService(string uuid)
        {
            lock (_services)
            {
                // Matches the UUID string without regard to case, so upper- and lower-case hex
                // forms find the same service.
                return _services.FirstOrDefault((x) => x.Uuid.Equals(uuid, StringComparison.OrdinalIgnoreCase));
            }
        }

        public IService GetService(Guid guid)
        {
            lock (_services)
            {
                return _services.FirstOrDefault((x) => x.Id == guid);
            }
        }

        private void UnsubscribeFromEvents()
        {
            if (_callback != null)
            {
                _callback.ConnectionStateChanged -= GattCallback_ConnectionStateChanged;
                _callback.ServicesDiscovered -= GattCallback_ServicesDiscovered;
            }
        }

        #endregion

        #region IDiscoveredBleDevice Members

        public int Rssi { get; set; }
        public IAdvertisementData AdvertisementData { get; set; }

        #endregion
        
        #region Event Handlers

        void GattCallback_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            State = e.NewState.ToDeviceState();

            if (e.NewState == ProfileState.Disconnected)
            {
                try
                {
                    _gatt?.Close();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // Completed in finally, so a waiting DisconnectAsync resumes even if Close
                    // throws.
                    _disconnectTcs?.TrySetResult(true);

                    Disconnected?.Invoke(this, EventArgs.Empty);

                    // Dispose unsubscribes, so no later callbacks reach this instance.
                    Dispose();
                }
            }
        }

        void GattCallback_ServicesDiscovered(object sender, EventArgs e)
        {
            if (_gatt?.Services != null)
            {
                lock(_services)
                {
                    _services.Clear();

                    foreach (var service in _gatt.Services)
                    {
                        var s = new Service(service, _gatt, _callback);

                        _services.Add(s);

                        // Raised while the list lock is held, so handlers run before the remaining
                        // services are added.
                        ServiceDiscovered?.Invoke(this, s);
                    }
                }
            }
        }

        #endregion

        public void Dispose()
        {
            UnsubscribeFromEvents();

            _gatt = null;
            _callback = null;
        }
    }
}
