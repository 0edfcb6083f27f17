/*
 * Wraps the Java LoginConfig class. The no-argument constructor creates a Java instance only when
 * the wrapper does not already have a handle. Both static InitSystemConfig overloads call the Java
 * initSystemConfig, one with an integer id and the other with a managed stream adapted into a Java
 * InputStream.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Lanverix.Logincenter.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.config']/class[@name='LoginConfig']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/config/LoginConfig", DoNotGenerateAcw=true)]
	public class LoginConfig : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lanverix/logincenter/config/LoginConfig", typeof (LoginConfig));

		internal static IntPtr class_ref {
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

		protected LoginConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.config']/class[@name='LoginConfig']/constructor[@name='LoginConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LoginConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so a second
			// one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing this.GetType() lets a managed subclass be matched to its own Java class, and
			// the new local reference is bound to this wrapper by SetHandle before
			// FinishCreateInstance completes the ()V construction.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.config']/class[@name='LoginConfig']/method[@name='initSystemConfig' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("initSystemConfig", "(I)V", "")]
		public static unsafe void InitSystemConfig (int configId)
		{
			// A single slot holds the int id, which matches the (I)V descriptor; the id is passed
			// unchecked.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (configId);
			_members.StaticMethods.InvokeVoidMethod ("initSystemConfig.(I)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.config']/class[@name='LoginConfig']/method[@name='initSystemConfig' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("initSystemConfig", "(Ljava/io/InputStream;)V", "")]
		public static unsafe void InitSystemConfig (global::System.IO.Stream inputStream)
		{
			// The adapter presents the managed stream to Java as a java.io.InputStream local
			// reference, so Java reads the stream's data through it during the call.
			IntPtr native_inputStream  = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inputStream);
				_members.StaticMethods.InvokeVoidMethod ("initSystemConfig.(Ljava/io/InputStream;)V", __args);
			} finally {
				// The local reference is released even if Java throws, and KeepAlive keeps the
				// managed stream reachable until the Java call has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inputStream);
				GC.KeepAlive (inputStream);
			}
		}

	}
}
