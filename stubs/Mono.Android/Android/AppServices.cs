// Stands in for the Android host runtime: android.app (Application, Activity, Dialog,
// notifications, pending intents, alarms) and android.net's connectivity manager as app code
// calls them. Posted notifications, scheduled alarms and shown dialogs are kept by the system
// services here; an alarm fires its pending intent when its time comes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
		FirstUser = 1,
	}

	public partial class Application
	{
		static Android.Content.Context current;

		/// The process's application: set as the app's Application starts (OnCreate).
		public static Android.Content.Context Context {
			// Until an Application has run OnCreate, a bare Application is made here and kept;
			// OnCreate later puts itself in its place.
			get { return current ??= new Application (); }
		}

		public virtual void OnCreate ()
		{
			current = this;
		}

		public virtual void OnTerminate ()
		{
		}
	}

	public partial class Activity
	{
		Window window;

		public virtual Window Window => window ??= new PhoneWindow ();
		public virtual IWindowManager WindowManager => (IWindowManager) GetSystemService (WindowService);
		public virtual Intent Intent { get; set; } = new Intent (Android.Content.Intent.ActionMain);
		public bool IsFinishing { get; private set; }
		public View ContentView { get; private set; }
		/// The application this activity belongs to.
		public Application Application => Android.App.Application.Context as Application;

		/// Asks the system to start the activity for a result (kept with the started activities).
		public virtual void StartActivityForResult (Intent intent, int requestCode) => AndroidDevice.StartActivity (intent);

		/// Puts the view up as the activity's screen content, in place of the one before.
		public virtual void SetContentView (View view)
		{
			ContentView?.DispatchDetachedFromWindow ();
			ContentView = view;
			view?.DispatchAttachedToWindow ();
		}

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults) { }
		/// <summary>
		/// Touches reach no view here; the call only reports false.
		/// </summary>
		public virtual bool DispatchTouchEvent (MotionEvent ev) => false;
		/// <summary>
		/// Only the flag is set; no pause, stop or destroy callbacks follow as they would on
		/// Android.
		/// </summary>
		public virtual void Finish () => IsFinishing = true;
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	/// A window of its own over the activity: Show hands its content to the window manager,
	/// Dismiss takes it away.
	public partial class Dialog
	{
		View content;

		public Window Window { get; } = new PhoneWindow ();
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;

		/// <summary>
		/// True for any feature id until the dialog is shown; the feature itself is not checked.
		/// </summary>
		public bool RequestWindowFeature (int featureId) => !IsShowing;
		public void SetCancelable (bool flag) => Cancelable = flag;
		public void SetContentView (View view) => content = view;

		WindowManager Manager => (WindowManager) Context.GetSystemService (Android.Content.Context.WindowService);

		public void Show ()
		{
			if (IsShowing)
				return;
			IsShowing = true;
			Manager.AddView (content, Window.Attributes);
		}

		public void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			Manager.RemoveView (content);
		}
	}

	public enum NotificationImportance
	{
		None = 0,
		Min = 1,
		Low = 2,
		Default = 3,
		High = 4,
	}

	public enum NotificationVisibility
	{
		Secret = -1,
		Private = 0,
		Public = 1,
	}

	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
		Vibrate = 2,
		Lights = 4,
		All = -1,
	}

	public class Notification : Java.Lang.Object, IParcelable
	{
		public string Title { get; private set; }
		public string Text { get; private set; }
		public bool AutoCancel { get; private set; }
		public int SmallIcon { get; private set; }
		public NotificationVisibility Visibility { get; private set; }
		public PendingIntent ContentIntent { get; private set; }
		public NotificationDefaults Defaults { get; private set; }
		public string ChannelId { get; private set; }
		public int Priority { get; private set; }

		public class Builder : Java.Lang.Object
		{
			readonly Notification n = new Notification ();

			public Builder (Android.Content.Context context) { }

			public Builder SetContentTitle (string title) { n.Title = title; return this; }
			public Builder SetContentText (string text) { n.Text = text; return this; }
			public Builder SetAutoCancel (bool autoCancel) { n.AutoCancel = autoCancel; return this; }
			public Builder SetSmallIcon (int icon) { n.SmallIcon = icon; return this; }
			public Builder SetVisibility (NotificationVisibility visibility) { n.Visibility = visibility; return this; }
			public Builder SetContentIntent (PendingIntent intent) { n.ContentIntent = intent; return this; }
			public Builder SetDefaults (NotificationDefaults defaults) { n.Defaults = defaults; return this; }
			public Builder SetChannelId (string channelId) { n.ChannelId = channelId; return this; }
			public Builder SetPriority (int priority) { n.Priority = priority; return this; }

			public Notification Build () => (Notification) n.MemberwiseClone ();
		}
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public string Description { get; set; }
	}

	/// The status bar's notification service: the channels made and the notifications posted.
	public class NotificationManager : Java.Lang.Object
	{
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();
		readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification> ();

		public bool AreNotificationsEnabled () => AndroidDevice.NotificationsEnabled;

		public void CreateNotificationChannel (NotificationChannel channel)
		{
			lock (channels)
				channels [channel.Id] = channel;
		}

		public NotificationChannel GetNotificationChannel (string channelId)
		{
			lock (channels)
				return channels.TryGetValue (channelId, out var c) ? c : null;
		}

		public void Notify (int id, Notification notification)
		{
			if (!AreNotificationsEnabled ())
				return;
			// Posted whatever its ChannelId, even one never created, where Android with
			// notification channels drops such a notification.
			lock (posted)
				posted [id] = notification;
		}

		public void Cancel (int id)
		{
			lock (posted)
				posted.Remove (id);
		}

		public IReadOnlyList<Notification> ActiveNotifications {
			get { lock (posted) return posted.Values.ToList (); }
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		NoCreate = 0x20000000,
		CancelCurrent = 0x10000000,
		UpdateCurrent = 0x08000000,
		Immutable = 0x04000000,
	}

	/// A token to start an activity or send a broadcast later on the app's behalf.
	public sealed class PendingIntent : Java.Lang.Object
	{
		enum Kind { Activity, Broadcast }

		readonly Kind kind;
		readonly int requestCode;

		PendingIntent (Kind kind, int requestCode, Intent intent)
		{
			this.kind = kind;
			this.requestCode = requestCode;
			Intent = intent;
		}

		public Intent Intent { get; }
		public bool IsCanceled { get; private set; }

		/// <summary>
		/// The flags are ignored: NoCreate still makes a token rather than returning null, and
		/// UpdateCurrent or CancelCurrent leaves earlier tokens as they are.
		/// </summary>
		public static PendingIntent GetActivity (Android.Content.Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (Kind.Activity, requestCode, intent);
		public static PendingIntent GetBroadcast (Android.Content.Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (Kind.Broadcast, requestCode, intent);

		/// Two pending intents are the same token when kind, request code, target and action match.
		public bool SameAs (PendingIntent other) => other != null && other.kind == kind && other.requestCode == requestCode
			&& other.Intent.ComponentType == Intent.ComponentType && other.Intent.Action == Intent.Action;

		public void Cancel () => IsCanceled = true;

		public void Send ()
		{
			// A cancelled token is skipped silently; Android's Send throws
			// PendingIntent.CanceledException.
			if (IsCanceled)
				return;
			if (kind == Kind.Broadcast)
				AndroidDevice.SendBroadcast (Intent);
			else
				AndroidDevice.StartActivity (Intent);
		}
	}

	public enum AlarmType
	{
		RtcWakeup = 0,
		Rtc = 1,
		ElapsedRealtimeWakeup = 2,
		ElapsedRealtime = 3,
	}

	/// Fires a pending intent at a wall-clock time; setting or cancelling an alarm for the same
	/// pending intent replaces or drops the earlier one.
	public class AlarmManager : Java.Lang.Object
	{
		readonly List<(PendingIntent Operation, Timer Timer)> alarms = new List<(PendingIntent, Timer)> ();

		public static AlarmManager FromContext (Android.Content.Context context) => (AlarmManager) context.GetSystemService (Android.Content.Context.AlarmService);

		public int Count {
			get { lock (alarms) return alarms.Count; }
		}

		public void SetExact (AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			Cancel (operation);
			// The alarm type is ignored: triggerAtMillis is always read as Unix wall-clock
			// milliseconds, even for the ElapsedRealtime types.
			var due = TimeSpan.FromMilliseconds (Math.Max (0, triggerAtMillis - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ()));
			Timer timer = null;
			timer = new Timer (_ => {
				lock (alarms)
					alarms.RemoveAll (a => a.Timer == timer);
				timer.Dispose ();
				operation.Send ();
			});
			lock (alarms)
				alarms.Add ((operation, timer));
			timer.Change (due, Timeout.InfiniteTimeSpan);
		}

		public void Cancel (PendingIntent operation)
		{
			lock (alarms) {
				foreach (var a in alarms.Where (a => a.Operation.SameAs (operation)))
					a.Timer.Dispose ();
				alarms.RemoveAll (a => a.Operation.SameAs (operation));
			}
		}
	}
}

namespace Android.Net
{
	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected => AndroidDevice.IsNetworkConnected;
		public bool IsConnectedOrConnecting => AndroidDevice.IsNetworkConnected;
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

		/// The network in use, or null when this machine has none.
		public NetworkInfo ActiveNetworkInfo => AndroidDevice.IsNetworkConnected ? new NetworkInfo () : null;
	}
}
