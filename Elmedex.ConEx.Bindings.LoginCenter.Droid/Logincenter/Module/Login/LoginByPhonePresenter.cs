/*
 * Wraps a Java presenter object so managed code can create it around a login view, ask for a
 * text-message code, log in with a phone number and that code, read the cached access token, the
 * shared string map and the stored user list, and save a user name with a password. Each public
 * member turns its arguments into JNI values and calls the Java method with the same name and
 * signature on the peer behind Handle. Each member also has a static delegate cache and an n_
 * callback, so a Java call can reach a managed subclass's override. A wrapper must come from one
 * of the two constructors before any member is used, because every call goes to that peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']"
	[global::Android.Runtime.RegisterAttribute ("com/lanverix/logincenter/module/login/LoginByPhonePresenter", DoNotGenerateAcw=true)]
	public class LoginByPhonePresenter : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class lookup and the method IDs, keyed by the name-and-signature strings
		/// used below. Every string passed to InstanceMethods must match the Java method's name and
		/// JNI signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/module/login/LoginByPhonePresenter", typeof (LoginByPhonePresenter));

		/// <summary>
		/// Raw JNI class handle, taken from the same peer members as every call in this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so inherited invocations
		/// resolve against LoginByPhonePresenter.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this class as the dispatch boundary. When a
		/// managed subclass calls down into these members, the call goes to the Java implementation
		/// non-virtually, so an override that calls base does not loop back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists; transfer says whether
		/// this wrapper takes over the reference.
		/// </summary>
		protected LoginByPhonePresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']/constructor[@name='LoginByPhonePresenter' and count(parameter)=1 and parameter[1][@type='com.lanverix.logincenter.module.login.ILoginPhoneView']]"
		[Register (".ctor", "(Lcom/lanverix/logincenter/module/login/ILoginPhoneView;)V", "")]
		public unsafe LoginByPhonePresenter (global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView view) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this wrapper, so creating
			// another one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view passes a null Java reference. A non-null view must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// Passing this.GetType() lets a managed subclass get its own Java counterpart
				// class instead of the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lanverix/logincenter/module/login/ILoginPhoneView;)V", this.GetType (), __args);
				// The handle is set before FinishCreateInstance runs the Java constructor. A Java
				// constructor that calls overridden methods can then find this wrapper through the
				// n_ callbacks.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lanverix/logincenter/module/login/ILoginPhoneView;)V", this, __args);
			} finally {
				// Keeps view reachable until the Java constructor has used its handle from __args.
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Stays null until Java first binds the getter callback; after that the same delegate is
		/// reused.
		/// </summary>
		static Delegate cb_getCacheAccessTokenInfo;
#pragma warning disable 0169
		/// <summary>
		/// Lazy and unlocked: two threads may each build a delegate, but both wrap the same method,
		/// so whichever one is stored works.
		/// </summary>
		static Delegate GetGetCacheAccessTokenInfoHandler ()
		{
			if (cb_getCacheAccessTokenInfo == null)
				cb_getCacheAccessTokenInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCacheAccessTokenInfo);
			return cb_getCacheAccessTokenInfo;
		}

		/// <summary>
		/// Entry point when Java calls getCacheAccessTokenInfo on an object backed by a managed
		/// subclass. DoNotTransfer leaves native__this owned by Java.
		/// </summary>
		static IntPtr n_GetCacheAccessTokenInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so an override's value is what Java receives, as
			// a new local reference. A null result reaches Java as null.
			return JNIEnv.ToLocalJniHandle (__this.CacheAccessTokenInfo);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Lanverix.Logincenter.Model.AccessTokenInfo CacheAccessTokenInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']/method[@name='getCacheAccessTokenInfo' and count(parameter)=0]"
			[Register ("getCacheAccessTokenInfo", "()Lcom/lanverix/logincenter/model/AccessTokenInfo;", "GetGetCacheAccessTokenInfoHandler")]
			get {
				// Takes ownership of the returned local reference with TransferLocalRef, so the
				// wrapper releases it. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.AccessTokenInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCacheAccessTokenInfo.()Lcom/lanverix/logincenter/model/AccessTokenInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCommonMap;
#pragma warning disable 0169
		static Delegate GetGetCommonMapHandler ()
		{
			if (cb_getCommonMap == null)
				cb_getCommonMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommonMap);
			return cb_getCommonMap;
		}

		/// <summary>
		/// Java-side entry for getCommonMap. The managed dictionary from CommonMap is turned into a
		/// local Java map handle.
		/// </summary>
		static IntPtr n_GetCommonMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.CommonMap);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> CommonMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']/method[@name='getCommonMap' and count(parameter)=0]"
			[Register ("getCommonMap", "()Ljava/util/Map;", "GetGetCommonMapHandler")]
			get {
				// Wraps the java.util.Map result as a string-to-string dictionary and takes over
				// the local reference.
				return JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCommonMap.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDbDataList;
#pragma warning disable 0169
		static Delegate GetGetDbDataListHandler ()
		{
			if (cb_getDbDataList == null)
				cb_getDbDataList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDbDataList);
			return cb_getDbDataList;
		}

		/// <summary>
		/// Java-side entry for getDbDataList. Each DbUserInfo in the managed list is handed back
		/// inside a Java list handle.
		/// </summary>
		static IntPtr n_GetDbDataList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.ToLocalJniHandle (__this.DbDataList);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Lanverix.Logincenter.Model.DbUserInfo> DbDataList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']/method[@name='getDbDataList' and count(parameter)=0]"
			[Register ("getDbDataList", "()Ljava/util/List;", "GetGetDbDataListHandler")]
			get {
				// Wraps the java.util.List result as a list of DbUserInfo wrappers; the local
				// reference passes to the wrapper.
				return JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDbDataList.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_doLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDoLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_doLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_doLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DoLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_);
			return cb_doLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are read into managed strings without taking ownership, then passed to
		/// the virtual method, so a subclass override runs.
		/// </summary>
		static void n_DoLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_phoneNumber, IntPtr native_smsCode)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string phoneNumber = JNIEnv.GetString (native_phoneNumber, JniHandleOwnership.DoNotTransfer);
			string smsCode = JNIEnv.GetString (native_smsCode, JniHandleOwnership.DoNotTransfer);
			__this.DoLoginBySmsCode (phoneNumber, smsCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']/method[@name='doLoginBySmsCode' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("doLoginBySmsCode", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDoLoginBySmsCode_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void DoLoginBySmsCode (string phoneNumber, string smsCode)
		{
			// Each NewString creates a JNI local reference (null gives a null reference), which
			// the finally block below must release.
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			IntPtr native_smsCode = JNIEnv.NewString (smsCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				__args [1] = new JniArgumentValue (native_smsCode);
				// Arguments go in Java order: the phone number first, then the code.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("doLoginBySmsCode.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releasing in finally frees the local references even when the Java method
				// throws. Without it, repeated calls within one native frame keep adding entries
				// to the local reference table.
				JNIEnv.DeleteLocalRef (native_phoneNumber);
				JNIEnv.DeleteLocalRef (native_smsCode);
			}
		}

		static Delegate cb_getSmsCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSmsCode_Ljava_lang_String_Handler ()
		{
			if (cb_getSmsCode_Ljava_lang_String_ == null)
				cb_getSmsCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetSmsCode_Ljava_lang_String_);
			return cb_getSmsCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for getSmsCode. The phone number string is copied out without taking
		/// ownership and handed to the virtual method.
		/// </summary>
		static void n_GetSmsCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_phoneNumber)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string phoneNumber = JNIEnv.GetString (native_phoneNumber, JniHandleOwnership.DoNotTransfer);
			__this.GetSmsCode (phoneNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']/method[@name='getSmsCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSmsCode", "(Ljava/lang/String;)V", "GetGetSmsCode_Ljava_lang_String_Handler")]
		public virtual unsafe void GetSmsCode (string phoneNumber)
		{
			// The single phone number argument follows the same pattern: create a local reference,
			// invoke, then release it in finally.
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				// Returns nothing. Any outcome of the request is left to the Java side, for
				// example through the view given to the constructor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getSmsCode.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		static Delegate cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_);
			return cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for insertOrUpdateDbData. Both strings are copied out in the same order
		/// Java passed them.
		/// </summary>
		static void n_InsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userName, IntPtr native_password)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByPhonePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string userName = JNIEnv.GetString (native_userName, JniHandleOwnership.DoNotTransfer);
			string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.InsertOrUpdateDbData (userName, password);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByPhonePresenter']/method[@name='insertOrUpdateDbData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("insertOrUpdateDbData", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void InsertOrUpdateDbData (string userName, string password)
		{
			// The user name and password become local references in argument order: user name
			// first.
			IntPtr native_userName = JNIEnv.NewString (userName);
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_userName);
				__args [1] = new JniArgumentValue (native_password);
				// One Java call covers both insert and update, keyed by the arguments given; the
				// rule for choosing between them is on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("insertOrUpdateDbData.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both references are freed whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_userName);
				JNIEnv.DeleteLocalRef (native_password);
			}
		}

	}
}
