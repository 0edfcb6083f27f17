/*
 * Exposes a native Android phone-number login fragment to managed code and routes calls in both
 * directions across JNI. Managed callers invoke the public and protected methods, which marshal
 * their arguments and call the matching Java method through the shared _members table. Java calls
 * into managed overrides through the static n_ callbacks, which find the managed wrapper for the
 * Java object and then call the virtual method. Each Get…Handler method builds its delegate once
 * and caches it in a cb_ field. Every outgoing call creates short-lived JNI references and
 * releases them in a finally block, so a Java exception still frees them.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;

namespace Com.Lanverix.Logincenter.Module.Login {
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/LoginByPhoneFragment", DoNotGenerateAcw=true)]
	public partial class LoginByPhoneFragment : global::Com.Lanverix.Logincenter.Base.BaseFragment, global::Android.Views.View.IOnClickListener, global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView {
		/// <summary>
		/// Because this is a C# const, callers compile the value 111 into their own code and never
		/// read the Java field REGISTER_TAG at runtime, so a change on the Java side is not seen
		/// here until this value is updated.
		/// </summary>
		[Register ("REGISTER_TAG")]
		public const int RegisterTag = 111;

		/// <summary>
		/// Hides the inherited class_ref so lookups made through this type resolve to the login
		/// fragment's Java class rather than to BaseFragment's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the per-class member table so that the base-class infrastructure resolves method
		/// and field IDs against this Java class.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced), DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class and ThresholdType against the object's actual type to
		/// choose between virtual and non-virtual Java dispatch.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced), DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced), DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java instance already exists and only needs a managed wrapper; transfer
		/// tells the wrapper whether it takes over the JNI reference or only borrows it.
		/// </summary>
		protected LoginByPhoneFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java LoginByPhoneFragment with the no-argument Java constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe LoginByPhoneFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// constructed a managed subclass first, so creating a second Java object here would
			// orphan one of them.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type instead of this class lets a managed subclass get a Java
			// peer of its own class instead of a plain LoginByPhoneFragment.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// so any callbacks from that constructor can find this managed object.
			// TransferLocalRef makes the wrapper own the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed attachLayoutRes callback; it is built on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_attachLayoutRes;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AttachLayoutRes; the runtime calls it when it binds
		/// native methods for a managed subclass that overrides AttachLayoutRes.
		/// </summary>
		static Delegate GetAttachLayoutResHandler ()
		{
			if (cb_attachLayoutRes == null)
				cb_attachLayoutRes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_AttachLayoutRes);
			return cb_attachLayoutRes;
		}

		/// <summary>
		/// Entry point when Java calls attachLayoutRes on an object with a managed subclass.
		/// DoNotTransfer borrows native__this, because Java still owns that reference, and the
		/// lookup returns the managed peer whose override then runs.
		/// </summary>
		static int n_AttachLayoutRes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttachLayoutRes ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the BaseFragment member, so BaseFragment code that asks for the layout
		/// resource reaches the Java implementation unless a managed subclass overrides it again.
		/// </summary>
		[global::Android.Runtime.Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected override unsafe int AttachLayoutRes ()
		{
			// InvokeVirtualInt32Method dispatches virtually when this object's type is the bound
			// type. For a managed subclass it calls the Java method non-virtually, so a subclass
			// override that calls base does not loop back into itself.
			int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("attachLayoutRes.()I", this, null);
			return __ret;
		}

		/// <summary>
		/// Cached callback delegate for clearFocus, built lazily like the other cb_ fields.
		/// </summary>
		static Delegate cb_clearFocus;
#pragma warning disable 0169
		static Delegate GetClearFocusHandler ()
		{
			if (cb_clearFocus == null)
				cb_clearFocus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearFocus);
			return cb_clearFocus;
		}

		/// <summary>
		/// Runs ClearFocus on the managed peer when Java calls clearFocus, which lets a managed
		/// override take effect.
		/// </summary>
		static void n_ClearFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearFocus ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("clearFocus", "()V", "GetClearFocusHandler")]
		public virtual unsafe void ClearFocus ()
		{
			// Takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearFocus.()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for forgetAccount.
		/// </summary>
		static Delegate cb_forgetAccount;
#pragma warning disable 0169
		static Delegate GetForgetAccountHandler ()
		{
			if (cb_forgetAccount == null)
				cb_forgetAccount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ForgetAccount);
			return cb_forgetAccount;
		}

		/// <summary>
		/// Java-to-managed bridge for forgetAccount; it only finds the peer and forwards the call.
		/// </summary>
		static void n_ForgetAccount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForgetAccount ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("forgetAccount", "()V", "GetForgetAccountHandler")]
		public virtual unsafe void ForgetAccount ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("forgetAccount.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the three-argument getAuthCode callback. The field name encodes the
		/// JNI signature to keep the overload distinct.
		/// </summary>
		static Delegate cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_;
#pragma warning disable 0169
		static Delegate GetGetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_Handler ()
		{
			if (cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ == null)
				cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_GetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_);
			return cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_;
		}

		/// <summary>
		/// Copies the two Java strings into managed strings and wraps smsInfo, all as borrowed
		/// references, so the Java caller keeps ownership of what it passed.
		/// </summary>
		static void n_GetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_msg, IntPtr native_smsInfo)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string code = Android.Runtime.JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			string msg = Android.Runtime.JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.SmsInfo smsInfo = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.SmsInfo> (native_smsInfo, JniHandleOwnership.DoNotTransfer);
			__this.GetAuthCode (code, msg, smsInfo);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getAuthCode", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/SmsInfo;)V", "GetGetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_Handler")]
		public virtual unsafe void GetAuthCode (string code, string msg, global::Com.Lanverix.Logincenter.Model.SmsInfo smsInfo)
		{
			// Each NewString creates a JNI local reference. The finally block deletes both even
			// when the Java method throws, which keeps repeated calls from filling the local
			// reference table.
			IntPtr native_code = Android.Runtime.JNIEnv.NewString (code);
			IntPtr native_msg = Android.Runtime.JNIEnv.NewString (msg);
			try {
				// The argument order must match the JNI signature exactly: code, msg, then
				// smsInfo. A null smsInfo is sent as IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_code);
				__args [1] = new JniArgumentValue (native_msg);
				__args [2] = new JniArgumentValue ((smsInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) smsInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getAuthCode.(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/SmsInfo;)V", this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
				// Keeps smsInfo reachable until the Java call returns, because only its raw handle
				// was passed and the wrapper could otherwise be collected mid-call.
				GC.KeepAlive (smsInfo);
			}
		}

		/// <summary>
		/// Cached callback delegate for hiddenCountRl.
		/// </summary>
		static Delegate cb_hiddenCountRl;
#pragma warning disable 0169
		static Delegate GetHiddenCountRlHandler ()
		{
			if (cb_hiddenCountRl == null)
				cb_hiddenCountRl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HiddenCountRl);
			return cb_hiddenCountRl;
		}

		/// <summary>
		/// Java-to-managed bridge for hiddenCountRl.
		/// </summary>
		static void n_HiddenCountRl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HiddenCountRl ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("hiddenCountRl", "()V", "GetHiddenCountRlHandler")]
		public virtual unsafe void HiddenCountRl ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hiddenCountRl.()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for initViews.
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
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitViews ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the BaseFragment member, like AttachLayoutRes, so base-class code reaches the
		/// Java view setup.
		/// </summary>
		[global::Android.Runtime.Register ("initViews", "()V", "GetInitViewsHandler")]
		protected override unsafe void InitViews ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initViews.()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for login.
		/// </summary>
		static Delegate cb_login;
#pragma warning disable 0169
		static Delegate GetLoginHandler ()
		{
			if (cb_login == null)
				cb_login = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Login);
			return cb_login;
		}

		/// <summary>
		/// Java-to-managed bridge for login.
		/// </summary>
		static void n_Login (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Login ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("login", "()V", "GetLoginHandler")]
		public virtual unsafe void Login ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("login.()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for loginContent.
		/// </summary>
		static Delegate cb_loginContent;
#pragma warning disable 0169
		static Delegate GetLoginContentHandler ()
		{
			if (cb_loginContent == null)
				cb_loginContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoginContent);
			return cb_loginContent;
		}

		/// <summary>
		/// Java-to-managed bridge for loginContent.
		/// </summary>
		static void n_LoginContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoginContent ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("loginContent", "()V", "GetLoginContentHandler")]
		public virtual unsafe void LoginContent ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loginContent.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the loginData callback, keyed by its full JNI signature.
		/// </summary>
		static Delegate cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
#pragma warning disable 0169
		static Delegate GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler ()
		{
			if (cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == null)
				cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_);
			return cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		}

		/// <summary>
		/// Unpacks code, msg and the UserInfo object as borrowed references, then calls the virtual
		/// LoginData so a managed override receives managed types.
		/// </summary>
		static void n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_msg, IntPtr native_userBean)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string code = Android.Runtime.JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			string msg = Android.Runtime.JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.UserInfo userBean = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_userBean, JniHandleOwnership.DoNotTransfer);
			__this.LoginData (code, msg, userBean);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", "GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler")]
		public virtual unsafe void LoginData (string code, string msg, global::Com.Lanverix.Logincenter.Model.UserInfo userBean)
		{
			// Same reference handling as GetAuthCode: both local string references are deleted in
			// finally, and userBean is kept alive until the Java call returns.
			IntPtr native_code = Android.Runtime.JNIEnv.NewString (code);
			IntPtr native_msg = Android.Runtime.JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_code);
				__args [1] = new JniArgumentValue (native_msg);
				__args [2] = new JniArgumentValue ((userBean == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userBean).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loginData.(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
				Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
				GC.KeepAlive (userBean);
			}
		}

		/// <summary>
		/// Static factory that calls Java's newInstance, so no instance dispatch is involved.
		/// </summary>
		[global::Android.Runtime.Register ("newInstance", "()Lcom/lanverix/logincenter/module/login/LoginByPhoneFragment;", "")]
		public static unsafe global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment NewInstance ()
		{
			// The returned local reference is handed to the wrapper with TransferLocalRef, so the
			// wrapper owns it and the caller must not delete it.
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __ret = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (_members.StaticMethods.InvokeObjectMethod ("newInstance.()Lcom/lanverix/logincenter/module/login/LoginByPhoneFragment;", null).Handle, JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached callback delegate for onClick, the View.IOnClickListener implementation.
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
		/// Wraps the clicked Java View as a borrowed reference; a null native_v gives a null view.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View v)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
			} finally {
				// There is no string to free here, so the finally block only keeps the view
				// wrapper alive for the duration of the call.
				GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Cached callback delegate for onDataSynEvent, which carries an AccessTokenInfo.
		/// </summary>
		static Delegate cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_;
#pragma warning disable 0169
		static Delegate GetOnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_Handler ()
		{
			if (cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_ == null)
				cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_);
			return cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_;
		}

		/// <summary>
		/// Wraps the incoming AccessTokenInfo without taking ownership and forwards it to the
		/// virtual OnDataSynEvent.
		/// </summary>
		static void n_OnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tokenInfoEvent)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.AccessTokenInfo tokenInfoEvent = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.AccessTokenInfo> (native_tokenInfoEvent, JniHandleOwnership.DoNotTransfer);
			__this.OnDataSynEvent (tokenInfoEvent);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onDataSynEvent", "(Lcom/lanverix/logincenter/model/AccessTokenInfo;)V", "GetOnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_Handler")]
		public virtual unsafe void OnDataSynEvent (global::Com.Lanverix.Logincenter.Model.AccessTokenInfo tokenInfoEvent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null tokenInfoEvent reaches Java as null. The finally block keeps the wrapper
				// alive until the call returns.
				__args [0] = new JniArgumentValue ((tokenInfoEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenInfoEvent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDataSynEvent.(Lcom/lanverix/logincenter/model/AccessTokenInfo;)V", this, __args);
			} finally {
				GC.KeepAlive (tokenInfoEvent);
			}
		}

		/// <summary>
		/// Cached callback delegate for setPhoneNumber.
		/// </summary>
		static Delegate cb_setPhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setPhoneNumber_Ljava_lang_String_ == null)
				cb_setPhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPhoneNumber_Ljava_lang_String_);
			return cb_setPhoneNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string before calling the virtual setter, so
		/// overrides receive a managed string.
		/// </summary>
		static void n_SetPhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_phoneNumber)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhoneFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string phoneNumber = Android.Runtime.JNIEnv.GetString (native_phoneNumber, JniHandleOwnership.DoNotTransfer);
			__this.SetPhoneNumber (phoneNumber);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setPhoneNumber", "(Ljava/lang/String;)V", "GetSetPhoneNumber_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPhoneNumber (string phoneNumber)
		{
			// One local string reference, deleted in finally whether or not the Java call
			// succeeds.
			IntPtr native_phoneNumber = Android.Runtime.JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPhoneNumber.(Ljava/lang/String;)V", this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		/// <summary>
		/// Shared by every member above. The class name must match the Register attribute on the
		/// type; otherwise method lookups resolve against the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/module/login/LoginByPhoneFragment", typeof (LoginByPhoneFragment));
	}
}
