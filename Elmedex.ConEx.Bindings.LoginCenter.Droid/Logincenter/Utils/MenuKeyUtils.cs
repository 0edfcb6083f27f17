/*
 * Wraps two Java static methods that take an Android Context: one returns a boolean and the other
 * returns an integer height. Each passes the context's Java handle, makes a single JNI call and
 * keeps the context alive until that call returns. The class has no state. Its
 * GetNavigationBarHeight is a different binding from the Activity overload in NavigationBarUtil,
 * because the two resolve by class and signature to separate Java methods.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils;

[Register("com/lanverix/logincenter/utils/MenuKeyUtils", DoNotGenerateAcw=true)]
public class MenuKeyUtils : Java.Lang.Object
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

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected MenuKeyUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached once; both static methods are found through it by name plus JNI signature.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lanverix/logincenter/utils/MenuKeyUtils", typeof (MenuKeyUtils));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='MenuKeyUtils']/constructor[@name='MenuKeyUtils' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe MenuKeyUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creating a second Java object when a handle is already bound.
		if (Handle != IntPtr.Zero)
			return;

		// The order is allocate, bind the handle, then run the Java constructor on that object.
		JniArgumentValue* __args = stackalloc JniArgumentValue [0];
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='MenuKeyUtils']/method[@name='checkDeviceHasNavigationBar' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("checkDeviceHasNavigationBar", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool CheckDeviceHasNavigationBar (Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The context is unwrapped to its Java handle; null becomes a null Java reference and
			// is not checked here.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
			// Z in the signature is a boolean return, which arrives as a bool with nothing to
			// release.
			bool __rslt = _members.StaticMethods.InvokeBooleanMethod ("checkDeviceHasNavigationBar.(Landroid/content/Context;)Z", __args);
			return __rslt;
		} finally {
			// Keeps the Context wrapper reachable until the Java call is done with its handle.
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='MenuKeyUtils']/method[@name='getNavigationBarHeight' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getNavigationBarHeight", "(Landroid/content/Context;)I", "")]
	public static unsafe int GetNavigationBarHeight (Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
			int __rslt = _members.StaticMethods.InvokeInt32Method ("getNavigationBarHeight.(Landroid/content/Context;)I", __args);
			return __rslt;
		} finally {
			// Keeps the context alive through the call, the same way the boolean method does.
			GC.KeepAlive (context);
		}
	}
}
