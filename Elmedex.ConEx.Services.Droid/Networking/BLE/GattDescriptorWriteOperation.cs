/*
 * Queued write of a byte value to one descriptor. Execute arms the timeout, stores the data on the
 * descriptor and asks the GATT to write it. GattCallback settles the operation when the descriptor
 * write result for the same address and descriptor UUID arrives.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Android.Bluetooth;

using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class GattDescriptorWriteOperation : GattOperation
    {
        #region Fields

        readonly BluetoothGatt _gatt;
        readonly BluetoothGattDescriptor _descriptor;
        readonly byte[] _data;

        #endregion

        #region Constructors

        public GattDescriptorWriteOperation(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, byte[] data, CancellationToken cancellationToken, int cloneCount = 0)
            : base(cancellationToken, cloneCount)
        {
            _descriptor = descriptor;
            _gatt = gatt;
            _data = data;
        }

        #endregion

        #region Methods

        public override bool IsMatch(string address, UUID uuid)
        {
            return address == _gatt.Device.Address && _descriptor.Uuid.Equals(uuid);
        }

        public override GattOperation Clone()
        {
            return new GattDescriptorWriteOperation(_gatt, _descriptor, _data, _cancellationToken, _cloneCount + 1);
        }

        protected override Task Execute()
        {
            return Task.Run(() =>
            {
                BeginTimeout();

                // If SetValue rejects the data, no write is issued; the operation then ends at the
                // 2000 ms timeout and may be retried.
                if (_descriptor.SetValue(_data))
                {
                    _gatt.WriteDescriptor(_descriptor);
                }
            });
        }

        public override string ToString()
        {
            // The data is shown as contiguous uppercase hex, so bytes {0x01, 0x00} print as
            // 0x0100.
            return string.Format($"[GattDescriptorWriteOperation]\n\tAddress = {_gatt.Device.Address}\n\tCharacteristic = {_descriptor.Characteristic.Uuid}\n\tDescriptor = {_descriptor.Uuid}\n\tData = 0x{string.Join("", _data.Select(x => x.ToString("X2")))}");
        }

        #endregion
    }
}
