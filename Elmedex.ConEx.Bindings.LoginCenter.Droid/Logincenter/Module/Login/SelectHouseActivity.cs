/*
 * Wraps a Java activity that extends BaseActivity and handles view clicks, exposing its integer
 * and string constants and its setup and click methods to .NET. AttachLayoutRes, InitViews,
 * InitData and InitToolBarView forward to the Java implementation, and the n_ entry points let
 * Java reach managed overrides of them. The string constants are read from and written to Java
 * static fields on every access. The shared _members table holds the class handle, the field IDs
 * and the method IDs used along both paths.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/SelectHouseActivity", DoNotGenerateAcw=true)]
	public class SelectHouseActivity : global::Com.Lanverix.Logincenter.Base.BaseActivity, global::Android.Views.View.IOnClickListener {
		/// <summary>
		/// A C# const is copied into every assembly that uses it at compile time, so changing it
		/// here requires callers to be rebuilt. It mirrors the Java field
		/// OPEN_WEBVIEW_BIND_PHONE_TAG.
		/// </summary>
		[Register ("OPEN_WEBVIEW_BIND_PHONE_TAG")]
		public const int OpenWebviewBindPhoneTag = (int) 443;

		/// <summary>
		/// Mirrors OPEN_WEBVIEW_BIND_PHONE_WECHAT_TAG and holds a different value from
		/// OpenWebviewBindPhoneTag, so the two can be distinguished.
		/// </summary>
		[Register ("OPEN_WEBVIEW_BIND_PHONE_WECHAT_TAG")]
		public const int OpenWebviewBindPhoneWechatTag = (int) 444;

		/// <summary>
		/// <para>Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/field[@name='IS_FIRST_BIND_WECHAT_TAG']"</para>
		/// </summary>
		[Register ("IS_FIRST_BIND_WECHAT_TAG")]
		public static string IsFirstBindWechatTag {
			// Reads the Java static field on every call. The field ID is found by its "name.type"
			// key, and TransferLocalRef lets GetString release the returned local reference.
			get {
				var __id = "IS_FIRST_BIND_WECHAT_TAG.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Writes the Java static field, and a null value stores a Java null. The local
			// reference from NewString is deleted once SetValue returns, because the field holds
			// its own reference to the string.
			set {
				var __id = "IS_FIRST_BIND_WECHAT_TAG.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/field[@name='IS_NEET_BIND_WECHAT_TAG']"</para>
		/// </summary>
		[Register ("IS_NEET_BIND_WECHAT_TAG")]
		public static string IsNeetBindWechatTag {
			// IsNeetBindWechatTag keeps the Java field's spelling, IS_NEET_BIND_WECHAT_TAG. Each
			// read fetches the current value, so a value set from either side is seen here.
			get {
				var __id = "IS_NEET_BIND_WECHAT_TAG.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Uses the same write path as IsFirstBindWechatTag; the finally releases the temporary
			// reference even if SetValue throws.
			set {
				var __id = "IS_NEET_BIND_WECHAT_TAG.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/field[@name='USER_LIST_DATA_TAG']"</para>
		/// </summary>
		[Register ("USER_LIST_DATA_TAG")]
		public static string UserListDataTag {
			// Reads USER_LIST_DATA_TAG from Java on every access, so the value is not cached here.
			get {
				var __id = "USER_LIST_DATA_TAG.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Overwrites the Java static value for every user of this class in the process, not
			// just for one activity instance.
			set {
				var __id = "USER_LIST_DATA_TAG.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Handle of the Java activity class, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes lookups made by inherited code resolve against SelectHouseActivity instead of
		/// BaseActivity.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Properties should not return arrays", Justification = "Required to match Java API")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Kept equal to class_ref so calls that choose virtual or non-virtual dispatch use this
		/// class as the reference point.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the invoke helpers detect a managed subclass and call this class's Java method
		/// non-virtually for it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an activity that Java already created, which is the usual
		/// case for an activity started by the system.
		/// </summary>
		protected SelectHouseActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/constructor[@name='SelectHouseActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SelectHouseActivity ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java created the object first, the handle is already set and no new Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// The constructor takes no arguments, so null is passed; GetType() lets a managed
			// subclass get its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is stored, so this call must stay
			// after SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for the attachLayoutRes callback; _JniMarshal_PP_I is the shape that
		/// returns an int.
		/// </summary>
		static Delegate cb_attachLayoutRes;
#pragma warning disable 0169
		static Delegate GetAttachLayoutResHandler ()
		{
			if (cb_attachLayoutRes == null)
				cb_attachLayoutRes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_AttachLayoutRes);
			return cb_attachLayoutRes;
		}

		/// <summary>
		/// Returns the managed override's int directly to Java, so no conversion or reference
		/// cleanup is needed.
		/// </summary>
		static int n_AttachLayoutRes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AttachLayoutRes ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/method[@name='attachLayoutRes' and count(parameter)=0]"
		[Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected override unsafe int AttachLayoutRes ()
		{
			// Overrides BaseActivity's member, and calling it runs the Java implementation of this
			// class. The int comes back unchanged.
			const string __id = "attachLayoutRes.()I";
				
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the initData callback.
		/// </summary>
		static Delegate cb_initData;
#pragma warning disable 0169
		static Delegate GetInitDataHandler ()
		{
			if (cb_initData == null)
				cb_initData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitData);
			return cb_initData;
		}

		static void n_InitData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/method[@name='initData' and count(parameter)=0]"
		[Register ("initData", "()V", "GetInitDataHandler")]
		protected virtual unsafe void InitData ()
		{
			// Declared virtual here rather than override, so InitData starts at this class in
			// .NET.
			const string __id = "initData.()V";
				
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the initToolBarView callback.
		/// </summary>
		static Delegate cb_initToolBarView;
#pragma warning disable 0169
		static Delegate GetInitToolBarViewHandler ()
		{
			if (cb_initToolBarView == null)
				cb_initToolBarView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitToolBarView);
			return cb_initToolBarView;
		}

		static void n_InitToolBarView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitToolBarView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/method[@name='initToolBarView' and count(parameter)=0]"
		[Register ("initToolBarView", "()V", "GetInitToolBarViewHandler")]
		protected virtual unsafe void InitToolBarView ()
		{
			// Also introduced here as virtual; a managed override is reached from Java through
			// n_InitToolBarView.
			const string __id = "initToolBarView.()V";
				
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the initViews callback.
		/// </summary>
		static Delegate cb_initViews;
#pragma warning disable 0169
		static Delegate GetInitViewsHandler ()
		{
			if (cb_initViews == null)
				cb_initViews = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitViews);
			return cb_initViews;
		}

		static void n_InitViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitViews ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/method[@name='initViews' and count(parameter)=0]"
		[Register ("initViews", "()V", "GetInitViewsHandler")]
		protected override unsafe void InitViews ()
		{
			// Overrides BaseActivity's member; with a null argument list it simply runs the Java
			// method.
			const string __id = "initViews.()V";
				
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the onClick callback that comes from the IOnClickListener interface.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// A null view handle from Java gives a null v, which is passed on to OnClick as it is.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.SelectHouseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='SelectHouseActivity']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View v)
		{
			const string __id = "onClick.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent as a null Java reference; otherwise its existing handle is
				// used without making a new reference.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view wrapper reachable until the Java call returns, so its handle
				// stays valid during the call.
				global::System.GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Shared member table for this class. It is set before any static field property reads it,
		/// because static field initializers run before the first static access.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/module/login/SelectHouseActivity", typeof (SelectHouseActivity));
	}
}
