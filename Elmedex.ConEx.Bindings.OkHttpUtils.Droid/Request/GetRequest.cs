/*
 * Wraps the Java GetRequest class so .NET code can create one and pass it on as an OkHttpRequest.
 * The public constructor turns the URL, tag, parameter and header maps and the integer id into JNI
 * arguments and builds the Java object. The protected handle constructor instead attaches to a
 * Java object that already exists. Every Java class lookup goes through the single static _members
 * table.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='GetRequest']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/request/GetRequest", DoNotGenerateAcw=true)]
	public class GetRequest : global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest {
		/// <summary>
		/// Hides the base class_ref, so asking this type for its JNI class yields the GetRequest
		/// class rather than the parent's.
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

		protected GetRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='GetRequest']/constructor[@name='GetRequest' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.util.Map'] and parameter[4][@type='java.util.Map'] and parameter[5][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;I)V", "")]
		public unsafe GetRequest (string? url, global::Java.Lang.Object? tag, global::System.Collections.Generic.IDictionary<string, string>? @params, global::System.Collections.Generic.IDictionary<string, string>? headers, int id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this instance, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			var native_url = JNIEnv.NewString (url);
			var native_params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			var native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (tag == null ? IntPtr.Zero : ((global::Java.Lang.Object) tag).Handle);
				__args [2] = new JniArgumentValue (native_params);
				__args [3] = new JniArgumentValue (native_headers);
				__args [4] = new JniArgumentValue (id);
				// The Java object is allocated for this.GetType(). SetHandle binds it to this
				// instance before FinishCreateInstance runs the Java constructor, so the managed
				// peer is already linked while that constructor executes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;I)V", this, __args);
			} finally {
				// Runs even if construction throws and releases the three local references made
				// above. The tag needs none because its existing handle is passed directly;
				// KeepAlive keeps tag and both maps reachable until the JNI call has used them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headers);
				GC.KeepAlive (tag);
				GC.KeepAlive (@params);
				GC.KeepAlive (headers);
			}
		}


		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/request/GetRequest", typeof (GetRequest));
	}
}
