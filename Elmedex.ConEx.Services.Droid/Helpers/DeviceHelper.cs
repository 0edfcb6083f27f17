/*
 * Answers device questions for shared code. Bluetooth state comes from the injected BLE adapter,
 * network state from the connectivity manager, and screen size, width and density from the display
 * metrics. The constructor that takes an adapter also registers a broadcast receiver for
 * connectivity changes. Each change raises InternetConnectivityChanged, and subscribers then call
 * IsInternetConnected to learn the new state.
 */
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Networking.BLE;
using Android.App;
using Android.Content;
using Android.Net;
using System;

namespace Elmedex.ConEx.Services.Droid.Helpers
{
    public class DeviceHelper : IDeviceHelper
    {
        private readonly IBleAdapter _bleAdapter;
        private readonly ConnectivityManager _connectivityManager;

        public event EventHandler InternetConnectivityChanged;

        /// <summary>
        /// This constructor sets no fields and registers no receiver, so the Bluetooth and internet
        /// checks need the other constructor.
        /// </summary>
        public DeviceHelper()
        { }

        public DeviceHelper(IBleAdapter bleAdapter)
        {
            _bleAdapter = bleAdapter;
            _connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);

            var filter = new IntentFilter(ConnectivityManager.ConnectivityAction);
            var receiver = new ConnectionChangedBroadcastReceiver(OnInternetConnectivityChanged);
            Application.Context.RegisterReceiver(receiver, filter);
        }

        public bool IsBluetoothEnabled()
        {
            return _bleAdapter.IsEnabled;
        }

        public DeviceSize GetDeviceSize()
        {
            var metrics = Application.Context.Resources.DisplayMetrics;

            // Height is measured in density-independent pixels. For example, 2400 px at density 3
            // is 800 dp, which is Normal; exactly 600 or 1080 dp also counts as Normal.
            var heightDp = metrics.HeightPixels / metrics.Density;

            if (heightDp < 600)
            {
                return DeviceSize.Small;
            }
            else if (heightDp > 1080)
            {
                return DeviceSize.Large;
            }

            return DeviceSize.Normal;
        }

        public bool IsInternetConnected()
        {
            NetworkInfo activeNetworkInfo = _connectivityManager.ActiveNetworkInfo;

            // A network that is still connecting counts as connected. When there is no active
            // network, the result is false.
            return activeNetworkInfo != null && activeNetworkInfo.IsConnectedOrConnecting;
        }

        private void OnInternetConnectivityChanged()
        {
            InternetConnectivityChanged?.Invoke(this, System.EventArgs.Empty);
        }

        public int GetDeviceWidth()
        {
            var metrics = Application.Context.Resources.DisplayMetrics;

            // The cast truncates: 1080 px at density 2.75 is 392.7, which is returned as 392.
            return (int)(metrics.WidthPixels / metrics.Density);

        }

        public Xamarin.Forms.Thickness GetSafeAreaInsets()
        {
            // Always returns zero insets on this platform.
            return new Xamarin.Forms.Thickness(0);
        }

        public string GetDeviceName()
        {
            return Android.OS.Build.Model;
        }

        public float GetPixelDensity()
        {
            return Application.Context.Resources.DisplayMetrics.Density;
        }

        public string GetOS()
        {
            return "android";
        }

        private class ConnectionChangedBroadcastReceiver : BroadcastReceiver
        {
            private readonly OnConnectionChanged _onConnectionChanged;

            internal delegate void OnConnectionChanged();

            public ConnectionChangedBroadcastReceiver(OnConnectionChanged onConnectionChanged)
            {
                _onConnectionChanged = onConnectionChanged;
            }

            /// <summary>
            /// Every connectivity broadcast triggers the callback, which carries no details of the
            /// change.
            /// </summary>
            public override void OnReceive(Context context, Intent intent)
            {
                _onConnectionChanged();
            }
        }
    }
}
