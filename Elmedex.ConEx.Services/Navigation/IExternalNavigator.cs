/*
 * Declares jumps out of the app: to system Bluetooth, Wi-Fi and app settings, to URLs, other apps
 * and their store pages, and to phone calls, plus closing a web view.
 */
namespace Elmedex.ConEx.Services.Navigation
{
    public interface IExternalNavigator
    {
        void NavigateToBluetoothSettings();
        void NavigateToWiFiSettings();
        void NavigateToUrl(string url);
        void NavigateToSmartHub();
        void CloseWebView();

        void NavigateToAppSettings();

        void NavigateToWeChat(string url = null);
        void NavigateToAppDownload(string url);

        /// <summary>
        /// Takes both an app URI and a store URI, so the caller can reach the app itself or its
        /// store page.
        /// </summary>
        void NavigateToApp(string appUri, string appStoreUri);

        void Call(string phoneNumber);
    }
}
