/*
 * Wraps a Java cookie class that implements Java serialization. It gives managed code a typed
 * handle to pass into methods such as EncodeCookie. It has no public constructor, so instances
 * come from Java and are wrapped around an existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Cookie.Store {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='SerializableHttpCookie']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/cookie/store/SerializableHttpCookie", DoNotGenerateAcw=true)]
	public class SerializableHttpCookie : global::Java.Lang.Object, global::Java.IO.ISerializable {
		internal new static IntPtr java_class_handle;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zhy/http/okhttp/cookie/store/SerializableHttpCookie", ref java_class_handle);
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
		/// <summary>
		/// The only constructor; it wraps a handle from Java, and the transfer value sets who owns
		/// the reference.
		/// </summary>
		protected SerializableHttpCookie (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// With no methods bound, the member table serves only type lookup and dispatch checks.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zhy/http/okhttp/cookie/store/SerializableHttpCookie", typeof (SerializableHttpCookie));
	}
}
