/*
 * Android side of the BLE adapter: it gets the system Bluetooth adapter, reports when Bluetooth is
 * switched on or off, and connects to a discovered device. The constructor registers a broadcast
 * receiver whose state intents are mapped by ToBleConnectivityStatus and passed to
 * OnBleConnectivityChanged, which raises ConnectivityChanged. Connecting drives a GattCallback: a
 * handler on its ConnectionStateChanged event completes a TaskCompletionSource on success, retries
 * once after a failure and fails on the second one. The caller waits on that task, with an
 * optional timeout. Subclasses supply only the scan.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Runtime;
using DroidOS = Android.OS;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public abstract class BaseBleAdapter : IBleAdapter
    {
        protected readonly BluetoothAdapter _adapter;

        public abstract Task<IList<IDiscoveredBleDevice>> ScanForDevicesAsync(TimeSpan scanDuration, CancellationToken cancellationToken = default, IList<string> serviceIds = null);

        protected BaseBleAdapter()
        {
            var appContext = Application.Context;
            var bluetoothManager = (BluetoothManager)appContext.GetSystemService(Context.BluetoothService);

            _adapter = bluetoothManager.Adapter;

            appContext.RegisterReceiver(new BleConnectivityChangedBroadcastReceiver(OnBleConnectivityChanged), new IntentFilter(BluetoothAdapter.ActionStateChanged));
        }

        /// <summary>
        /// Reports false when no adapter was obtained.
        /// </summary>
        public bool IsEnabled => _adapter?.IsEnabled ?? false;

        public event EventHandler<BleConnectivityStatus> ConnectivityChanged;

        public async Task<IConnectedBleDevice> ConnectToDeviceAsync(IDiscoveredBleDevice discoveredBleDevice, TimeSpan timeout = default)
        {
            // Both checks must hold: the discovered device must expose a native BluetoothDevice,
            // and the adapter must resolve its address. Otherwise the else branch throws, naming
            // the device, or null when none was passed.
            if (((discoveredBleDevice as IBleDevice)?.NativeDevice is BluetoothDevice bleDevice) 
                && (_adapter.GetRemoteDevice(bleDevice.Address) is BluetoothDevice remoteDevice))
            {
                var hasRetried = false;
                var appContext = Application.Context;
                var callback = new GattCallback();
                var gatt = ConnectGatt(remoteDevice, appContext, callback);
                var connectTcs = new TaskCompletionSource<IConnectedBleDevice>();
                // Declared before it is assigned so the lambda can unsubscribe itself by
                // reference.
                var connectionStateChangedHandler = default(EventHandler<ConnectionStateChangedEventArgs>);

                connectionStateChangedHandler = async (sender, e) =>
                {
                    if (e.NewState == ProfileState.Connected)
                    {
                        callback.ConnectionStateChanged -= connectionStateChangedHandler;
                        connectTcs.TrySetResult(new ConnectedBleDevice(e.Gatt, callback));
                    }
                    else
                    {
                        // Any state other than Connected, such as a disconnect, closes the current
                        // GATT client before the retry or the final failure.
                        gatt.Close();

                        if (!hasRetried)
                        {
                            hasRetried = true;

                            // Waits 500 ms, then opens a fresh GATT client on the same callback.
                            // The handler stays subscribed, so the next state change decides
                            // success or failure.
                            await Task.Delay(500);

                            lock (connectTcs)
                            {
                                if (connectTcs.Task.IsCompleted)
                                {
                                    return;
                                }

                                gatt = ConnectGatt(remoteDevice, appContext, callback);

                                gatt.Connect();
                            }
                        }
                        else
                        {
                            callback.ConnectionStateChanged -= connectionStateChangedHandler;
                            connectTcs.TrySetException(new BleConnectionException("Connection to '{0}' failed with state '{1}' and status '{2}'", discoveredBleDevice.Name, e.NewState, e.Status));
                        }
                    }
                };

                callback.ConnectionStateChanged += connectionStateChangedHandler;

                gatt.Connect();

                IConnectedBleDevice connectedDevice;

                // A zero timeout, the default, means waiting with no limit. Otherwise whichever of
                // the connection and the delay finishes first decides the outcome.
                if (timeout == default(TimeSpan))
                {
                    connectedDevice = await connectTcs.Task;
                }
                else if (await Task.WhenAny(connectTcs.Task, Task.Delay(timeout)) == connectTcs.Task)
                {
                    connectedDevice = await connectTcs.Task;
                }
                else
                {
                    // On timeout the handler is removed and the client held in gatt is closed;
                    // after a retry that is the second client.
                    callback.ConnectionStateChanged -= connectionStateChangedHandler;
                    lock (connectTcs)
                    {
                        connectTcs.TrySetCanceled();
                        gatt.Close();
                    }
                    throw new BleConnectionException("Timed out attempting to connect to '{0}'", discoveredBleDevice.Name);
                }

                // The connected device carries over the advertisement data and RSSI captured
                // during the scan.
                connectedDevice.AdvertisementData = discoveredBleDevice.AdvertisementData;
                connectedDevice.Rssi = discoveredBleDevice.Rssi;
                return connectedDevice;
            }
            else
            {
                throw new BleConnectionException("[BaseBleAdapter] Could not connect to device with name '{0}'. Native device not found.", discoveredBleDevice?.Name);
            }
        }

        private BluetoothGatt ConnectGatt(BluetoothDevice remoteDevice, Context appContext, GattCallback callback)
        {
            // From API 23 (M) the LE transport is requested explicitly; older versions call the
            // overload without a transport argument. autoConnect is false in both, so each is a
            // direct connection attempt.
            if (DroidOS.Build.VERSION.SdkInt >= DroidOS.BuildVersionCodes.M)
            {
                return remoteDevice.ConnectGatt(appContext, false, callback, BluetoothTransports.Le);
            }
            else
            {
                return remoteDevice.ConnectGatt(appContext, false, callback);
            }
        }

        private class BleConnectivityChangedBroadcastReceiver : BroadcastReceiver
        {
            internal delegate void OnConnectivityChanged(BleConnectivityStatus status);

            private readonly OnConnectivityChanged _onConnectivityChanged;

            public BleConnectivityChangedBroadcastReceiver(OnConnectivityChanged onConnectionChanged)
            {
                _onConnectivityChanged = onConnectionChanged;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (intent.Action == BluetoothAdapter.ActionStateChanged)
                {
                    // A missing extra yields int.MinValue, which matches no listed State and so
                    // maps to Unknown.
                    var status = ((State)intent.GetIntExtra(BluetoothAdapter.ExtraState, int.MinValue)).ToBleConnectivityStatus();
                    _onConnectivityChanged.Invoke(status);
                }
            }
        }

        /// <summary>
        /// Subclasses may override it; the base only raises ConnectivityChanged with the mapped
        /// status.
        /// </summary>
        protected virtual void OnBleConnectivityChanged(BleConnectivityStatus status)
        {
            ConnectivityChanged?.Invoke(this, status);
        }
    }
}
