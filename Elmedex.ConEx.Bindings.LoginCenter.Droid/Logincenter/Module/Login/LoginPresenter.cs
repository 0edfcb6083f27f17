/*
 * Wraps a Java presenter object so .NET code can call its methods, and so Java can call back into
 * managed overrides of them. Each public member turns its .NET arguments into JNI values, calls
 * the Java method through the shared _members table using a "name.signature" key, and then
 * releases any local references it made. In the other direction, each n_ method is the entry point
 * Java reaches when a managed subclass overrides a member: it finds the managed peer, converts the
 * arguments back and calls the virtual member. The Get…Handler methods build and cache those entry
 * delegates, and each Register attribute ties a method to its handler by name. Every presenter
 * call except CommonMap returns void, so no results come back through this class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/LoginPresenter", DoNotGenerateAcw=true)]
	public class LoginPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, read from the shared _members table. It is the same
		/// value ThresholdClass returns, and it is internal so other types in this assembly can use
		/// it for JNI lookups on this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's member table, so lookups made by
		/// inherited code resolve against the Java LoginPresenter class rather than
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Properties should not return arrays", Justification = "Required to match Java API")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used as the reference point for instance calls; keeping it equal to class_ref
		/// means both paths look at the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The invoke helpers compare the instance's type against this one. When the instance is a
		/// managed subclass, they call the Java method non-virtually on this class, so an override
		/// that calls base reaches the Java code instead of calling itself again.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference it is given or leaves it with the caller.
		/// </summary>
		protected LoginPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/constructor[@name='LoginPresenter' and count(parameter)=1 and parameter[1][@type='com.lanverix.logincenter.module.login.ILoginView']]"
		[Register (".ctor", "(Lcom/lanverix/logincenter/module/login/ILoginView;)V", "")]
		public unsafe LoginPresenter (global::Com.Lanverix.Logincenter.Module.Login.ILoginView view)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for instance because Java
			// created it before this managed peer. Creating another one here would leave two Java
			// objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot, because the Java constructor takes exactly one argument; stackalloc
				// keeps the array on the stack only for the length of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view becomes a null Java reference; otherwise the view's existing handle
				// is passed without making a new reference.
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// Allocates the Java object. Passing GetType() lets a managed subclass get an
				// instance of its own Java class instead of plain LoginPresenter.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lanverix/logincenter/module/login/ILoginView;)V", GetType (), __args);
				// Takes ownership of the returned local reference, so this wrapper keeps the
				// object alive and the local reference is not left dangling.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments; the object is
				// only fully built after this step. Start, SetHandle and Finish must stay in this
				// order.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lanverix/logincenter/module/login/ILoginView;)V", this, __args);
			} finally {
				// Keeps the managed view wrapper reachable until the JNI calls above finish, so
				// its handle cannot be released while Java is still reading it.
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getCommonMap; it stays null until the
		/// handler is first requested.
		/// </summary>
		static Delegate cb_getCommonMap;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in CommonMap's Register attribute. It builds the delegate on the
		/// first request and returns the same instance afterwards.
		/// </summary>
		static Delegate GetGetCommonMapHandler ()
		{
			if (cb_getCommonMap == null)
				cb_getCommonMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommonMap);
			return cb_getCommonMap;
		}

		/// <summary>
		/// Entry point Java uses when a managed subclass overrides CommonMap. It finds the peer for
		/// native__this without taking ownership of that handle, reads the property, and hands Java
		/// a local reference to a java.util.Map.
		/// </summary>
		static IntPtr n_GetCommonMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a subclass override runs here; ToLocalJniHandle
			// produces the reference Java receives as the return value.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.CommonMap);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the presenter's string-to-string map from Java on every access; nothing is cached
		/// on the managed side, so two reads can return different wrapper objects.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> CommonMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='getCommonMap' and count(parameter)=0]"
			[Register ("getCommonMap", "()Ljava/util/Map;", "GetGetCommonMapHandler")]
			get {
				// _members uses this key to look up and cache the Java method ID. It must match
				// the Java name and signature exactly, or the lookup fails at run time.
				const string __id = "getCommonMap.()Ljava/util/Map;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the dictionary wrapper.
				// The ! only silences the nullable warning; it does not ensure that a value is
				// present.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Delegate cache for the bindWeChat callback, filled lazily the same way as
		/// cb_getCommonMap.
		/// </summary>
		static Delegate cb_bindWeChat_Ljava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetBindWeChat_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_bindWeChat_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_bindWeChat_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_BindWeChat_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_bindWeChat_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The Java boolean arrives already as a bool, so only the two strings are converted.
		/// GetString with DoNotTransfer reads them without deleting the references, which still
		/// belong to the Java caller.
		/// </summary>
		static void n_BindWeChat_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_unionId, IntPtr native_bindUserticket, bool isNeedBindPhone)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? unionId = JNIEnv.GetString (native_unionId, JniHandleOwnership.DoNotTransfer);
			string? bindUserticket = JNIEnv.GetString (native_bindUserticket, JniHandleOwnership.DoNotTransfer);
			__this.BindWeChat (unionId, bindUserticket, isNeedBindPhone);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='bindWeChat' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("bindWeChat", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetBindWeChat_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void BindWeChat (string unionId, string bindUserticket, bool isNeedBindPhone)
		{
			const string __id = "bindWeChat.(Ljava/lang/String;Ljava/lang/String;Z)V";
			// Each NewString makes a new local reference, and a null string gives a null
			// reference; both are created before the try, so the finally can always release them.
			IntPtr native_unionId = JNIEnv.NewString (unionId);
			IntPtr native_bindUserticket = JNIEnv.NewString (bindUserticket);
			try {
				// Slot order must follow the signature (String, String, boolean): unionId, then
				// bindUserticket, then isNeedBindPhone.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_unionId);
				__args [1] = new JniArgumentValue (native_bindUserticket);
				__args [2] = new JniArgumentValue (isNeedBindPhone);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting both references even when the Java method throws keeps repeated calls
				// from filling the thread's local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_unionId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bindUserticket);
			}
		}

		/// <summary>
		/// Delegate cache for the getCodeToken callback.
		/// </summary>
		static Delegate cb_getCodeToken_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCodeToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getCodeToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getCodeToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetCodeToken_Ljava_lang_String_Ljava_lang_String_);
			return cb_getCodeToken_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java parameter names app_id and add_secret are kept as they stand; both are read as
		/// strings and passed in the same order to the managed GetCodeToken.
		/// </summary>
		static void n_GetCodeToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_app_id, IntPtr native_add_secret)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? app_id = JNIEnv.GetString (native_app_id, JniHandleOwnership.DoNotTransfer);
			string? add_secret = JNIEnv.GetString (native_add_secret, JniHandleOwnership.DoNotTransfer);
			__this.GetCodeToken (app_id, add_secret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='getCodeToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getCodeToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetGetCodeToken_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void GetCodeToken (string app_id, string add_secret)
		{
			// The method returns void, so nothing the Java side obtains is handed back through
			// this call.
			const string __id = "getCodeToken.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_app_id = JNIEnv.NewString (app_id);
			IntPtr native_add_secret = JNIEnv.NewString (add_secret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_app_id);
				__args [1] = new JniArgumentValue (native_add_secret);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_app_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_add_secret);
			}
		}

		/// <summary>
		/// Delegate cache for the single-string getJWTByUserTicket callback; _JniMarshal_PPL_V is
		/// the shape (env, this, one reference) with no return.
		/// </summary>
		static Delegate cb_getJWTByUserTicket_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetJWTByUserTicket_Ljava_lang_String_Handler ()
		{
			if (cb_getJWTByUserTicket_Ljava_lang_String_ == null)
				cb_getJWTByUserTicket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetJWTByUserTicket_Ljava_lang_String_);
			return cb_getJWTByUserTicket_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the one ticket string and passes it to the virtual GetJWTByUserTicket, so a
		/// managed override sees the same value Java passed.
		/// </summary>
		static void n_GetJWTByUserTicket_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userTicket)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? userTicket = JNIEnv.GetString (native_userTicket, JniHandleOwnership.DoNotTransfer);
			__this.GetJWTByUserTicket (userTicket);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='getJWTByUserTicket' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getJWTByUserTicket", "(Ljava/lang/String;)V", "GetGetJWTByUserTicket_Ljava_lang_String_Handler")]
		public virtual unsafe void GetJWTByUserTicket (string userTicket)
		{
			const string __id = "getJWTByUserTicket.(Ljava/lang/String;)V";
			// One argument means one local reference, and the finally below deletes it.
			IntPtr native_userTicket = JNIEnv.NewString (userTicket);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userTicket);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userTicket);
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument getJWTPublicKey callback; _JniMarshal_PP_V carries
		/// only the environment and the instance.
		/// </summary>
		static Delegate cb_getJWTPublicKey;
#pragma warning disable 0169
		static Delegate GetGetJWTPublicKeyHandler ()
		{
			if (cb_getJWTPublicKey == null)
				cb_getJWTPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetJWTPublicKey);
			return cb_getJWTPublicKey;
		}

		/// <summary>
		/// Only finds the peer and calls the virtual method; there is nothing to convert and
		/// nothing to release.
		/// </summary>
		static void n_GetJWTPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GetJWTPublicKey ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='getJWTPublicKey' and count(parameter)=0]"
		[Register ("getJWTPublicKey", "()V", "GetGetJWTPublicKeyHandler")]
		public virtual unsafe void GetJWTPublicKey ()
		{
			const string __id = "getJWTPublicKey.()V";
				
			// Null arguments are valid because the signature "()V" takes none. No local references
			// are made here, so no try/finally is needed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the getUserTicketByAda callback.
		/// </summary>
		static Delegate cb_getUserTicketByAda_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUserTicketByAda_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getUserTicketByAda_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getUserTicketByAda_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetUserTicketByAda_Ljava_lang_String_Ljava_lang_String_);
			return cb_getUserTicketByAda_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// ada and elmedexId are read as Java strings and passed on in that order.
		/// </summary>
		static void n_GetUserTicketByAda_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ada, IntPtr native_elmedexId)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? ada = JNIEnv.GetString (native_ada, JniHandleOwnership.DoNotTransfer);
			string? elmedexId = JNIEnv.GetString (native_elmedexId, JniHandleOwnership.DoNotTransfer);
			__this.GetUserTicketByAda (ada, elmedexId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='getUserTicketByAda' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getUserTicketByAda", "(Ljava/lang/String;Ljava/lang/String;)V", "GetGetUserTicketByAda_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void GetUserTicketByAda (string ada, string elmedexId)
		{
			const string __id = "getUserTicketByAda.(Ljava/lang/String;Ljava/lang/String;)V";
			// Same two-string pattern as GetCodeToken: both arguments become local references, and
			// the finally deletes them.
			IntPtr native_ada = JNIEnv.NewString (ada);
			IntPtr native_elmedexId = JNIEnv.NewString (elmedexId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ada);
				__args [1] = new JniArgumentValue (native_elmedexId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ada);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_elmedexId);
			}
		}

		/// <summary>
		/// Delegate cache for the getUserTicketByWechatCode callback.
		/// </summary>
		static Delegate cb_getUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_);
			return cb_getUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// isNeedWechatInfo travels as a Java String, not a boolean, so it arrives as text and is
		/// not parsed here.
		/// </summary>
		static void n_GetUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_isNeedWechatInfo)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? code = JNIEnv.GetString (native_code, JniHandleOwnership.DoNotTransfer);
			string? isNeedWechatInfo = JNIEnv.GetString (native_isNeedWechatInfo, JniHandleOwnership.DoNotTransfer);
			__this.GetUserTicketByWechatCode (code, isNeedWechatInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='getUserTicketByWechatCode' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getUserTicketByWechatCode", "(Ljava/lang/String;Ljava/lang/String;)V", "GetGetUserTicketByWechatCode_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void GetUserTicketByWechatCode (string code, string isNeedWechatInfo)
		{
			const string __id = "getUserTicketByWechatCode.(Ljava/lang/String;Ljava/lang/String;)V";
			// Callers pass isNeedWechatInfo as text as well; it is converted like code and placed
			// in the second slot.
			IntPtr native_code = JNIEnv.NewString (code);
			IntPtr native_isNeedWechatInfo = JNIEnv.NewString (isNeedWechatInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_code);
				__args [1] = new JniArgumentValue (native_isNeedWechatInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_isNeedWechatInfo);
			}
		}

		/// <summary>
		/// Delegate cache for the insertOrUpdateDbData callback.
		/// </summary>
		static Delegate cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_);
			return cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// userName and password arrive as Java strings and are handed to the managed method
		/// unchanged.
		/// </summary>
		static void n_InsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userName, IntPtr native_password)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? userName = JNIEnv.GetString (native_userName, JniHandleOwnership.DoNotTransfer);
			string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.InsertOrUpdateDbData (userName, password);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='insertOrUpdateDbData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("insertOrUpdateDbData", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void InsertOrUpdateDbData (string userName, string password)
		{
			const string __id = "insertOrUpdateDbData.(Ljava/lang/String;Ljava/lang/String;)V";
			// Both values become Java strings like any other argument, and their local references
			// are deleted once the call returns.
			IntPtr native_userName = JNIEnv.NewString (userName);
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_userName);
				__args [1] = new JniArgumentValue (native_password);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			}
		}

		/// <summary>
		/// Delegate cache for the registerCount callback.
		/// </summary>
		static Delegate cb_registerCount_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterCount_Ljava_lang_String_Handler ()
		{
			if (cb_registerCount_Ljava_lang_String_ == null)
				cb_registerCount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterCount_Ljava_lang_String_);
			return cb_registerCount_Ljava_lang_String_;
		}

		/// <summary>
		/// phoneNumber is passed as text exactly as Java sent it; no format check is done here.
		/// </summary>
		static void n_RegisterCount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_phoneNumber)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? phoneNumber = JNIEnv.GetString (native_phoneNumber, JniHandleOwnership.DoNotTransfer);
			__this.RegisterCount (phoneNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginPresenter']/method[@name='registerCount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("registerCount", "(Ljava/lang/String;)V", "GetRegisterCount_Ljava_lang_String_Handler")]
		public virtual unsafe void RegisterCount (string phoneNumber)
		{
			const string __id = "registerCount.(Ljava/lang/String;)V";
			// A null phoneNumber reaches Java as a null reference.
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		/// <summary>
		/// Shared member table for every JNI lookup in this class: the class handle, the method IDs
		/// keyed by "name.signature", and constructor calls. Because it is a static readonly field
		/// initializer, it is set before any static member above reads it.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/module/login/LoginPresenter", typeof (LoginPresenter));
	}
}
