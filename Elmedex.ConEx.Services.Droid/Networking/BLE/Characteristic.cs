/*
 * Wraps one GATT characteristic of a connected device. Reads, writes and the descriptor writes
 * that switch notifications or indications on and off are queued on GattManager, which runs them
 * one at a time; their results, and notified values, come back through the GattCallback and reach
 * subscribers as ValueUpdated.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;

using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;

using Android.Bluetooth;

using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class Characteristic : ICharacteristic
    {
        #region Fields

        /// <summary>
        /// The Client Characteristic Configuration descriptor, written to switch updates on or off.
        /// </summary>
        static readonly UUID ClientConfigurationDescriptorId = UUID.FromString("00002902-0000-1000-8000-00805f9b34fb");

        readonly BluetoothGattCharacteristic _nativeCharacteristic;
        readonly BluetoothGatt _gatt;

        #endregion

        #region Constructors

        public Characteristic(BluetoothGattCharacteristic nativeCharacteristic, BluetoothGatt gatt)
        {
            _nativeCharacteristic = nativeCharacteristic;
            _gatt = gatt;
        }

        #endregion

        #region ICharacteristic Members

        public event EventHandler<CharacteristicReadEventArgs> ValueUpdated;

        public Guid Id => Guid.Parse(Uuid);
        public string Uuid => _nativeCharacteristic.Uuid.ToString();
        public byte[] Value => _nativeCharacteristic.GetValue();
        public string StringValue => Value == null ? null : Encoding.UTF8.GetString(Value);
        public object NativeCharacteristic => _nativeCharacteristic;

        /// <summary>
        /// The Android property bits are the Bluetooth ones, which the domain flags share.
        /// </summary>
        public CharacteristicPropertyType Properties => (CharacteristicPropertyType)(int)_nativeCharacteristic.Properties;

        public bool CanRead => _nativeCharacteristic.Properties.HasFlag(GattProperty.Read);
        public bool CanUpdate => _nativeCharacteristic.Properties.HasFlag(GattProperty.Notify);
        public bool CanWrite => (_nativeCharacteristic.Properties & (GattProperty.Write | GattProperty.WriteNoResponse)) != 0;
        public bool CanIndicate => _nativeCharacteristic.Properties.HasFlag(GattProperty.Indicate);

        public void Read(CancellationToken cancellationToken)
        {
            GattManager.Instance.Enqueue(new GattCharacteristicReadOperation(_gatt, _nativeCharacteristic, cancellationToken));
        }

        public void Write(byte[] data, CancellationToken cancellationToken)
        {
            GattManager.Instance.Enqueue(new GattCharacteristicWriteOperation(_gatt, _nativeCharacteristic, data, cancellationToken));
        }

        public void StartUpdates(CancellationToken cancellationToken)
        {
            SetUpdates(true, BluetoothGattDescriptor.EnableNotificationValue.ToArray(), cancellationToken);
        }

        public void StopUpdates(CancellationToken cancellationToken)
        {
            SetUpdates(false, BluetoothGattDescriptor.DisableNotificationValue.ToArray(), cancellationToken);
        }

        public void StartIndication(CancellationToken cancellationToken)
        {
            SetUpdates(true, BluetoothGattDescriptor.EnableIndicationValue.ToArray(), cancellationToken);
        }

        public void Dispose()
        {
            ValueUpdated = null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Switches local delivery first, then writes the descriptor so the device starts or stops
        /// sending. A characteristic without the descriptor cannot send updates, so nothing is
        /// written for it.
        /// </summary>
        void SetUpdates(bool enable, byte[] descriptorValue, CancellationToken cancellationToken)
        {
            _gatt.SetCharacteristicNotification(_nativeCharacteristic, enable);

            var descriptor = _nativeCharacteristic.GetDescriptor(ClientConfigurationDescriptorId);
            if (descriptor != null)
            {
                GattManager.Instance.Enqueue(new GattDescriptorWriteOperation(_gatt, descriptor, descriptorValue, cancellationToken));
            }
        }

        internal void OnValueUpdated(CharacteristicReadEventArgs e)
        {
            ValueUpdated?.Invoke(this, e);
        }

        #endregion
    }
}
