/*
 * Exposes a Java helper that builds TLS socket settings from certificate streams, an optional key
 * store stream and a password, and returns them as an SSLParams object. GetSslSocketFactory
 * converts each managed argument into a JNI local reference. It calls the static Java method and
 * wraps the returned object. It then releases every local reference it made, even if the call
 * throws. SSLParams carries two Java fields, the socket factory and the trust manager. Its
 * properties read and write those fields straight through JNI on every access, so no value is held
 * on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Https {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.https']/class[@name='HttpsUtils']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/https/HttpsUtils", DoNotGenerateAcw=true)]
	public class HttpsUtils : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference once the Java class is first looked up; class_ref passes
		/// it by ref so later calls reuse it instead of searching again.
		/// </summary>
		internal new static IntPtr java_class_handle;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zhy/http/okhttp/https/HttpsUtils", ref java_class_handle);
			}
		}
		/// <summary>
		/// The runtime resolves every member call through this table, which is keyed by JNI name
		/// plus signature strings such as "()V".
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed; the
		/// transfer value says whether this wrapper takes over the given reference.
		/// </summary>
		protected HttpsUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zhy/http/okhttp/https/HttpsUtils", typeof (HttpsUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.https']/class[@name='HttpsUtils']/constructor[@name='HttpsUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HttpsUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object and the runtime is
			// building its managed peer, so starting a second Java instance here must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than a fixed type lets a managed subclass get an
				// instance of its own Java peer class. SetHandle must run before
				// FinishCreateInstance, which invokes the Java constructor on the new object.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.https']/class[@name='HttpsUtils']/method[@name='getSslSocketFactory' and count(parameter)=3 and parameter[1][@type='java.io.InputStream[]'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='java.lang.String']]"
		[Register ("getSslSocketFactory", "([Ljava/io/InputStream;Ljava/io/InputStream;Ljava/lang/String;)Lcom/zhy/http/okhttp/https/HttpsUtils$SSLParams;", "")]
		public static unsafe global::Com.Zhy.Http.Okhttp.Https.HttpsUtils.SSLParams GetSslSocketFactory (global::System.IO.Stream[] certificates, global::System.IO.Stream bksFile, string password)
		{
			// The id joins the Java method name with its JNI signature: an InputStream array, an
			// InputStream and a String go in, and an SSLParams comes out.
			const string __id = "getSslSocketFactory.([Ljava/io/InputStream;Ljava/io/InputStream;Ljava/lang/String;)Lcom/zhy/http/okhttp/https/HttpsUtils$SSLParams;";
			// The three local references made here are owned by this method and must be deleted in
			// the finally block, or they pile up in the thread's local reference table.
			var native_certificates = JNIEnv.NewArray (certificates);
			var native_bksFile = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (bksFile);
			var native_password = JNIEnv.NewString (password);
			try {
				// Slots 0, 1 and 2 must follow the Java parameter order certificates, bksFile,
				// password; a swapped index would pass a value of the wrong type to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_certificates);
				__args [1] = new JniArgumentValue (native_bksFile);
				__args [2] = new JniArgumentValue (native_password);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Https.HttpsUtils.SSLParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null certificates array made a Java array. Its contents are copied
				// back so element changes made by Java show in the caller's array, and only then
				// is the reference freed.
				if (certificates != null) {
					JNIEnv.CopyArray (native_certificates, certificates);
					JNIEnv.DeleteLocalRef (native_certificates);
				}
				JNIEnv.DeleteLocalRef (native_bksFile);
				JNIEnv.DeleteLocalRef (native_password);
				// Keeps the managed streams alive until the native call has finished with the
				// references made from them.
				GC.KeepAlive (certificates);
				GC.KeepAlive (bksFile);
			}
		}
		// The following are fields from: com.zhy.http.okhttp.https.HttpsUtils.SSLParams

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.https']/class[@name='HttpsUtils.SSLParams']"
		[global::Android.Runtime.Register ("com/zhy/http/okhttp/https/HttpsUtils$SSLParams", DoNotGenerateAcw=true)]
		public class SSLParams : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.https']/class[@name='HttpsUtils.SSLParams']/field[@name='sSLSocketFactory']"
			[Register ("sSLSocketFactory")]
			public global::Javax.Net.Ssl.SSLSocketFactory SSLSocketFactory {
				// Every read fetches the Java field again, so two reads may return different
				// wrappers if Java code changed the field in between.
				get {
					const string __id = "sSLSocketFactory.Ljavax/net/ssl/SSLSocketFactory;";
					try {
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.SSLSocketFactory> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				set {
					const string __id = "sSLSocketFactory.Ljavax/net/ssl/SSLSocketFactory;";
					// The setter makes a local reference only for the duration of the JNI store;
					// the Java field keeps its own reference, so deleting the local one afterwards
					// is required and harmless.
					var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.https']/class[@name='HttpsUtils.SSLParams']/field[@name='trustManager']"
			[Register ("trustManager")]
			public global::Javax.Net.Ssl.IX509TrustManager TrustManager {
				// Reads the trustManager field the same way as SSLSocketFactory, wrapping the Java
				// object in the X509 trust manager interface.
				get {
					const string __id = "trustManager.Ljavax/net/ssl/X509TrustManager;";
					try {
						var __v = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.IX509TrustManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				set {
					const string __id = "trustManager.Ljavax/net/ssl/X509TrustManager;";
					// The value is written to the Java field through a local reference that is
					// freed right after the store.
					var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// SSLParams keeps its own class handle and member table because it is a distinct Java
			/// class named with the '$' form used for nested classes.
			/// </summary>
			internal new static IntPtr java_class_handle;
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/zhy/http/okhttp/https/HttpsUtils$SSLParams", ref java_class_handle);
				}
			}
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			protected SSLParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zhy/http/okhttp/https/HttpsUtils$SSLParams", typeof (SSLParams));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.https']/class[@name='HttpsUtils.SSLParams']/constructor[@name='HttpsUtils.SSLParams' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe SSLParams ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Here too, a handle that is already set means Java created the object first, so
				// no second Java instance is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
		}
	}
}
