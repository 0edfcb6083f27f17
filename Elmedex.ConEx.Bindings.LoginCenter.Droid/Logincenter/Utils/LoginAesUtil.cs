/*
 * Wraps one Java static method that takes a string and a boolean flag and returns a string, and
 * the decoding runs entirely in Java. The argument string exists as a Java local reference only
 * for the length of the call. The class keeps no state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils;

[Register("com/lanverix/logincenter/utils/LoginAesUtil", DoNotGenerateAcw=true)]
public class LoginAesUtil : Java.Lang.Object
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

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected LoginAesUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached per type; the deCode lookup goes through it by name plus the JNI signature
	/// (Ljava/lang/String;Z)Ljava/lang/String;.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lanverix/logincenter/utils/LoginAesUtil", typeof (LoginAesUtil));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='LoginAesUtil']/constructor[@name='LoginAesUtil' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe LoginAesUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// No new Java object is made if one is already bound.
		if (Handle != IntPtr.Zero)
			return;

		// The empty argument buffer matches ()V. Allocate, bind the handle, then run the Java
		// constructor on the bound object.
		JniArgumentValue* __args = stackalloc JniArgumentValue [0];
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='LoginAesUtil']/method[@name='deCode' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
	[Register ("deCode", "(Ljava/lang/String;Z)Ljava/lang/String;", "")]
	public static unsafe string? DeCode (string? src, bool isDebug)
	{
		// Converted before the try so the finally block can always delete this reference.
		IntPtr native_src = global::Android.Runtime.JNIEnv.NewString (src);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_src);
			// The bool is passed as a JNI boolean, and how it changes the result is decided in
			// Java.
			__args [1] = new JniArgumentValue (isDebug);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("deCode.(Ljava/lang/String;Z)Ljava/lang/String;", __args);
			// GetString converts the returned Java string and frees its local reference; a null
			// Java result is returned as null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
		}
	}
}
