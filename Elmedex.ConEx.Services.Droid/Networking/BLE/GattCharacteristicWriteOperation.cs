/*
 * Wraps one write of a byte array to a GATT characteristic as a GattOperation. Execute runs on a
 * thread-pool task: it calls BeginTimeout, picks the write type, loads the bytes into the
 * characteristic and asks the GATT client to write it. IsMatch ties a result for a device address
 * and characteristic UUID back to this operation. Clone rebuilds it with the same target, data and
 * token and a clone count one higher.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class GattCharacteristicWriteOperation : GattOperation
    {
        private readonly BluetoothGattCharacteristic _characteristic;
        private readonly BluetoothGatt _gatt;
        private readonly byte[] _data;

        public GattCharacteristicWriteOperation(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, byte[] data, CancellationToken cancellationToken, int cloneCount = 0) : base(cancellationToken, cloneCount)
        {
            _gatt = gatt;
            _characteristic = characteristic;
            _data = data;
        }

        public override bool IsMatch(string address, UUID uuid)
        {
            return address == _gatt.Device.Address && _characteristic.Uuid.Equals(uuid);
        }

        public override GattOperation Clone()
        {
            return new GattCharacteristicWriteOperation(_gatt, _characteristic, _data, _cancellationToken, _cloneCount + 1);
        }

        protected override Task Execute()
        {
            return Task.Run(() =>
            {
                BeginTimeout();
                
                // A characteristic that advertises WriteNoResponse is written without
                // acknowledgement, even if it also supports acknowledged writes.
                _characteristic.WriteType = _characteristic.Properties.HasFlag(GattProperty.WriteNoResponse) ? GattWriteType.NoResponse : GattWriteType.Default;

                // When SetValue reports failure, no write is issued.
                if (_characteristic.SetValue(_data))
                {
                    _gatt.WriteCharacteristic(_characteristic);
                }
            });
        }

        public override string ToString()
        {
            var dataString = string.Join("", _data.Select(x => x.ToString("X2")));

            return string.Format("[GattCharacteristicWriteOperation]\n\tAddress = {0}\n\tCharacteristic = {1}\n\tData = 0x{2}", _gatt.Device.Address, _characteristic.Uuid, dataString);
        }
    }
}
