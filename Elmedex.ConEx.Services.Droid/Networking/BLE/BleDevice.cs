/*
 * Base for the Android device wrappers. It keeps the native BluetoothDevice, exposes its name and
 * the object itself, and derives a stable Guid Id from the hardware address once, in the
 * constructor. Subclasses set State.
 */
using System;
using System.Linq;

using Elmedex.ConEx.Domain.Networking.BLE;

using Android.Bluetooth;

using IBleDevice = Elmedex.ConEx.Domain.Networking.BLE.IBleDevice;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public abstract class BleDevice : IBleDevice
    {
        #region Fields

        protected readonly BluetoothDevice _nativeDevice;

        #endregion

        #region Constructors

        protected BleDevice(BluetoothDevice nativeDevice)
        {
            _nativeDevice = nativeDevice;
            Id = DeviceIdFromAddress(_nativeDevice.Address);
        }

        #endregion

        #region Properties

        public Guid Id { get; private set; }
        public string Name
        {
            get
            {
                return _nativeDevice.Name;
            }
        }

        public object NativeDevice
        {
            get
            {
                return _nativeDevice;
            }
        }

        public DeviceState State { get; protected set; }

        #endregion

        #region Methods

        /// <summary>
        /// Parses each two-character hex pair of the address into a byte and copies the bytes into
        /// the Guid buffer starting at index 10, so bytes 0–9 stay zero. For "AA:BB:CC:DD:EE:FF",
        /// the six bytes fill indexes 10–15, which Guid writes in order as its last group:
        /// 00000000-0000-0000-0000-aabbccddeeff.
        /// </summary>
        public static Guid DeviceIdFromAddress(string address)
        {
            var uuidBytes = new byte[16];
            var macWithoutColons = address.Replace(":", "");

            Enumerable.Range(0, macWithoutColons.Length)
                    .Where(x => x % 2 == 0)
                    .Select(x => Convert.ToByte(macWithoutColons.Substring(x, 2), 16))
                    .ToArray().CopyTo(uuidBytes, 10);

            return new Guid(uuidBytes);
        }

        #endregion
    }
}
