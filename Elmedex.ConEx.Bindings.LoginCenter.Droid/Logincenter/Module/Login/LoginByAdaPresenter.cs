/*
 * Wraps a Java login presenter so managed code can drive it. Each public member forwards over JNI
 * to the Java method named in its Register attribute, and each static n_ method carries calls from
 * Java back into the managed member, including any override in a managed subclass. The constructor
 * must run first: it creates the Java object around a view, and only then can sign-in by Ada
 * number or phone, saving of a user name and password, the token, header, common-map and
 * stored-user reads, and list filtering be used. Every call resolves its Java method through the
 * shared _members table. Strings and lists passed to Java become new local JNI references, which
 * are deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/LoginByAdaPresenter", DoNotGenerateAcw=true)]
	public class LoginByAdaPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from _members so every use shares the one class
		/// lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so method lookups run against
		/// this Java class and not the base type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares ThresholdClass and ThresholdType with an instance's actual type
		/// to tell a plain wrapper from a managed subclass.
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given JNI reference.
		/// </summary>
		protected LoginByAdaPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/constructor[@name='LoginByAdaPresenter' and count(parameter)=1 and parameter[1][@type='com.lanverix.logincenter.module.login.ILoginAdaView']]"
		[Register (".ctor", "(Lcom/lanverix/logincenter/module/login/ILoginAdaView;)V", "")]
		public unsafe LoginByAdaPresenter (global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView view) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java object already exists and is only being
			// wrapped, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot holds the single constructor argument; a null view is passed to
				// Java as IntPtr.Zero, that is, as Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// GetType() is passed so that a managed subclass gets an instance of its own Java
				// type rather than of this base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lanverix/logincenter/module/login/ILoginAdaView;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// callbacks from that constructor into managed overrides can already find this
				// wrapper; TransferLocalRef makes the wrapper owner of the new reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lanverix/logincenter/module/login/ILoginAdaView;)V", this, __args);
			} finally {
				// Keeps the managed view, and with it the handle passed in the argument slot,
				// alive until the Java constructor has used it.
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of getCacheAccessTokenInfo; it is built
		/// on the first request and reused after that.
		/// </summary>
		static Delegate cb_getCacheAccessTokenInfo;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the property's Register attribute and
		/// uses the delegate when it binds the Java method to a managed override.
		/// </summary>
		static Delegate GetGetCacheAccessTokenInfoHandler ()
		{
			if (cb_getCacheAccessTokenInfo == null)
				cb_getCacheAccessTokenInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCacheAccessTokenInfo);
			return cb_getCacheAccessTokenInfo;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed wrapper for the Java this without taking its
		/// reference, reads the possibly overridden property and returns a new local reference for
		/// Java to own.
		/// </summary>
		static IntPtr n_GetCacheAccessTokenInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CacheAccessTokenInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getCacheAccessTokenInfo and wraps the returned object as AccessTokenInfo.
		/// </summary>
		public virtual unsafe global::Com.Lanverix.Logincenter.Model.AccessTokenInfo CacheAccessTokenInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='getCacheAccessTokenInfo' and count(parameter)=0]"
			[Register ("getCacheAccessTokenInfo", "()Lcom/lanverix/logincenter/model/AccessTokenInfo;", "GetGetCacheAccessTokenInfoHandler")]
			get {
				const string __id = "getCacheAccessTokenInfo.()Lcom/lanverix/logincenter/model/AccessTokenInfo;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so nothing
				// here deletes it.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.AccessTokenInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getCommonMap, created lazily like the others in this class.
		/// </summary>
		static Delegate cb_getCommonMap;
#pragma warning disable 0169
		static Delegate GetGetCommonMapHandler ()
		{
			if (cb_getCommonMap == null)
				cb_getCommonMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCommonMap);
			return cb_getCommonMap;
		}

		static IntPtr n_GetCommonMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns whatever IDictionary the managed property returns into a Java map handle for
			// the Java caller.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.CommonMap);
		}
#pragma warning restore 0169

		/// <summary>
		/// String-to-string map returned by Java getCommonMap, seen here as an IDictionary.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> CommonMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='getCommonMap' and count(parameter)=0]"
			[Register ("getCommonMap", "()Ljava/util/Map;", "GetGetCommonMapHandler")]
			get {
				const string __id = "getCommonMap.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference goes to the JavaDictionary wrapper, the same
				// ownership rule as the other getters.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getDbDataList.
		/// </summary>
		static Delegate cb_getDbDataList;
#pragma warning disable 0169
		static Delegate GetGetDbDataListHandler ()
		{
			if (cb_getDbDataList == null)
				cb_getDbDataList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDbDataList);
			return cb_getDbDataList;
		}

		static IntPtr n_GetDbDataList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the IList of DbUserInfo returned by the managed property into a Java list
			// handle.
			return global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.ToLocalJniHandle (__this.DbDataList);
		}
#pragma warning restore 0169

		/// <summary>
		/// List of DbUserInfo entries returned by Java getDbDataList, exposed as an IList.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Lanverix.Logincenter.Model.DbUserInfo> DbDataList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='getDbDataList' and count(parameter)=0]"
			[Register ("getDbDataList", "()Ljava/util/List;", "GetGetDbDataListHandler")]
			get {
				const string __id = "getDbDataList.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getHeadMap.
		/// </summary>
		static Delegate cb_getHeadMap;
#pragma warning disable 0169
		static Delegate GetGetHeadMapHandler ()
		{
			if (cb_getHeadMap == null)
				cb_getHeadMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeadMap);
			return cb_getHeadMap;
		}

		static IntPtr n_GetHeadMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as the common-map callback, applied to the HeadMap property.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.HeadMap);
		}
#pragma warning restore 0169

		/// <summary>
		/// Second string-to-string map, read from Java getHeadMap. Its signature is the same as
		/// getCommonMap's, and only the method name tells the two apart.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> HeadMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='getHeadMap' and count(parameter)=0]"
			[Register ("getHeadMap", "()Ljava/util/Map;", "GetGetHeadMapHandler")]
			get {
				const string __id = "getHeadMap.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for doLoginByAda; the field name carries the two String
		/// parameters of the Java signature.
		/// </summary>
		static Delegate cb_doLoginByAda_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDoLoginByAda_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_doLoginByAda_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_doLoginByAda_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoLoginByAda_Ljava_lang_String_Ljava_lang_String_);
			return cb_doLoginByAda_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Incoming Java strings are read with DoNotTransfer because Java still owns those
		/// references; this method must not delete them.
		/// </summary>
		static void n_DoLoginByAda_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adaNumber, IntPtr native_passWord)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string adaNumber = JNIEnv.GetString (native_adaNumber, JniHandleOwnership.DoNotTransfer);
			string passWord = JNIEnv.GetString (native_passWord, JniHandleOwnership.DoNotTransfer);
			__this.DoLoginByAda (adaNumber, passWord);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='doLoginByAda' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("doLoginByAda", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDoLoginByAda_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void DoLoginByAda (string adaNumber, string passWord)
		{
			const string __id = "doLoginByAda.(Ljava/lang/String;Ljava/lang/String;)V";
			// Each NewString creates a local JNI reference that this method owns and must delete,
			// which the finally block does.
			IntPtr native_adaNumber = JNIEnv.NewString (adaNumber);
			IntPtr native_passWord = JNIEnv.NewString (passWord);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_adaNumber);
				__args [1] = new JniArgumentValue (native_passWord);
				// Nothing is returned to the caller. Both strings go to Java unchanged, with no
				// checks on this side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletion happens in finally, so the references are freed even if the Java call
				// throws. The local-reference table is limited, so leaving them would pile up over
				// repeated calls on one thread.
				JNIEnv.DeleteLocalRef (native_adaNumber);
				JNIEnv.DeleteLocalRef (native_passWord);
			}
		}

		/// <summary>
		/// Cached callback delegate for doLoginByPhone.
		/// </summary>
		static Delegate cb_doLoginByPhone_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDoLoginByPhone_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_doLoginByPhone_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_doLoginByPhone_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoLoginByPhone_Ljava_lang_String_Ljava_lang_String_);
			return cb_doLoginByPhone_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same unwrapping as the Ada callback; only the first argument is read as a phone number.
		/// </summary>
		static void n_DoLoginByPhone_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_phoneNumber, IntPtr native_passWord)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string phoneNumber = JNIEnv.GetString (native_phoneNumber, JniHandleOwnership.DoNotTransfer);
			string passWord = JNIEnv.GetString (native_passWord, JniHandleOwnership.DoNotTransfer);
			__this.DoLoginByPhone (phoneNumber, passWord);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='doLoginByPhone' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("doLoginByPhone", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDoLoginByPhone_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void DoLoginByPhone (string phoneNumber, string passWord)
		{
			// Marshals the phone number and password exactly as DoLoginByAda does, with two owned
			// local references deleted in finally.
			const string __id = "doLoginByPhone.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			IntPtr native_passWord = JNIEnv.NewString (passWord);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				__args [1] = new JniArgumentValue (native_passWord);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_phoneNumber);
				JNIEnv.DeleteLocalRef (native_passWord);
			}
		}

		/// <summary>
		/// Cached callback delegate for insertOrUpdateDbData.
		/// </summary>
		static Delegate cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_);
			return cb_insertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads userName and password from Java-owned references and passes them to the managed
		/// method, which may be an override.
		/// </summary>
		static void n_InsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userName, IntPtr native_password)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string userName = JNIEnv.GetString (native_userName, JniHandleOwnership.DoNotTransfer);
			string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.InsertOrUpdateDbData (userName, password);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='insertOrUpdateDbData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("insertOrUpdateDbData", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInsertOrUpdateDbData_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void InsertOrUpdateDbData (string userName, string password)
		{
			// Sends the user name and password to Java insertOrUpdateDbData. Both strings are
			// marshalled like the login arguments and their references are released afterwards.
			const string __id = "insertOrUpdateDbData.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_userName = JNIEnv.NewString (userName);
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_userName);
				__args [1] = new JniArgumentValue (native_password);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userName);
				JNIEnv.DeleteLocalRef (native_password);
			}
		}

		/// <summary>
		/// Cached callback delegate for shortList. Its delegate type has four IntPtr inputs and an
		/// IntPtr result.
		/// </summary>
		static Delegate cb_shortList_Ljava_util_List_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShortList_Ljava_util_List_Ljava_lang_String_Handler ()
		{
			if (cb_shortList_Ljava_util_List_Ljava_lang_String_ == null)
				cb_shortList_Ljava_util_List_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ShortList_Ljava_util_List_Ljava_lang_String_);
			return cb_shortList_Ljava_util_List_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java list is wrapped without taking ownership. The filtered result becomes
		/// a new local reference that is returned to Java.
		/// </summary>
		static IntPtr n_ShortList_Ljava_util_List_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_soureList, IntPtr native_indexString)
		{
			global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.LoginByAdaPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Lanverix.Logincenter.Model.DbUserInfo> soureList = global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.FromJniHandle (native_soureList, JniHandleOwnership.DoNotTransfer);
			string indexString = JNIEnv.GetString (native_indexString, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.ToLocalJniHandle (__this.ShortList (soureList, indexString));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='LoginByAdaPresenter']/method[@name='shortList' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.lanverix.logincenter.model.DbUserInfo&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("shortList", "(Ljava/util/List;Ljava/lang/String;)Ljava/util/List;", "GetShortList_Ljava_util_List_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Lanverix.Logincenter.Model.DbUserInfo> ShortList (global::System.Collections.Generic.IList<global::Com.Lanverix.Logincenter.Model.DbUserInfo> soureList, string indexString)
		{
			const string __id = "shortList.(Ljava/util/List;Ljava/lang/String;)Ljava/util/List;";
			// Converts the managed list to a Java list handle that this method owns and deletes in
			// finally.
			IntPtr native_soureList = global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.ToLocalJniHandle (soureList);
			IntPtr native_indexString = JNIEnv.NewString (indexString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_soureList);
				__args [1] = new JniArgumentValue (native_indexString);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped before finally runs. It has its own reference, so deleting
				// the argument references does not affect it.
				return global::Android.Runtime.JavaList<global::Com.Lanverix.Logincenter.Model.DbUserInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_soureList);
				JNIEnv.DeleteLocalRef (native_indexString);
				// Keeps soureList reachable until after its handle has been used by the Java call
				// and then released.
				global::System.GC.KeepAlive (soureList);
			}
		}

		/// <summary>
		/// The single table of JNI class and method lookups for this Java class. Every __id above
		/// has the form name.signature; for example, "getHeadMap.()Ljava/util/Map;" means
		/// getHeadMap with no parameters returning a java.util.Map.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lanverix/logincenter/module/login/LoginByAdaPresenter", typeof (LoginByAdaPresenter));
	}
}
