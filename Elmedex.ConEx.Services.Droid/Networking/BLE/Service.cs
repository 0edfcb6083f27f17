/*
 * Wraps one discovered GATT service of a connected device. Its characteristics are known once the
 * services have been discovered, so DiscoverCharacteristics reports each of them at once through
 * CharacteristicDiscovered. Values that the shared GattCallback reports for this connection are
 * handed to the matching characteristic wrapper, which raises its ValueUpdated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;

using Android.Bluetooth;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class Service : IService
    {
        #region Fields

        readonly BluetoothGattService _nativeService;
        readonly BluetoothGatt _gatt;
        GattCallback _callback;
        readonly List<Characteristic> _characteristics;

        #endregion

        #region Constructors

        public Service(BluetoothGattService nativeService, BluetoothGatt gatt, GattCallback callback)
        {
            _nativeService = nativeService;
            _gatt = gatt;
            _callback = callback;
            _characteristics = nativeService.Characteristics.Select(x => new Characteristic(x, gatt)).ToList();

            _callback.CharacteristicValueUpdated += GattCallback_CharacteristicValueUpdated;
        }

        #endregion

        #region IService Members

        public event EventHandler<CharacteristicDiscoveredEventArgs> CharacteristicDiscovered;

        public Guid Id => Guid.Parse(Uuid);
        public string Uuid => _nativeService.Uuid.ToString();
        public bool IsPrimary => _nativeService.Type == GattServiceType.Primary;

        public bool HasCharacteristics()
        {
            return _characteristics.Count > 0;
        }

        public ICharacteristic GetCharacteristic(string uuid)
        {
            return _characteristics.FirstOrDefault(x => x.Uuid.Equals(uuid, StringComparison.OrdinalIgnoreCase));
        }

        public ICharacteristic GetCharacteristic(Guid guid)
        {
            return _characteristics.FirstOrDefault(x => x.Id == guid);
        }

        public void DiscoverCharacteristics()
        {
            foreach (var characteristic in _characteristics)
            {
                CharacteristicDiscovered?.Invoke(this, new CharacteristicDiscoveredEventArgs(characteristic));
            }
        }

        public void Dispose()
        {
            if (_callback != null)
            {
                _callback.CharacteristicValueUpdated -= GattCallback_CharacteristicValueUpdated;
                _callback = null;
            }
        }

        #endregion

        #region Event Handlers

        void GattCallback_CharacteristicValueUpdated(object sender, CharacteristicReadEventArgs e)
        {
            // The callback is shared by the whole connection, so only values of this service's own
            // characteristics are passed on.
            if (e.Characteristic.NativeCharacteristic is BluetoothGattCharacteristic native && native.Service == _nativeService)
            {
                _characteristics.FirstOrDefault(x => x.NativeCharacteristic == native)?.OnValueUpdated(e);
            }
        }

        #endregion
    }
}
