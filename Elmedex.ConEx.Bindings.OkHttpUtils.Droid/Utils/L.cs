/*
 * Binds a Java class named L, with a public constructor and one static method, e, that takes a
 * string. E turns the C# string into a JNI local reference, invokes the static Java method through
 * the class's member table, and deletes the reference afterwards.
 */
namespace Com.Zhy.Http.Okhttp.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='L']"
	[global::Android.Runtime.Register("com/zhy/http/okhttp/utils/L", DoNotGenerateAcw = true)]
	public class L : global::Java.Lang.Object
	{
		/// <summary>
		/// Member table for the Java class; E's method ID is resolved from its __id on first use
		/// and reused afterwards.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zhy/http/okhttp/utils/L", typeof (L));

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

		protected L (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='L']/constructor[@name='L' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe L () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips Java-side creation when the handle already exists, which happens when the Java
			// object came first.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='L']/method[@name='e' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register("e", "(Ljava/lang/String;)V", "")]
		public static unsafe void E (string msg)
		{
			const string __id = "e.(Ljava/lang/String;)V";
			// Each call creates a new local reference. Deleting it in the finally block keeps
			// repeated calls from filling the JNI local reference table, even when the Java method
			// throws.
			global::System.IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_msg);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
			}
		}
	}
}
