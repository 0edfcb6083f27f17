/*
 * Binds a Java factory whose single static method builds the API object. It takes an Android
 * Context, a string and a flag, and returns an IWXAPI wrapper whose RegisterApp and SendReq calls
 * go to that Java object. The factory class has no public constructor, so it is used only through
 * the static method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Openapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.openapi']/class[@name='WXAPIFactory']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/openapi/WXAPIFactory", DoNotGenerateAcw=true)]
	public partial class WXAPIFactory : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/openapi/WXAPIFactory", typeof (WXAPIFactory));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected WXAPIFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.openapi']/class[@name='WXAPIFactory']/method[@name='createWXAPI' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("createWXAPI", "(Landroid/content/Context;Ljava/lang/String;Z)Lcom/tencent/mm/opensdk/openapi/IWXAPI;", "")]
		public static unsafe global::Com.Tencent.MM.Opensdk.Openapi.IWXAPI CreateWXAPI (global::Android.Content.Context p0, string p1, bool p2)
		{
			const string __id = "createWXAPI.(Landroid/content/Context;Ljava/lang/String;Z)Lcom/tencent/mm/opensdk/openapi/IWXAPI;";
			// The string is converted before the try so the finally can always free it. The
			// context is passed as its raw handle, and null becomes a Java null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference over to the wrapper. If no
				// managed class matches the Java object, the runtime falls back to IWXAPIInvoker,
				// which the interface's Register attribute names.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Opensdk.Openapi.IWXAPI> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the context wrapper alive until the static call is done, since only its
				// handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
