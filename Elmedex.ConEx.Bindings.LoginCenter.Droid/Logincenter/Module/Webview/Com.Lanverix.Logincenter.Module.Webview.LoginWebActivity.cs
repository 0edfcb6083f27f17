/*
 * Wraps the Java LoginWebActivity, an activity built on BaseActivity that also acts as a click
 * listener, so managed code can call its login steps and override them. Each overridable Java
 * method has three parts: a cached delegate field, a Get...Handler method named in its Register
 * attribute, and a static n_ method that turns Java's call into a call on the managed peer's
 * virtual method. Calls from managed code go the other way through _members. String arguments are
 * converted to Java strings and released once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Webview {
	/// <summary>
	/// <para>/** * 内置浏览器 */</para>
	/// </summary>
	/// <java-name>
	/// com/lanverix/logincenter/module/webview/LoginWebActivity
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/webview/LoginWebActivity", DoNotGenerateAcw=true)]
	public class LoginWebActivity : global::Com.Lanverix.Logincenter.Base.BaseActivity, global::Android.Views.View.IOnClickListener {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/field[@name='NEET_RESULT_TAG']"
		[Register ("NEET_RESULT_TAG")]
		public const string NeetResultTag = (string) "neet_result_tag";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/field[@name='OPEN_URL_TAG']"
		[Register ("OPEN_URL_TAG")]
		public const string OpenUrlTag = (string) "open_url";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "WebView";

		/// <summary>
		/// Caches the marshalling delegate for attachLayoutRes. It is built on first request and
		/// reused for every instance.
		/// </summary>
		static Delegate cb_attachLayoutRes;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute below. The runtime calls it when
		/// registering native methods for a managed subclass, so Java calls to attachLayoutRes can
		/// reach a C# override.
		/// </summary>
		static Delegate GetAttachLayoutResHandler ()
		{
			// Created lazily. CreateDelegate wraps n_AttachLayoutRes so that a managed exception
			// is handled by the runtime instead of unwinding through JNI frames.
			if (cb_attachLayoutRes == null)
				cb_attachLayoutRes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_AttachLayoutRes);
			return cb_attachLayoutRes;
		}

		/// <summary>
		/// Entry point for Java; jnienv and native__this are the raw JNI environment and object
		/// pointers.
		/// </summary>
		static int n_AttachLayoutRes (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller. GetObject
			// returns the managed peer bound to this Java object.
			global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a subclass override runs and its int is returned to Java.
			return __this.AttachLayoutRes ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/method[@name='attachLayoutRes' and count(parameter)=0]"
		[Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected override unsafe int AttachLayoutRes ()
		{
			// The Java method name plus the descriptor "()I": no arguments and an int result.
			const string __id = "attachLayoutRes.()I";
			// When this is a managed subclass, the call is made non-virtually on the Java
			// LoginWebActivity. That way base.AttachLayoutRes() inside an override runs the Java
			// code instead of looping back into the override.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Same caching pattern, for beforeClose(String).
		/// </summary>
		static Delegate cb_beforeClose_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBeforeClose_Ljava_lang_String_Handler ()
		{
			if (cb_beforeClose_Ljava_lang_String_ == null)
				cb_beforeClose_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BeforeClose_Ljava_lang_String_);
			return cb_beforeClose_Ljava_lang_String_;
		}

		/// <summary>
		/// native_number is a Java string reference owned by the caller.
		/// </summary>
		static void n_BeforeClose_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_number)
		{
			global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed one without releasing the caller's reference.
			string? number = global::Android.Runtime.JNIEnv.GetString (native_number, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only silences the compiler; a null Java argument still
			// arrives in the override as null.
			__this.BeforeClose (number!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/method[@name='beforeClose' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("beforeClose", "(Ljava/lang/String;)V", "GetBeforeClose_Ljava_lang_String_Handler")]
		public virtual unsafe void BeforeClose (string number)
		{
			// This call owns the local reference and releases it in finally.
			IntPtr native_number = JNIEnv.NewString (number);
			try {
				// One stack slot per Java parameter, with no heap allocation; the pointer is valid
				// only until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_number);
				const string __id = "beforeClose.(Ljava/lang/String;)V";
				// Same dispatch rule as AttachLayoutRes: an overriding subclass reaches the Java
				// implementation, not itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed even if the Java method throws, so failed calls do not leak local
				// references.
				JNIEnv.DeleteLocalRef (native_number);
			}
		}

		/// <summary>
		/// Delegate cache for bindWechat(String).
		/// </summary>
		static Delegate cb_bindWechat_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBindWechat_Ljava_lang_String_Handler ()
		{
			if (cb_bindWechat_Ljava_lang_String_ == null)
				cb_bindWechat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BindWechat_Ljava_lang_String_);
			return cb_bindWechat_Ljava_lang_String_;
		}

		/// <summary>
		/// native_userTicket is owned by the Java caller; it is copied but not released here.
		/// </summary>
		static void n_BindWechat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userTicket)
		{
			global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? userTicket = global::Android.Runtime.JNIEnv.GetString (native_userTicket, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// userTicket can still be null if Java passed null.
			__this.BindWechat (userTicket!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/method[@name='bindWechat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("bindWechat", "(Ljava/lang/String;)V", "GetBindWechat_Ljava_lang_String_Handler")]
		public virtual unsafe void BindWechat (string userTicket)
		{
			// Same convert, call and release sequence as BeforeClose, with the ticket as the only
			// argument.
			IntPtr native_userTicket = JNIEnv.NewString (userTicket);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userTicket);
				const string __id = "bindWechat.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userTicket);
			}
		}

		/// <summary>
		/// Delegate cache for initToolBarView, which is declared virtual here rather than
		/// overriding a BaseActivity member.
		/// </summary>
		static Delegate cb_initToolBarView;
#pragma warning disable 0169
		static Delegate GetInitToolBarViewHandler ()
		{
			if (cb_initToolBarView == null)
				cb_initToolBarView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitToolBarView);
			return cb_initToolBarView;
		}

		static void n_InitToolBarView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitToolBarView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/method[@name='initToolBarView' and count(parameter)=0]"
		[Register ("initToolBarView", "()V", "GetInitToolBarViewHandler")]
		protected virtual unsafe void InitToolBarView ()
		{
			// "()V": no arguments and no result.
			const string __id = "initToolBarView.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for initViews, which overrides the BaseActivity member.
		/// </summary>
		static Delegate cb_initViews;
#pragma warning disable 0169
		static Delegate GetInitViewsHandler ()
		{
			if (cb_initViews == null)
				cb_initViews = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitViews);
			return cb_initViews;
		}

		static void n_InitViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitViews ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/method[@name='initViews' and count(parameter)=0]"
		[Register ("initViews", "()V", "GetInitViewsHandler")]
		protected override unsafe void InitViews ()
		{
			// Forwards to the Java initViews on this activity, using the same dispatch rule as the
			// other calls.
			const string __id = "initViews.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for onClick, the IOnClickListener method.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The clicked view is typed View?, and OnClick receives it unchanged, null included.
			global::Android.Views.View? v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View? v)
		{
			// The try/finally exists only for KeepAlive. There is no local reference to free,
			// because the view's existing handle is passed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				const string __id = "onClick.(Landroid/view/View;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view wrapper reachable until the Java call returns, so a collection
				// cannot release its handle mid-call.
				global::System.GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Delegate cache for phoneNumberLogin(String).
		/// </summary>
		static Delegate cb_phoneNumberLogin_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPhoneNumberLogin_Ljava_lang_String_Handler ()
		{
			if (cb_phoneNumberLogin_Ljava_lang_String_ == null)
				cb_phoneNumberLogin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PhoneNumberLogin_Ljava_lang_String_);
			return cb_phoneNumberLogin_Ljava_lang_String_;
		}

		static void n_PhoneNumberLogin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_phoneNumber)
		{
			global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Webview.LoginWebActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? phoneNumber = global::Android.Runtime.JNIEnv.GetString (native_phoneNumber, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// phoneNumber is null here when Java passed null.
			__this.PhoneNumberLogin (phoneNumber!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/method[@name='phoneNumberLogin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("phoneNumberLogin", "(Ljava/lang/String;)V", "GetPhoneNumberLogin_Ljava_lang_String_Handler")]
		public virtual unsafe void PhoneNumberLogin (string phoneNumber)
		{
			// Same convert, call and release sequence as BeforeClose.
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				const string __id = "phoneNumberLogin.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		/// <summary>
		/// Internal access to the Java class handle from _members, for use inside this assembly
		/// only.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's own member table, overriding BaseActivity's, so JNI calls on this
		/// instance resolve against LoginWebActivity.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks LoginWebActivity as the dispatch boundary described
		/// at AttachLayoutRes.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by GetObject when a Java LoginWebActivity has no managed peer yet, as in the n_
		/// methods above.
		/// </summary>
		protected LoginWebActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared cache of the Java class and method ids for every member above. The type argument
		/// ties it to this managed type for the dispatch checks.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lanverix/logincenter/module/webview/LoginWebActivity", typeof (LoginWebActivity));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.module.webview']/class[@name='LoginWebActivity']/constructor[@name='LoginWebActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LoginWebActivity () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when Android created the activity and the runtime has already attached this
			// peer; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Allocate, bind the handle, then run the Java constructor, in that order so
			// constructor callbacks can find this peer.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
