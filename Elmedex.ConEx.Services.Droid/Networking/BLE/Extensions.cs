/*
 * Maps Android Bluetooth states onto the app's own status enums.
 */
using Elmedex.ConEx.Domain.Networking.BLE;
using Android.Bluetooth;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public static class Extensions
    {
        /// <summary>
        /// Transitional adapter states count as Off, so TurningOn reports Off until On arrives. Any
        /// value outside the listed cases maps to Unknown.
        /// </summary>
        public static BleConnectivityStatus ToBleConnectivityStatus(this State state)
        {
            switch (state)
            {
                case State.Connecting:
                case State.Connected:
                case State.On:
                    return BleConnectivityStatus.PoweredOn;
                case State.Off:
                case State.TurningOn:
                case State.TurningOff:
                    return BleConnectivityStatus.PoweredOff;
            }

            return BleConnectivityStatus.Unknown;
        }

        /// <summary>
        /// Only Connected and Connecting carry over; Disconnecting and every other state read as
        /// Disconnected.
        /// </summary>
        public static DeviceState ToDeviceState(this ProfileState state)
        {
            switch (state)
            {
                case ProfileState.Connected: return DeviceState.Connected;
                case ProfileState.Connecting: return DeviceState.Connecting;
            }

            return DeviceState.Disconnected;
        }
    }
}
