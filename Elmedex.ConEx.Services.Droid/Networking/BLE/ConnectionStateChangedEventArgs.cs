/*
 * Carries one connection state change: the GATT client it concerns, the reported status and the
 * new profile state. BaseBleAdapter reads NewState to accept, retry or fail, and puts Status in
 * its error.
 */
using System.Collections.Concurrent;
using Android.Bluetooth;
using Android.OS;
using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class ConnectionStateChangedEventArgs
    {
        public BluetoothGatt Gatt { get; private set; }
        public GattStatus Status { get; private set; }
        public ProfileState NewState { get; private set; }

        public ConnectionStateChangedEventArgs(BluetoothGatt gatt, GattStatus status, ProfileState newState)
        {
            Gatt = gatt;
            Status = status;
            NewState = newState;
        }
    }
}
