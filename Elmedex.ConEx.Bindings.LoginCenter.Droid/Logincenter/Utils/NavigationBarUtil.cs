using System;
using Android.App;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils;

[Register("com/lanverix/logincenter/utils/NavigationBarUtil", DoNotGenerateAcw=true)]
public class NavigationBarUtil : Java.Lang.Object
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

	protected NavigationBarUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Built once per type; all three method lookups go through it.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lanverix/logincenter/utils/NavigationBarUtil", typeof (NavigationBarUtil));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='NavigationBarUtil']/constructor[@name='NavigationBarUtil' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe NavigationBarUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// No Java object is created when one is already attached.
		if (Handle != IntPtr.Zero)
			return;

		// Allocate the Java object, bind it here, then run the no-argument constructor on that
		// bound object.
		JniArgumentValue* __args = stackalloc JniArgumentValue [0];
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='NavigationBarUtil']/method[@name='getNavigationBarHeight' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
	[Register ("getNavigationBarHeight", "(Landroid/app/Activity;)I", "")]
	public static unsafe int GetNavigationBarHeight (Activity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null is not rejected; it is passed on as a null Java reference.
			__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((Java.Lang.Object) activity).Handle);
			// This key uses the Activity signature; a Context-typed key would not resolve against
			// this class.
			int __rslt = _members.StaticMethods.InvokeInt32Method ("getNavigationBarHeight.(Landroid/app/Activity;)I", __args);
			return __rslt;
		} finally {
			// Holds the Activity wrapper until Java has finished with its handle.
			GC.KeepAlive (activity);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='NavigationBarUtil']/method[@name='getSceenHeight' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
	[Register ("getSceenHeight", "(Landroid/app/Activity;)I", "")]
	public static unsafe int GetSceenHeight (Activity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((Java.Lang.Object) activity).Handle);
			// getSceenHeight is the Java method's exact name; the lookup key must keep that
			// spelling or it will not resolve.
			int __rslt = _members.StaticMethods.InvokeInt32Method ("getSceenHeight.(Landroid/app/Activity;)I", __args);
			return __rslt;
		} finally {
			// Keeps the activity reachable through the call.
			GC.KeepAlive (activity);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='NavigationBarUtil']/method[@name='isNavigationBarShow' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
	[Register ("isNavigationBarShow", "(Landroid/app/Activity;)Z", "")]
	public static unsafe bool IsNavigationBarShow (Activity? activity)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((Java.Lang.Object) activity).Handle);
			// Z marks a boolean return; there is no result reference to free.
			bool __rslt = _members.StaticMethods.InvokeBooleanMethod ("isNavigationBarShow.(Landroid/app/Activity;)Z", __args);
			return __rslt;
		} finally {
			// Keeps the activity alive until the JNI call returns.
			GC.KeepAlive (activity);
		}
	}
}
