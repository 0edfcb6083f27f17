/*
 * Wraps one Java static method that takes an Android Context and returns a boolean, and all of its
 * logic runs on the Java side. The type holds no state. The constructor is needed only when an
 * instance is wanted as a Java object.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils;

[Register("com/lanverix/logincenter/utils/IsInstallUtil", DoNotGenerateAcw=true)]
public class IsInstallUtil : Java.Lang.Object
{

	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected IsInstallUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Created once; the static method below is looked up through it by name and JNI signature the
	/// first time it is called.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lanverix/logincenter/utils/IsInstallUtil", typeof (IsInstallUtil));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='IsInstallUtil']/constructor[@name='IsInstallUtil' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe IsInstallUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when a Java object is already bound to this wrapper.
		if (Handle != IntPtr.Zero)
			return;

		// The zero-length argument buffer matches the ()V signature. Start allocates the object,
		// SetHandle binds it, and Finish runs the Java constructor on it.
		JniArgumentValue* __args = stackalloc JniArgumentValue [0];
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='IsInstallUtil']/method[@name='isWeixinAvilible' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isWeixinAvilible", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool IsWeixinAvilible (Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is not rejected here; it is passed on as a null Java reference.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
			// The key pairs the Java name with its signature; Z marks a boolean return, which
			// arrives as a plain bool with no reference to free.
			bool __rslt = _members.StaticMethods.InvokeBooleanMethod ("isWeixinAvilible.(Landroid/content/Context;)Z", __args);
			return __rslt;
		} finally {
			// Keeps the managed Context wrapper reachable until the Java call returns, so its
			// handle is not released while the call is still using it.
			GC.KeepAlive (context);
		}
	}
}
