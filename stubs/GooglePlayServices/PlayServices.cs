// Stands in for Google Play services (Android.Gms.Common) and Firebase instance ids (Firebase.Iid).
// Whether the phone has the Google Play services app is a setting of the device (off by default:
// this host has none, as many phones sold in China). Without it, availability reports
// ServiceMissing and token requests fail with SERVICE_NOT_AVAILABLE, as Firebase does; with it,
// the instance gets an id and a registration token per sender and scope, until the id is deleted.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Common
{
	public static class PlayServices
	{
		/// Whether the phone has the Google Play services app.
		public static bool Installed { get; set; }
	}

	public static class ConnectionResult
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;
		public const int ServiceVersionUpdateRequired = 2;
		public const int ServiceDisabled = 3;
	}

	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();

		public virtual int IsGooglePlayServicesAvailable (Context context)
			=> PlayServices.Installed ? ConnectionResult.Success : ConnectionResult.ServiceMissing;

		/// Missing, outdated or disabled services can be put right by the user from the store.
		public virtual bool IsUserResolvableError (int errorCode)
			=> errorCode == ConnectionResult.ServiceMissing || errorCode == ConnectionResult.ServiceVersionUpdateRequired || errorCode == ConnectionResult.ServiceDisabled;
	}
}

namespace Firebase.Iid
{
	public class FirebaseInstanceId : Java.Lang.Object
	{
		readonly Dictionary<string, string> tokens = new Dictionary<string, string> ();
		string id;

		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId ();

		static void EnsureService ()
		{
			if (!Android.Gms.Common.PlayServices.Installed)
				throw new Java.IO.IOException ("SERVICE_NOT_AVAILABLE");
		}

		/// The id of this app instance, made on first use.
		public string Id {
			get {
				lock (tokens)
					return id ??= Convert.ToBase64String (Guid.NewGuid ().ToByteArray (), 0, 8).TrimEnd ('=').Replace ('+', '-').Replace ('/', '_');
			}
		}

		public string GetToken (string authorizedEntity, string scope)
		{
			EnsureService ();
			var instance = Id;
			lock (tokens) {
				var key = authorizedEntity + "|" + scope;
				if (!tokens.TryGetValue (key, out var token))
					tokens [key] = token = instance + ":" + Convert.ToBase64String (Guid.NewGuid ().ToByteArray ()).TrimEnd ('=');
				return token;
			}
		}

		/// Drops the instance id and every token made for it.
		public void DeleteInstanceId ()
		{
			EnsureService ();
			lock (tokens) {
				tokens.Clear ();
				id = null;
			}
		}
	}
}
