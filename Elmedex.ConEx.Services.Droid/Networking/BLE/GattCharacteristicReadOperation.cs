/*
 * Queued read of one characteristic on one GATT connection. Execute arms the timeout and issues
 * the read, and GattCallback settles the operation when a read result with the same device address
 * and characteristic UUID arrives.
 */
using System.Threading;
using Android.Bluetooth;
using System.Threading.Tasks;
using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class GattCharacteristicReadOperation : GattOperation
    {
        #region Fields

        readonly BluetoothGatt _gatt;
        readonly BluetoothGattCharacteristic _characteristic;

        #endregion

        #region Methods

        public GattCharacteristicReadOperation(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, CancellationToken cancellationToken, int cloneCount = 0)
            : base(cancellationToken, cloneCount)
        {
            _gatt = gatt;
            _characteristic = characteristic;
        }

        public override bool IsMatch(string address, UUID uuid)
        {
            return address == _gatt.Device.Address && _characteristic.Uuid.Equals(uuid);
        }

        public override GattOperation Clone()
        {
            // The clone reuses the same GATT, characteristic and token, so cancelling the token
            // also stops the retries.
            return new GattCharacteristicReadOperation(_gatt, _characteristic, _cancellationToken, _cloneCount + 1);
        }

        protected override Task Execute()
        {
            return Task.Run(() =>
            {
                // The timeout starts before the read, so a request that never gets a callback
                // still fails after 2000 ms.
                BeginTimeout();
                _gatt.ReadCharacteristic(_characteristic);
            });
        }

        public override string ToString()
        {
            return string.Format($"[GattCharacteristicReadOperation]\n\tAddress = {_gatt.Device.Address}\n\tCharacteristic = {_characteristic.Uuid}");
        }

        #endregion
    }
}
