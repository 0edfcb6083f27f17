/*
 * Wraps a connected BLE device as a thing and, unless told not to, discovers its services on
 * construction. When the device disconnects, it detaches from the device and re-raises the event
 * as its own Disconnected.
 */
using System;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.BLE;

namespace Elmedex.ConEx.Services.Things.Models
{
    public abstract class ConnectedBluetoothThing: Thing, IConnectedBluetoothThing
    {
        public IConnectedBleDevice BleDevice { get; private set; }
        public event EventHandler Disconnected = (a, d) => { };

        protected ConnectedBluetoothThing(IConnectedBleDevice bleDevice) : 
            this(bleDevice, true)
        {
        }

        /// <summary>
        /// Passing false defers discovery to a later, explicit DiscoverServices call.
        /// </summary>
        protected ConnectedBluetoothThing(IConnectedBleDevice bleDevice, bool discoverServices)
        {
            BleDevice = bleDevice;

            if (discoverServices)
                DiscoverServices();
        }

        /// <summary>
        /// The Disconnected handler is attached before discovery starts; with no device, nothing
        /// happens.
        /// </summary>
        protected void DiscoverServices()
        {
            if (BleDevice != null)
            {
                BleDevice.Disconnected += OnBleDeviceDisconnected;
                BleDevice.DiscoverServices();
            }
        }

        protected virtual void OnBleDeviceDisconnected(object sender, EventArgs e)
        {
            UnsubscribeFromEvents();
            Disconnected?.Invoke(this, e);
        }

        /// <summary>
        /// Returns null rather than a task when no device is held.
        /// </summary>
        public virtual Task DisconnectAsync()
        {
            return BleDevice?.DisconnectAsync();
        }

        void UnsubscribeFromEvents()
        {
            if (BleDevice != null)
                BleDevice.Disconnected -= OnBleDeviceDisconnected;
        }
        
        /// <summary>
        /// Clearing Disconnected turns any later raise into a no-op through the null-conditional
        /// call.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeFromEvents();
            BleDevice = null;
            Disconnected = null;
            base.Dispose();
        }
    }
}
