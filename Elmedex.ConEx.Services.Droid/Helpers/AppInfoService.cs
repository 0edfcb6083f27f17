/*
 * Reports the app's package name, plus its version code and version name as read from the package
 * manager.
 */
using Elmedex.ConEx.Services.Helpers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Java.Interop;
using Java.Lang;

namespace Elmedex.ConEx.Services.Droid.Helpers
{
    public class AppInfoService :  IAppInfoService
    {
      
        public AppInfoService()
        {
        }

        public string AppName =>  Application.Context.PackageName;
        /// <summary>
        /// The package info is looked up again on every read, and the numeric version code is
        /// returned as text.
        /// </summary>
        public string VersionBuild => Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode.ToString();

        public string VersionName => Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;

        
    }
}
