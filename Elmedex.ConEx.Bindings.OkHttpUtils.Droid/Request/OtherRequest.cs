/*
 * Binds the Java OtherRequest, a subclass of OkHttpRequest. No public constructor is bound, so
 * managed code gets instances only by wrapping existing Java objects through the protected handle
 * constructor. Class lookups go through the static _members table.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OtherRequest']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/request/OtherRequest", DoNotGenerateAcw=true)]
	public class OtherRequest : global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest {
		/// <summary>
		/// Hides the base class_ref, so this type reports the OtherRequest JNI class rather than
		/// OkHttpRequest's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected OtherRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/request/OtherRequest", typeof (OtherRequest));
	}
}
