/*
 * Wraps a Java login fragment so .NET code can create it, call its login, account and view
 * methods, and override them. Every Java method follows one pattern. The managed method looks up
 * the Java method in _members by name and signature and invokes it. A static n_ callback, reached
 * through a lazily built delegate named in the Register attribute, carries calls made on the Java
 * side back to the managed peer and to any managed override. Strings cross as JNI local references
 * that are freed after each call, and object arguments pass by handle and are kept alive until the
 * call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaFragment']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/LoginByAdaFragment", DoNotGenerateAcw=true)]
	public class LoginByAdaFragment : global::Com.Lanverix.Logincenter.Base.BaseFragment, global::Android.Views.View.IOnClickListener, global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView {

		/// <summary>
		/// Each cb_ field caches the delegate that its Get...Handler builds. Holding it in a static
		/// field keeps it reachable, so the collector cannot free a delegate whose function pointer
		/// Java may still call.
		/// </summary>
		static Delegate cb_attachLayoutRes;
		static Delegate cb_clearFocus;
		static Delegate cb_forgetAccount;
		static Delegate cb_hiddenCount;
		static Delegate cb_initViews;
		static Delegate cb_login;
		static Delegate cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		static Delegate cb_loginContent;
		static Delegate cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;
		static Delegate cb_onClick_Landroid_view_View_;
		static Delegate cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_;
		static Delegate cb_setAdaCount_Ljava_lang_String_;
		/// <summary>
		/// The Register attribute maps this constant to the Java static field OPEN_WEBVIEW_TAG. A
		/// C# const is copied into calling assemblies when they compile, so callers see this number
		/// only as long as it matches the Java field.
		/// </summary>
		[global::Android.Runtime.Register ("OPEN_WEBVIEW_TAG")]
		public const int OpenWebviewTag = (int) 333;
		/// <summary>
		/// Binds the JNI class name to this managed type. Every call below resolves its Java method
		/// ID from this table with its __id string, so a name or signature that differs from the
		/// Java class fails only when that call runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/module/login/LoginByAdaFragment", typeof (LoginByAdaFragment));

		/// <summary>
		/// The new modifier hides the base class's class_ref, so code in this assembly gets the JNI
		/// class handle of this fragment rather than that of BaseFragment.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's table makes member lookups resolve against this Java class
			// instead of BaseFragment's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType name the class these bindings belong to. The
			// runtime compares them with the instance's actual type when it chooses between
			// virtual and nonvirtual Java calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. The
		/// transfer argument says whether the wrapper takes over the JNI reference it is given.
		/// </summary>
		protected LoginByAdaFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LoginByAdaFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is building
			// its managed peer. Creating another Java object at that point would detach the
			// wrapper from the one Java is using.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing GetType() means a managed subclass gets an instance of its own Java
				// class rather than this one, which is what makes its overrides reachable from
				// Java.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to this wrapper so it outlives
				// the current native frame. This has to happen before FinishCreateInstance runs
				// the Java constructor on that object.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate GetAttachLayoutResHandler ()
		{
			// The runtime calls this handler, named in AttachLayoutRes's Register attribute, when
			// it registers a managed subclass's override. Once stored, the delegate is reused on
			// later requests.
			if (cb_attachLayoutRes == null)
				cb_attachLayoutRes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_AttachLayoutRes);
			return cb_attachLayoutRes;
		}

		/// <summary>
		/// Java calls this entry point for attachLayoutRes on a managed subclass. It finds the
		/// managed peer for native__this without taking over the reference and returns the
		/// override's result to Java as an int.
		/// </summary>
		static int n_AttachLayoutRes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttachLayoutRes ();
		}

		[global::Android.Runtime.Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected override unsafe int AttachLayoutRes ()
		{
			const string __id = "attachLayoutRes.()I";
			try {
				// The call dispatches virtually when the instance is exactly this type, and
				// nonvirtually on this class when it is a managed subclass. As a result,
				// base.AttachLayoutRes() inside an override reaches the Java code instead of
				// calling the override again.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetClearFocusHandler ()
		{
			if (cb_clearFocus == null)
				cb_clearFocus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearFocus);
			return cb_clearFocus;
		}

		static void n_ClearFocus (IntPtr jnienv, IntPtr native__this)
		{
			// Java owns native__this for the length of the callback, so DoNotTransfer leaves that
			// reference for the JVM to release.
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearFocus ();
		}

		[global::Android.Runtime.Register ("clearFocus", "()V", "GetClearFocusHandler")]
		public virtual unsafe void ClearFocus ()
		{
			const string __id = "clearFocus.()V";
			try {
				// A null argument pointer is enough because the signature ()V takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetForgetAccountHandler ()
		{
			if (cb_forgetAccount == null)
				cb_forgetAccount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ForgetAccount);
			return cb_forgetAccount;
		}

		static void n_ForgetAccount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForgetAccount ();
		}

		[global::Android.Runtime.Register ("forgetAccount", "()V", "GetForgetAccountHandler")]
		public virtual unsafe void ForgetAccount ()
		{
			const string __id = "forgetAccount.()V";
			try {
				// Calls the Java forgetAccount. A managed override that skips the base call
				// replaces the Java behaviour completely.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetHiddenCountHandler ()
		{
			if (cb_hiddenCount == null)
				cb_hiddenCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HiddenCount);
			return cb_hiddenCount;
		}

		static void n_HiddenCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to HiddenCount on the managed peer, so an override runs whenever Java
			// calls hiddenCount on this object.
			__this.HiddenCount ();
		}

		[global::Android.Runtime.Register ("hiddenCount", "()V", "GetHiddenCountHandler")]
		public virtual unsafe void HiddenCount ()
		{
			const string __id = "hiddenCount.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetInitViewsHandler ()
		{
			if (cb_initViews == null)
				cb_initViews = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitViews);
			return cb_initViews;
		}

		static void n_InitViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InitViews is a protected override of BaseFragment's method. Java reaches a
			// subclass's version only through this callback, never directly.
			__this.InitViews ();
		}

		[global::Android.Runtime.Register ("initViews", "()V", "GetInitViewsHandler")]
		protected override unsafe void InitViews ()
		{
			const string __id = "initViews.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetLoginHandler ()
		{
			if (cb_login == null)
				cb_login = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Login);
			return cb_login;
		}

		static void n_Login (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// When Java invokes login, it lands here and reaches the managed Login, including any
			// override.
			__this.Login ();
		}

		[global::Android.Runtime.Register ("login", "()V", "GetLoginHandler")]
		public virtual unsafe void Login ()
		{
			const string __id = "login.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The letters in the marshal type give the callback shape: two pointers for env and this,
		/// then three object references, returning void. They have to match the parameters of
		/// n_LoginByPhoneData.
		/// </summary>
		static Delegate GetLoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler ()
		{
			if (cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == null)
				cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_);
			return cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		}

		static void n_LoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_msg, IntPtr native_userBean)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed one. DoNotTransfer leaves the local
			// reference to Java, which frees it when the callback returns.
			string code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			// The UserInfo wrapper also borrows Java's reference rather than owning it.
			global::Com.Lanverix.Logincenter.Model.UserInfo userBean = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_userBean, JniHandleOwnership.DoNotTransfer);
			__this.LoginByPhoneData (code, msg, userBean);
		}

		[global::Android.Runtime.Register ("loginByPhoneData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V", "GetLoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler")]
		public virtual unsafe void LoginByPhoneData (string code, string msg, global::Com.Lanverix.Logincenter.Model.UserInfo userBean)
		{
			const string __id = "loginByPhoneData.(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V";
			// Each NewString creates a local reference counted against the JVM's limited table.
			// The finally block deletes both even if the Java call throws.
			IntPtr native_code = JNIEnv.NewString (code);
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				// The stackalloc array lives only in this frame, which is long enough because the
				// Java call finishes before the method returns. Argument order must follow the
				// signature: code, msg, userBean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_code);
				__args [1] = new JniArgumentValue (native_msg);
				// A null userBean reaches Java as a null reference.
				__args [2] = new JniArgumentValue (userBean == null ? IntPtr.Zero : ((global::Java.Lang.Object) userBean).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_code);
				JNIEnv.DeleteLocalRef (native_msg);
				// Keeps userBean reachable until this point, so its handle cannot be released
				// while Java is still using it during the call.
				GC.KeepAlive (userBean);
			}
		}

		static Delegate GetLoginContentHandler ()
		{
			if (cb_loginContent == null)
				cb_loginContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoginContent);
			return cb_loginContent;
		}

		static void n_LoginContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoginContent ();
		}

		[global::Android.Runtime.Register ("loginContent", "()V", "GetLoginContentHandler")]
		public virtual unsafe void LoginContent ()
		{
			const string __id = "loginContent.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_Handler ()
		{
			if (cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ == null)
				cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_);
			return cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;
		}

		static void n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_msg, IntPtr native_loginInfo)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			// Besides the type of the third argument, this callback unmarshals exactly as the
			// phone-login one does. A change to one of the two should be mirrored in the other.
			global::Com.Lanverix.Logincenter.Model.LoginInfo loginInfo = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (native_loginInfo, JniHandleOwnership.DoNotTransfer);
			__this.LoginData (code, msg, loginInfo);
		}

		[global::Android.Runtime.Register ("loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/LoginInfo;)V", "GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_Handler")]
		public virtual unsafe void LoginData (string code, string msg, global::Com.Lanverix.Logincenter.Model.LoginInfo loginInfo)
		{
			const string __id = "loginData.(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/LoginInfo;)V";
			// Uses the same reference handling as LoginByPhoneData: two string local references
			// freed in finally, and the LoginInfo handle kept alive through the call.
			IntPtr native_code = JNIEnv.NewString (code);
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_code);
				__args [1] = new JniArgumentValue (native_msg);
				// A null loginInfo passes to Java as a null reference.
				__args [2] = new JniArgumentValue (loginInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) loginInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_code);
				JNIEnv.DeleteLocalRef (native_msg);
				GC.KeepAlive (loginInfo);
			}
		}

		[global::Android.Runtime.Register ("newInstance", "()Lcom/lanverix/logincenter/module/login/LoginByAdaFragment;", "")]
		public static unsafe global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment NewInstance ()
		{
			const string __id = "newInstance.()Lcom/lanverix/logincenter/module/login/LoginByAdaFragment;";
			try {
				// The empty connector string in Register means Java cannot route newInstance to
				// managed code. The factory always runs the Java implementation.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef gives the wrapper ownership of the returned local reference. If
				// a managed peer already exists for that Java object, GetObject returns that peer.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The clicked view gets a managed wrapper before OnClick sees it. This is how the
			// View.IOnClickListener implementation receives clicks from Java.
			global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}

		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View v)
		{
			const string __id = "onClick.(Landroid/view/View;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view passes to Java as a null reference. GC.KeepAlive in finally holds
				// the wrapper until the call returns.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (v);
			}
		}

		static Delegate GetOnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_Handler ()
		{
			if (cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_ == null)
				cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_);
			return cb_onDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_;
		}

		static void n_OnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tokenInfoEvent)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The AccessTokenInfo from Java is wrapped without taking ownership, then handed to
			// the managed OnDataSynEvent.
			global::Com.Lanverix.Logincenter.Model.AccessTokenInfo tokenInfoEvent = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.AccessTokenInfo> (native_tokenInfoEvent, JniHandleOwnership.DoNotTransfer);
			__this.OnDataSynEvent (tokenInfoEvent);
		}

		[global::Android.Runtime.Register ("onDataSynEvent", "(Lcom/lanverix/logincenter/model/AccessTokenInfo;)V", "GetOnDataSynEvent_Lcom_lanverix_logincenter_model_AccessTokenInfo_Handler")]
		public virtual unsafe void OnDataSynEvent (global::Com.Lanverix.Logincenter.Model.AccessTokenInfo tokenInfoEvent)
		{
			const string __id = "onDataSynEvent.(Lcom/lanverix/logincenter/model/AccessTokenInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null tokenInfoEvent reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((tokenInfoEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tokenInfoEvent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the token wrapper alive until the Java call has returned, so its handle
				// stays valid during the call.
				GC.KeepAlive (tokenInfoEvent);
			}
		}

		static Delegate GetSetAdaCount_Ljava_lang_String_Handler ()
		{
			if (cb_setAdaCount_Ljava_lang_String_ == null)
				cb_setAdaCount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdaCount_Ljava_lang_String_);
			return cb_setAdaCount_Ljava_lang_String_;
		}

		static void n_SetAdaCount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adaCount)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The account string is copied into managed memory before the managed SetAdaCount
			// runs.
			string adaCount = JNIEnv.GetString (native_adaCount, JniHandleOwnership.DoNotTransfer);
			__this.SetAdaCount (adaCount);
		}

		[global::Android.Runtime.Register ("setAdaCount", "(Ljava/lang/String;)V", "GetSetAdaCount_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAdaCount (string adaCount)
		{
			const string __id = "setAdaCount.(Ljava/lang/String;)V";
			// There is only one string local reference here, released in finally. With no object
			// arguments, nothing needs GC.KeepAlive.
			IntPtr native_adaCount = JNIEnv.NewString (adaCount);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_adaCount);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_adaCount);
			}
		}

	}
}
