/*
 * Declares device queries: screen size class, width, pixel density, safe-area insets, Bluetooth
 * and internet state, device name and OS.
 */
namespace Elmedex.ConEx.Services.Helpers
{
    using System;
    using System.Runtime.ConstrainedExecution;
    using Xamarin.Forms;

    public interface IDeviceHelper
    {
        DeviceSize GetDeviceSize();
        bool IsBluetoothEnabled();
        bool IsInternetConnected();
        float GetPixelDensity();

        /// <summary>
        /// Raised when internet connectivity changes, so callers can react instead of polling
        /// IsInternetConnected.
        /// </summary>
        event EventHandler InternetConnectivityChanged;

        int GetDeviceWidth();

        Thickness GetSafeAreaInsets();

        string GetDeviceName();
        string GetOS();
    }
}
