/*
 * Exposes a static Java method that takes a message and a variable argument list, plus
 * constructors for a Java instance. IllegalArgument turns the C# string and array into JNI local
 * references and calls the method. Afterwards it copies the Java array back into the C# array and
 * frees both references, even if the call throws.
 */
namespace Com.Zhy.Http.Okhttp.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Exceptions']"
	[global::Android.Runtime.Register("com/zhy/http/okhttp/utils/Exceptions", DoNotGenerateAcw = true)]
	public class Exceptions : global::Java.Lang.Object
	{
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zhy/http/okhttp/utils/Exceptions", typeof (Exceptions));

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

		protected Exceptions (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Exceptions']/constructor[@name='Exceptions' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe Exceptions () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Exceptions']/method[@name='illegalArgument' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register("illegalArgument", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void IllegalArgument (string msg, params global::Java.Lang.Object[] @params)
		{
			// Because of params, IllegalArgument(msg) passes an empty array; only an explicit null
			// argument makes @params null, the case the finally block skips.
			const string __id = "illegalArgument.(Ljava/lang/String;[Ljava/lang/Object;)V";
			global::System.IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
			// For example, IllegalArgument(msg, a, b) builds a two-element Java Object array from
			// the handles of a and b.
			global::System.IntPtr native__params = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (@params);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_msg);
				__args [1] = new global::Java.Interop.JniArgumentValue (native__params);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Local references are deleted by hand here; on a thread that stays in managed
				// code they would otherwise pile up in the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
				if (@params != null) {
					// Copies the Java array's elements back into @params, so any element replaced
					// on the Java side is visible to the caller afterwards.
					global::Android.Runtime.JNIEnv.CopyArray<global::Java.Lang.Object> (native__params, @params);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native__params);
				}
				// Keeps the array and its wrappers alive until the Java side is done with them.
				global::System.GC.KeepAlive (@params);
			}
		}
	}
}
