// Stands in for the Android host runtime: the phone itself and its system services (activity
// manager, package manager, broadcasts, shared preferences, notification and alarm managers, the
// screen and the network). It is not an Android API: the Android types of this stand-in keep
// their state here, and a start or a test sets the device up through it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.Host
{
	public static class AndroidDevice
	{
		static readonly object gate = new object ();
		static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new List<(BroadcastReceiver, IntentFilter)> ();
		static readonly List<Intent> startedActivities = new List<Intent> ();
		static readonly Dictionary<string, Dictionary<string, object>> preferences = new Dictionary<string, Dictionary<string, object>> ();

		static AndroidDevice ()
		{
			var entry = Assembly.GetEntryAssembly ()?.GetName ();
			PackageName = (entry?.Name ?? "app").ToLowerInvariant ();
			VersionName = entry?.Version?.ToString (3) ?? "1.0.0";
			InstalledPackages.Add (PackageName);
		}

		/// The installed app: its package name, version and the file it was installed from.
		public static string PackageName { get; set; }
		public static int VersionCode { get; set; } = 1;
		public static string VersionName { get; set; }
		public static string SourceDir { get; set; } = Assembly.GetEntryAssembly ()?.Location ?? typeof (AndroidDevice).Assembly.Location;
		public static HashSet<string> InstalledPackages { get; } = new HashSet<string> ();

		/// The phone: its API level, model, serial (apps since API 29 read "unknown"), locale and screen.
		public static int SdkInt { get; set; } = 30;
		public static string Model { get; set; } = Environment.MachineName;
		public static string Serial { get; set; } = "unknown";
		/// The id the phone gives the app (Settings.Secure.ANDROID_ID): a random number as 16 hex digits, made when the phone starts.
		public static string AndroidId { get; set; } = ((ulong) new Random ().NextInt64 ()).ToString ("x16");
		public static CultureInfo Locale { get; set; } = CultureInfo.CurrentCulture;
		public static int WidthPixels { get; set; } = 1080;
		public static int HeightPixels { get; set; } = 2340;
		public static float Density { get; set; } = 2.75f;

		/// Network state as the phone's connectivity manager reports it: this machine's own.
		public static bool IsNetworkConnected => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable ();

		public static bool NotificationsEnabled { get; set; } = true;
		public static bool AccessibilityEnabled { get; set; }
		/// The phone's location fix (GPS/network); none until a run gives one.
		public static (double Latitude, double Longitude)? Location { get; set; }

		/// Activities the app asked the system to start, oldest first.
		public static IReadOnlyList<Intent> StartedActivities {
			get { lock (gate) return startedActivities.ToList (); }
		}

		internal static void StartActivity (Intent intent)
		{
			lock (gate)
				startedActivities.Add (intent);
		}

		internal static Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (gate)
				receivers.Add ((receiver, filter));
			return null;
		}

		internal static void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (gate)
				receivers.RemoveAll (r => r.Receiver == receiver);
		}

		/// Delivers a broadcast to the registered receivers whose filter takes its action, or to
		/// the receiver class the intent names.
		public static void SendBroadcast (Intent intent)
		{
			var context = Application.Context;
			if (intent.ComponentType != null) {
				((BroadcastReceiver) Activator.CreateInstance (intent.ComponentType, true)).OnReceive (context, intent);
				return;
			}
			List<BroadcastReceiver> targets;
			lock (gate)
				targets = receivers.Where (r => r.Filter.HasAction (intent.Action)).Select (r => r.Receiver).ToList ();
			foreach (var r in targets)
				r.OnReceive (context, intent);
		}

		internal static Dictionary<string, object> Preferences (string name)
		{
			lock (gate) {
				if (!preferences.TryGetValue (name ?? "", out var p))
					preferences [name ?? ""] = p = new Dictionary<string, object> ();
				return p;
			}
		}
	}
}
