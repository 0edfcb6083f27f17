/*
 * Keeps a record of the foreground activity for the whole app. Android builds this object through
 * the JNI constructor, which stores it in the static Instance. OnCreate then registers it for
 * activity lifecycle callbacks and initialises the current-activity plugin, and OnTerminate
 * unregisters it. Only the created, started and resumed callbacks write the activity, so after a
 * pause or stop the last activity stays recorded until another one starts.
 */
using System;
using Elmedex.Atmo.Views;
using Android.App;
using Android.OS;
using Android.Runtime;
using Plugin.CurrentActivity;
using Application = Android.App.Application;

namespace Elmedex.Atmo.Droid
{
    /// <summary>
    /// The manifest metadata supplies the maps key and the icon and color Firebase uses for
    /// notifications it shows itself; the legacy HTTP library is marked optional.
    /// </summary>
    [Application(Debuggable = false)]
    [MetaData("com.google.android.geo.API_KEY", Value = "<GOOGLE_MAPS_API_KEY>")]
    [MetaData("com.google.firebase.messaging.default_notification_icon", Resource = "@drawable/ic_notification")]
    [MetaData("com.google.firebase.messaging.default_notification_color", Resource = "@color/notification")]
    [UsesLibrary("org.apache.http.legacy", Required = false)]

    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        public static MainApplication Instance;
        
        public MainApplication(IntPtr handle, JniHandleOwnership transer)
            : base(handle, transer)
        {
            Instance = this;
        }
        
        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }
        
        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
            CrossCurrentActivity.Current.Init(this);
        }
        
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
            // ignore
        }

        public void OnActivityDestroyed(Activity activity)
        {
            // ignore
        }

        public void OnActivityPaused(Activity activity)
        {
            // ignore
        }

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
            // ignore
        }

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }
    }
}
