/*
 * Holds only string key constants mirrored from a Java class. They are compiled into callers, so
 * the managed and Java sides agree only while the values are the same. The constructor creates an
 * otherwise empty Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils;

[Register("com/lanverix/logincenter/utils/LoginIntentKey", DoNotGenerateAcw=true)]
public class LoginIntentKey : Java.Lang.Object
{

	[Register ("APP_CHANNEL_ID")]
	public const string AppChannelId = "app_channel_id";

	[Register ("APP_ID")]
	public const string AppId = "app_id";

	[Register ("APP_SECRET")]
	public const string AppSecret = "app_secret";

	[Register ("LOGIN_RESULT_DATA")]
	public const string LoginResultData = "login_result_data";

	/// <summary>
	/// The value login_type_data does not follow the constant's name; both sides read and write by
	/// value, so the string, not the name, is what has to match.
	/// </summary>
	[Register ("LOGIN_UESR_TYPE_DATA")]
	public const string LoginUesrTypeData = "login_type_data";

	[Register ("WINDOW_SHOW_TYPE")]
	public const string WindowShowType = "window_show_type";

	/// <summary>
	/// Raw JNI class handle owned by the cached peer members; callers should not delete it.
	/// </summary>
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

	protected LoginIntentKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Built once per type; the class path must name the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lanverix/logincenter/utils/LoginIntentKey", typeof (LoginIntentKey));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='LoginIntentKey']/constructor[@name='LoginIntentKey' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe LoginIntentKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when the wrapper is already attached to a Java object.
		if (Handle != IntPtr.Zero)
			return;

		// Allocate the Java object, bind it to this wrapper, then run the no-argument constructor
		// on it, in that order.
		JniArgumentValue* __args = stackalloc JniArgumentValue [0];
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
	}
}
