/*
 * Mirrors a Java build-information class as C# constants for application id, build type, debug
 * flag, flavor, version code and version name. It also has the usual JNI peer members, so a Java
 * instance can be created or wrapped. Because the values are const, they are copied into calling
 * assemblies at compile time. A change made here reaches a caller only after that caller is
 * rebuilt, and the values are never read from the Java class at run time.
 */
namespace Com.Zhy.Http.Okhttp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register("com/zhy/http/okhttp/BuildConfig", DoNotGenerateAcw = true)]
	public sealed class BuildConfig : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[global::Android.Runtime.Register("APPLICATION_ID")]
		public const string ApplicationId = "com.zhy.http.okhttp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register("VERSION_CODE")]
		public const int VersionCode = (int)1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register("VERSION_NAME")]
		public const string VersionName = "1.0";

		/// <summary>
		/// Serves only construction and wrapping, since every value above is a constant and no Java
		/// member is read.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zhy/http/okhttp/BuildConfig", typeof (BuildConfig));

		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal because the class is sealed and has no subclass to call it; the runtime still
		/// reaches this constructor when it wraps a Java reference.
		/// </summary>
		internal BuildConfig (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe BuildConfig () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Returns early when the handle is already set, so a peer bound to an existing Java
			// object does not create another one.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				// The runtime type is passed here and the Java constructor runs only after
				// SetHandle, so the peer is bound first.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}
}
