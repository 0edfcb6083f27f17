/*
 * Turns the Android GATT callbacks into events for the device and service wrappers, and hands the
 * status of finished reads and writes to the operation that GattManager is running. Connection
 * changes are forwarded unfiltered, service discovery only on success, and both characteristic
 * reads and notifications come out as CharacteristicValueUpdated. Completion is routed by matching
 * the device address and the characteristic or descriptor UUID against
 * GattManager.Instance.CurrentOperation, so a callback for any other target leaves the running
 * operation waiting.
 */
using System;

using Elmedex.ConEx.Domain.Networking.BLE.Events;

using Android.Bluetooth;

using CharacteristicReadEventArgs = Elmedex.ConEx.Domain.Networking.BLE.Events.CharacteristicReadEventArgs;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class GattCallback : BluetoothGattCallback
    {
        #region Events

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;
        public event EventHandler ServicesDiscovered;
        public event EventHandler<CharacteristicReadEventArgs> CharacteristicValueUpdated;

        #endregion

        #region Methods

        public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
        {
            base.OnConnectionStateChange(gatt, status, newState);
            ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(gatt, status, newState));
        }

        public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
        {
            base.OnServicesDiscovered(gatt, status);

            // A failed discovery raises nothing, so listeners such as ConnectedBleDevice add no
            // services for it.
            if (status == GattStatus.Success)
            {
                ServicesDiscovered?.Invoke(this, EventArgs.Empty);
            }
        }

        public override void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
        {
            base.OnCharacteristicRead(gatt, characteristic, status);

            // The value event is raised before the status check and regardless of status, so
            // subscribers see the characteristic even when the read failed.
            var ch = new Characteristic(characteristic, gatt);
            CharacteristicValueUpdated?.Invoke(this, new CharacteristicReadEventArgs(ch));

            // Only the running operation can be settled here: SetStatus turns Success into
            // completion and any other status into failure, which GattManager may then retry.
            if (GattManager.Instance.CurrentOperation is GattCharacteristicReadOperation currentOp && currentOp.IsMatch(gatt.Device.Address, characteristic.Uuid))
            {
                currentOp.SetStatus(status);
            }
        }

        /// <summary>
        /// Notifications have no queued operation behind them, so only the value event is raised.
        /// </summary>
        public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
            base.OnCharacteristicChanged(gatt, characteristic);

            var ch = new Characteristic(characteristic, gatt);
            CharacteristicValueUpdated?.Invoke(this, new CharacteristicReadEventArgs(ch));
        }

        public override void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, GattStatus status)
        {
            base.OnDescriptorWrite(gatt, descriptor, status);
            
            if (GattManager.Instance.CurrentOperation is GattDescriptorWriteOperation currentOp && currentOp.IsMatch(gatt.Device.Address, descriptor.Uuid))
            {
                currentOp.SetStatus(status);
            }
        }

        public override void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
        {
            base.OnCharacteristicWrite(gatt, characteristic, status);

            if (GattManager.Instance.CurrentOperation is GattCharacteristicWriteOperation currentOp && currentOp.IsMatch(gatt.Device.Address, characteristic.Uuid))
            {
                currentOp.SetStatus(status);
            }
        }

        #endregion
    }
}
