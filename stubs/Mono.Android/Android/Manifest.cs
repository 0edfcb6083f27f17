// Stands in for the Android host runtime: the manifest attributes app classes carry
// ([Activity], [Application], [Service], [IntentFilter], [MetaData], [UsesLibrary]), the values they
// name (launch mode, configuration changes, screen orientation), the permission names, and the
// activity members that read and request permissions and set the theme and orientation. The phone
// grants normal permissions at install; a dangerous one is granted when the phone's user allows it
// (Android.Host.PermissionState.UserAllows), and the answer reaches the activity as on a phone, later
// and on the thread that asked.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content.PM;
using Android.Host;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public ConfigChanges ConfigurationChanges { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public bool MainLauncher { get; set; }
		public string Name { get; set; }
		public string RoundIcon { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public string Theme { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool Debuggable { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }

		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name) { Name = name; }

		public string Name { get; }
		public string Resource { get; set; }
		public string Value { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
	public sealed class UsesLibraryAttribute : Attribute
	{
		public UsesLibraryAttribute (string name) { Name = name; }

		public string Name { get; }
		public bool Required { get; set; }
	}

	public partial class Activity
	{
		public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
		public bool IsDestroyed { get; private set; }
		public int ThemeResId { get; private set; }

		public virtual void SetTheme (int resid) => ThemeResId = resid;

		public virtual Permission CheckSelfPermission (string permission)
			=> PermissionState.IsGranted (permission) ? Permission.Granted : Permission.Denied;

		public void RequestPermissions (string [] permissions, int requestCode)
		{
			var results = new Permission [permissions.Length];
			for (int i = 0; i < permissions.Length; i++)
				results [i] = PermissionState.Request (permissions [i]) ? Permission.Granted : Permission.Denied;
			void Answer (object _) => OnRequestPermissionsResult (requestCode, permissions, results);
			var context = SynchronizationContext.Current;
			if (context != null)
				context.Post (Answer, null);
			else
				ThreadPool.QueueUserWorkItem (Answer);
		}
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	[Flags]
	public enum ConfigChanges
	{
		Locale = 0x4,
		Orientation = 0x80,
		ScreenLayout = 0x100,
		UiMode = 0x200,
		ScreenSize = 0x400,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
			public const string Bluetooth = "android.permission.BLUETOOTH";
			public const string BluetoothAdmin = "android.permission.BLUETOOTH_ADMIN";
			public const string Internet = "android.permission.INTERNET";
		}
	}
}

namespace Android.Host
{
	/// The app's permissions on the phone.
	public static class PermissionState
	{
		static readonly HashSet<string> dangerous = new HashSet<string> {
			Manifest.Permission.AccessCoarseLocation,
			Manifest.Permission.AccessFineLocation,
		};
		static readonly HashSet<string> granted = new HashSet<string> ();

		/// Whether the phone's user taps "Allow" when the app asks for a dangerous permission.
		public static bool UserAllows { get; set; } = true;

		public static bool IsGranted (string permission)
		{
			lock (granted)
				return !dangerous.Contains (permission) || granted.Contains (permission);
		}

		internal static bool Request (string permission)
		{
			lock (granted) {
				if (dangerous.Contains (permission) && UserAllows)
					granted.Add (permission);
				return IsGranted (permission);
			}
		}
	}
}
