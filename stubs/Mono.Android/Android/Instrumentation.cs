// Stands in for the Android host runtime: android.app.Instrumentation, through which the system
// makes an app's Application and activities and calls their lifecycle methods, and the activity
// lifecycle callbacks an Application takes. Making an app class creates its Java object first and
// then the managed peer on that object, as Android does for the classes an app declares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public partial class Instrumentation : Java.Lang.Object
	{
		public static Application NewApplication (Type clazz, Context context) => (Application) NewPeer (clazz);

		public Activity NewActivity (Type clazz, Intent intent)
		{
			var activity = (Activity) NewPeer (clazz);
			if (intent != null)
				activity.Intent = intent;
			return activity;
		}

		public virtual void CallApplicationOnCreate (Application app) => app.OnCreate ();

		public virtual void CallActivityOnCreate (Activity activity, Bundle icicle)
		{
			Application.Dispatch (c => c.OnActivityCreated (activity, icicle));
			activity.PerformCreate (icicle);
		}

		public virtual void CallActivityOnStart (Activity activity)
		{
			activity.PerformStart ();
			Application.Dispatch (c => c.OnActivityStarted (activity));
		}

		/// Hands an intent to a running activity (a single-instance one takes its deep links so).
		public virtual void CallActivityOnNewIntent (Activity activity, Intent intent)
			=> activity.PerformNewIntent (intent);

		public virtual void CallActivityOnResume (Activity activity)
		{
			activity.PerformResume ();
			Application.Dispatch (c => c.OnActivityResumed (activity));
		}

		static object NewPeer (Type type)
		{
			var withHandle = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (withHandle == null)
				return Activator.CreateInstance (type, true);
			var handle = JavaHost.Add (new JavaInstance (JavaHost.JniNameOf (type)));
			return withHandle.Invoke (new object [] { handle, JniHandleOwnership.DoNotTransfer });
		}
	}

	public partial class Activity
	{
		internal void PerformCreate (Bundle icicle) => OnCreate (icicle);
		internal void PerformStart () => OnStart ();
		internal void PerformResume () => OnResume ();
		internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);
	}

	public partial class Application
	{
		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}

		readonly List<IActivityLifecycleCallbacks> lifecycleCallbacks = new List<IActivityLifecycleCallbacks> ();

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (lifecycleCallbacks)
				lifecycleCallbacks.Add (callback);
		}

		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (lifecycleCallbacks)
				lifecycleCallbacks.Remove (callback);
		}

		/// Hands an activity's lifecycle step to the callbacks the running application registered.
		internal static void Dispatch (Action<IActivityLifecycleCallbacks> step)
		{
			if (!(Context is Application app))
				return;
			IActivityLifecycleCallbacks [] callbacks;
			lock (app.lifecycleCallbacks)
				callbacks = app.lifecycleCallbacks.ToArray ();
			foreach (var c in callbacks)
				step (c);
		}
	}
}
