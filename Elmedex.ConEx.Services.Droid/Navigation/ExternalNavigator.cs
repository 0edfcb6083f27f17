/*
 * Opens targets outside the app on Android: system settings screens, the dialer, URLs, store
 * pages, other installed apps and a WeChat mini program. Store URI templates and one target
 * package name are replicated content strings read by key. The constructor creates the WeChat API
 * and registers the configured app id so later calls can send requests. To open another app, the
 * code first asks the package manager whether it is installed and uses its launch intent if so;
 * otherwise it falls back to store or web URIs.
 */
using System;
using Elmedex.ConEx.Services.Droid.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Xamarin.Forms;
using Com.Tencent.MM.Opensdk.Openapi;
using Com.Tencent.MM.Opensdk.Modelbiz;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Auth.Configuration;
using Application = Android.App.Application;

namespace Elmedex.ConEx.Services.Droid.Navigation
{
    public class ExternalNavigator : IExternalNavigator
    {
        readonly IReplicatedContentService _replicatedContentService;
        readonly WeChatConfig _config;

        /// <summary>
        /// Created once, in the constructor, and reused by NavigateToWeChat.
        /// </summary>
        IWXAPI _wxApi = null;

        /// <summary>
        /// Read once, in the constructor; NavigateToApp checks this package whatever arguments it
        /// is given.
        /// </summary>
        readonly string KoreaAppPackageName;
        const string SmartHubPackageName = "elmedex.hub";
        /// <summary>
        /// Call inserts the trimmed number here; for example, " 5550100 " becomes "tel:5550100".
        /// </summary>
        const string PhoneUriFormat = "tel:{0}";

        public ExternalNavigator(IReplicatedContentService replicatedContentService, WeChatConfig config)
        {
            _replicatedContentService = replicatedContentService;
            _config = config;

            KoreaAppPackageName = _replicatedContentService.GetString("Android_Filter_App_PackageName");

            //Register to WeChat
            _wxApi = WXAPIFactory.CreateWXAPI(Application.Context, _config.AppId, false);
            _wxApi.RegisterApp(_config.AppId);
        }
        
        public void NavigateToBluetoothSettings()
        {
            var intent = new Intent(Android.Provider.Settings.ActionBluetoothSettings);
            
            Forms.Context.StartActivity(intent);
        }
        
        public void NavigateToWiFiSettings()
        {
            var intent = new Intent(Android.Provider.Settings.ActionWifiSettings);
            
            Forms.Context.StartActivity(intent);
        }

        public void NavigateToSmartHub()
        {
            // When the package is installed, its launch intent is started through the application
            // context.
            if (IsPackageInstalled(SmartHubPackageName, out var launchIntent))
            {
                var context = Application.Context;
                context.StartActivity(launchIntent);
            }
            else
            {
                try
                {
                    // The package name replaces {0} in the store template. If opening that URI
                    // throws, the web store template is tried, and a second failure is ignored.
                    Device.OpenUri(
                        new Uri(string.Format(_replicatedContentService.GetString("Android_ElmedexApp_PlayStore_Uri"), SmartHubPackageName)));
                }
                catch (Exception)
                {
                    try
                    {
                        Device.OpenUri(
                            new Uri(string.Format(_replicatedContentService.GetString("Android_ElmedexApp_WebStore_Uri"), SmartHubPackageName)));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public void NavigateToWeChat(string url = null)
        {
            // If WeChat is installed, the configured mini program is launched. Otherwise a
            // non-blank url is opened; with no url, nothing happens.
            if (_wxApi.IsWXAppInstalled)
            {
                var req = new WXLaunchMiniProgram.Req();
                req.UserName = _config.Username;
                req.Path = _config.Path;
                req.MiniprogramType = 0;

                _wxApi.SendReq(req);
            }
            else if (!string.IsNullOrWhiteSpace(url))
            {
                NavigateToUrl(url);
            }
        }

        public void NavigateToUrl(string url)
        {
            // new Uri throws for a null, relative or malformed url, and that exception reaches the
            // caller.
            Device.OpenUri(new Uri(url));
        }

        protected bool IsPackageInstalled(string packageName, out Intent launchIntent)
        {
            var packageManager = Application.Context.PackageManager;
            try
            {
                // GetPackageInfo throws NameNotFoundException for a package that is not installed;
                // that exception is the only failure turned into false.
                packageManager.GetPackageInfo(packageName, PackageInfoFlags.Activities);

                // GetLaunchIntentForPackage returns null for an installed package that has no
                // launch activity, and true is still returned in that case.
                launchIntent = packageManager.GetLaunchIntentForPackage(packageName);
                return true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                launchIntent = null;
                return false;
            }
        }

        public void CloseWebView()
        {
            // no-op
        }
        
        public void NavigateToAppSettings()
        {
            var context = Application.Context;
            // Builds a "package:" URI with this app's package name, the form the application
            // details settings screen takes.
            var uri = Android.Net.Uri.FromParts("package", context.PackageName, null);
            var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, uri);
            // Required because the activity is started from the application context and not from
            // an Activity.
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }

        public void NavigateToAppDownload(string url)
        {
            var appName = Application.Context.PackageName;
            try
            {
                // Opens this app's own store page, using the same templates as NavigateToSmartHub.
                Device.OpenUri(
                    new Uri(string.Format(_replicatedContentService.GetString("Android_ElmedexApp_PlayStore_Uri"), appName)));
            }
            catch (ActivityNotFoundException)
            {
                // Only ActivityNotFoundException leads to this web store fallback, and any
                // exception the fallback throws reaches the caller.
                Device.OpenUri(
                    new Uri(string.Format(_replicatedContentService.GetString("Android_ElmedexApp_WebStore_Uri"), appName)));
            }
        }
        
        public void Call(string phoneNumber)
		{
			try
			{
				var context = Application.Context;
				// ActionDial opens the dialer with the number filled in but does not place the
				// call; a null phoneNumber throws here and, like any other failure, is swallowed
				// by the catch.
				var uri = Android.Net.Uri.Parse(string.Format(PhoneUriFormat, phoneNumber.Trim()));
				var intent = new Intent(Intent.ActionDial, uri);
				Forms.Context.StartActivity(intent);
			}
			catch
			{
                // no-op
			}
        }

        public void NavigateToApp(string appUri, string appStoreUri)
        {
            // The package checked is always KoreaAppPackageName; appUri is used only when that
            // package is missing.
            if(IsPackageInstalled(KoreaAppPackageName, out var launchIntent))
            {
                Application.Context.StartActivity(launchIntent);
            }
            else
            {

                try
                {
                    // Any exception here, from formatting, parsing or opening the URI, moves on to
                    // appStoreUri, and a failure there is ignored.
                    Device.OpenUri(new Uri(string.Format(appUri)));
                }
                catch (Exception)
                {
                    try
                    {
                        Device.OpenUri(new Uri(appStoreUri));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
          
        }
    }
}
