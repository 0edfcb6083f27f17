/*
 * Gives the runtime a concrete type to wrap Java BitmapCallback objects that have no managed
 * subclass. Its OnResponse sends each call to the Java implementation through abstract-method
 * dispatch. The response object is passed as a local reference, which is freed afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Callback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.callback']/class[@name='BitmapCallback']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/callback/BitmapCallback", DoNotGenerateAcw=true)]
	internal class BitmapCallbackInvoker : global::Com.Zhy.Http.Okhttp.Callback.BitmapCallback {
		/// <summary>
		/// Only wraps existing Java objects; there is no constructor that makes a new one.
		/// </summary>
		public BitmapCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker's own type, so member calls dispatch virtually to whatever Java
		/// class the wrapped object has.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("onResponse", "(Ljava/lang/Object;I)V", "GetOnResponse_Ljava_lang_Object_IHandler")]
		public override unsafe void OnResponse (global::Java.Lang.Object p0, int p1)
		{
			const string __id = "onResponse.(Ljava/lang/Object;I)V";
			// The response object is turned into a local reference that this method owns and
			// deletes in the finally block; a null object gives a zero handle.
			var native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The signature "(Ljava/lang/Object;I)V" matches slot 0 holding the object and
				// slot 1 holding the int.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Releases the local reference even when the Java call throws, then keeps p0 alive
				// until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/callback/BitmapCallback", typeof (BitmapCallbackInvoker));
	}
}
