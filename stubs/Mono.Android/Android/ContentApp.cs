// Stands in for the Android host runtime: the members of android.content (Context, Intent,
// IntentFilter, BroadcastReceiver, SharedPreferences), android.content.pm/res, android.app
// (Application, Activity) and android.os (Bundle, Build) that app code calls. A context answers
// from the phone in Android.Host.AndroidDevice.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string AccessibilityService = "accessibility";
		public const string AlarmService = "alarm";
		public const string BluetoothService = "bluetooth";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";
		public const string WindowService = "window";

		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();

		/// The system service of that name, one per process, as the phone hands them out.
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (services) {
				if (!services.TryGetValue (name, out var service))
					services [name] = service = Create (name);
				return service;
			}
		}

		static Java.Lang.Object Create (string name) => name switch {
			AccessibilityService => new Android.Views.Accessibility.AccessibilityManager (),
			AlarmService => new Android.App.AlarmManager (),
			BluetoothService => new Android.Bluetooth.BluetoothManager (),
			ConnectivityService => new Android.Net.ConnectivityManager (),
			InputMethodService => new Android.Views.InputMethods.InputMethodManager (),
			NotificationService => new Android.App.NotificationManager (),
			WindowService => new Android.Views.WindowManager (),
			_ => null,
		};

		public virtual Context ApplicationContext => Android.App.Application.Context;
		public virtual string PackageName => AndroidDevice.PackageName;
		public virtual PackageManager PackageManager { get; } = new PackageManager ();
		public virtual Resources Resources { get; } = new Resources ();
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();
		public string GetString (int resId) => Resources.GetString (resId);

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) => AndroidDevice.RegisterReceiver (receiver, filter);
		public virtual void UnregisterReceiver (BroadcastReceiver receiver) => AndroidDevice.UnregisterReceiver (receiver);
		public virtual void SendBroadcast (Intent intent) => AndroidDevice.SendBroadcast (intent);
		public virtual void StartActivity (Intent intent) => AndroidDevice.StartActivity (intent);

		/// <summary>
		/// The mode is ignored; Android rejects WorldReadable and WorldWriteable with a
		/// SecurityException for apps targeting N or later.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => new SharedPreferences (AndroidDevice.Preferences (name));
	}

	/// The phone's content providers; only the system settings are read through it here.
	public class ContentResolver : Java.Lang.Object
	{
	}

	public enum FileCreationMode
	{
		Private = 0,
		WorldReadable = 1,
		WorldWriteable = 2,
		Append = 32768,
	}

	[Flags]
	public enum ActivityFlags
	{
		SingleTop = 0x20000000,
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
	}

	public partial class Intent
	{
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string ExtraHtmlText = "android.intent.extra.HTML_TEXT";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";

		readonly Bundle extras = new Bundle ();

		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { ComponentType = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; private set; }
		public string Package { get; set; }
		public ActivityFlags Flags { get; set; }
		public ICollection<string> Categories { get; } = new List<string> ();
		/// The class an explicit intent names.
		public Type ComponentType { get; }
		public Bundle Extras => extras;
		public string DataString => Data?.ToString ();

		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent AddCategory (string category) { Categories.Add (category); return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetPackage (string packageName) { Package = packageName; return this; }
		public Intent PutExtra (string name, string value) { extras.Put (name, value); return this; }
		public Intent PutExtra (string name, int value) { extras.Put (name, value); return this; }
		public Intent PutExtra (string name, IParcelable value) { extras.Put (name, value); return this; }
		public Intent PutExtras (Bundle bundle) { extras.PutAll (bundle); return this; }
		public string GetStringExtra (string name) => extras.GetString (name);
		public int GetIntExtra (string name, int defaultValue) => extras.Get (name) is int i ? i : defaultValue;
	}

	public class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();

		public IntentFilter (string action) { actions.Add (action); }

		public void AddAction (string action) => actions.Add (action);
		public bool HasAction (string action) => actions.Contains (action);
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	public class ActivityNotFoundException : Java.Lang.Throwable
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}

	public interface ISharedPreferences : Android.Runtime.IJavaObject
	{
		ISharedPreferencesEditor Edit ();
		long GetLong (string key, long defValue);
		string GetString (string key, string defValue);
		bool GetBoolean (string key, bool defValue);
	}

	public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
	{
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor Remove (string key);
		bool Commit ();
		void Apply ();
	}

	/// A named preferences file of the app; an editor's changes land on Commit or Apply.
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		readonly Dictionary<string, object> values;

		public SharedPreferences (Dictionary<string, object> values) { this.values = values; }

		public ISharedPreferencesEditor Edit () => new Editor (values);
		public long GetLong (string key, long defValue) => Read (key, defValue);
		public string GetString (string key, string defValue) => Read (key, defValue);
		public bool GetBoolean (string key, bool defValue) => Read (key, defValue);

		/// <summary>
		/// A value stored under another type gives defValue here; Android throws ClassCastException
		/// in that case, such as GetLong on a key that holds a string.
		/// </summary>
		T Read<T> (string key, T defValue)
		{
			lock (values)
				return values.TryGetValue (key, out var v) && v is T t ? t : defValue;
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly Dictionary<string, object> target;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

			public Editor (Dictionary<string, object> target) { this.target = target; }

			public ISharedPreferencesEditor PutLong (string key, long value) { changes [key] = value; return this; }
			public ISharedPreferencesEditor PutString (string key, string value) { changes [key] = value; return this; }
			public ISharedPreferencesEditor PutBoolean (string key, bool value) { changes [key] = value; return this; }
			public ISharedPreferencesEditor Remove (string key) { changes [key] = null; return this; }

			public bool Commit ()
			{
				lock (target) {
					foreach (var c in changes)
						if (c.Value == null)
							target.Remove (c.Key);
						else
							target [c.Key] = c.Value;
				}
				changes.Clear ();
				return true;
			}

			public void Apply () => Commit ();
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1,
		MetaData = 128,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public int VersionCode { get; set; }
		public string VersionName { get; set; }
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string SourceDir { get; set; }
	}

	/// Knows the packages installed on the phone: the app itself and those the device lists.
	public class PackageManager : Java.Lang.Object
	{
		public class NameNotFoundException : Java.Lang.Throwable
		{
			public NameNotFoundException (string name) : base (name) { }
		}

		static bool IsInstalled (string packageName)
		{
			lock (AndroidDevice.InstalledPackages)
				return packageName != null && AndroidDevice.InstalledPackages.Contains (packageName);
		}

		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (!IsInstalled (packageName))
				throw new NameNotFoundException (packageName);
			bool own = packageName == AndroidDevice.PackageName;
			// Flags are ignored, and any package other than the app's own gets version code 1 and
			// no version name, where Android reports the installed package's real values.
			return new PackageInfo { PackageName = packageName, VersionCode = own ? AndroidDevice.VersionCode : 1, VersionName = own ? AndroidDevice.VersionName : null };
		}

		public virtual ApplicationInfo GetApplicationInfo (string packageName, PackageInfoFlags flags)
		{
			if (!IsInstalled (packageName))
				throw new NameNotFoundException (packageName);
			// SourceDir stays null for every package but the app's own; Android gives each
			// installed package's path.
			return new ApplicationInfo { PackageName = packageName, SourceDir = packageName == AndroidDevice.PackageName ? AndroidDevice.SourceDir : null };
		}

		public virtual Intent GetLaunchIntentForPackage (string packageName)
		{
			if (!IsInstalled (packageName))
				return null;
			// Any installed package gets an intent here, even one without a launcher activity, for
			// which Android returns null; Android's intent also names the activity and carries
			// NewTask.
			return new Intent (Intent.ActionMain).AddCategory (Intent.CategoryLauncher).SetPackage (packageName);
		}
	}
}

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		public virtual Configuration Configuration => new Configuration (AndroidDevice.Locale);
		public virtual Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics {
			WidthPixels = AndroidDevice.WidthPixels,
			HeightPixels = AndroidDevice.HeightPixels,
			Density = AndroidDevice.Density,
		};
	}

	public class Configuration : Java.Lang.Object
	{
		public Configuration (CultureInfo culture)
		{
			Locale = Java.Util.Locale.FromCulture (culture);
			Locales = new LocaleList (Locale);
		}

		public Java.Util.Locale Locale { get; }
		public LocaleList Locales { get; }
	}
}

namespace Android.Util
{
	public partial class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
	}
}

namespace Android.OS
{
	public interface IParcelable : Android.Runtime.IJavaObject
	{
	}

	public sealed class LocaleList : Java.Lang.Object
	{
		readonly Java.Util.Locale [] locales;

		public LocaleList (params Java.Util.Locale [] locales) { this.locales = locales; }

		public int Size () => locales.Length;
		public Java.Util.Locale Get (int index) => locales [index];
	}

	public sealed partial class Bundle
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		internal void Put (string key, object value) { lock (values) values [key] = value; }
		internal object Get (string key) { lock (values) return values.TryGetValue (key, out var v) ? v : null; }

		public void PutString (string key, string value) => Put (key, value);
		public string GetString (string key) => Get (key) as string;
		public bool ContainsKey (string key) { lock (values) return values.ContainsKey (key); }
		public ICollection<string> KeySet () { lock (values) return values.Keys.ToList (); }

		public void PutAll (Bundle bundle)
		{
			if (bundle == null)
				return;
			foreach (var key in bundle.KeySet ())
				Put (key, bundle.Get (key));
		}
	}

	public enum BuildVersionCodes
	{
		Kitkat = 19,
		Lollipop = 21,
		M = 23,
		N = 24,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
	}

	public static class Build
	{
		public static string Model => AndroidDevice.Model;
		public static string Serial => AndroidDevice.Serial;

		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => (BuildVersionCodes) AndroidDevice.SdkInt;
		}
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionBluetoothSettings = "android.settings.BLUETOOTH_SETTINGS";
		public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";

		public static class Secure
		{
			public const string AndroidId = "android_id";

			/// A secure system setting; the phone's id is the only one kept here.
			public static string GetString (Android.Content.ContentResolver resolver, string name) => name == AndroidId ? AndroidDevice.AndroidId : null;
		}
	}
}

namespace Android.Net
{
	public partial class Uri
	{
		readonly string text;

		Uri (string text) { this.text = text; }

		public static Uri Parse (string uriString) => new Uri (uriString);
		/// <summary>
		/// The parts are joined as given, without the encoding Android's FromParts applies, so a
		/// space or '#' in ssp stays raw.
		/// </summary>
		public static Uri FromParts (string scheme, string ssp, string fragment) => new Uri (scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));

		/// <summary>
		/// A string without ':' gives an empty scheme here (IndexOf returns -1, clamped to 0),
		/// while Android returns null for such a relative URI.
		/// </summary>
		public string Scheme => text?.Substring (0, Math.Max (0, text.IndexOf (':')));

		public override string ToString () => text;
	}
}

namespace Android.Content.Res
{
	public partial class Resources
	{
		public class Theme : Java.Lang.Object
		{
		}
	}
}
