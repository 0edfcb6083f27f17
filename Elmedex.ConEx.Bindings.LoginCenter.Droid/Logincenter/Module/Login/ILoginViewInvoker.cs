/*
 * Wraps a Java object that implements the login-view interface so managed code can call into it,
 * and lets Java call back into managed implementations of the same interface. Each interface
 * method has two halves. The managed half looks up and caches a JNI method ID on first use, turns
 * strings into temporary Java strings, packs the arguments into a stack array, calls the Java
 * method and then frees those strings. The other half is a static n_ function, wrapped once as a
 * delegate by its Get...Handler method, that turns incoming JNI handles back into managed values
 * and calls the managed implementation. The constructor must run first: it validates the handle
 * and keeps a global reference to the object's runtime class, which every method-ID lookup needs,
 * and Dispose releases that reference.
 */
using System;
using Android.Runtime;

namespace Com.Lanverix.Logincenter.Module.Login {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/interface[@name='ILoginView']"
    [global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/ILoginView", DoNotGenerateAcw=true)]
    internal class ILoginViewInvoker : global::Java.Lang.Object, global::Com.Lanverix.Logincenter.Module.Login.ILoginView {
		/** @hide */
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the single static member table shared by all instances rather than a
			// per-object one.
			get { return _members; }
		}

		/// <summary>
		/// Built once for the type from the interface's JNI name. It supplies both the interface
		/// class handle used by Validate and the managed peer type reported by ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/lanverix/logincenter/module/login/ILoginView", typeof (ILoginViewInvoker));

		/// <summary>
		/// Handle to the interface class itself, not to the wrapped object's concrete class.
		/// Validate uses it only for the instance-of check, so any class implementing the interface
		/// passes.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class captured in the constructor rather than the interface
			// class, so after Dispose it is IntPtr.Zero.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// cleared in Dispose. All method IDs are looked up against it, which is why each method-ID
		/// cache below is an instance field and not a static one.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a raw JNI handle to the interface through the runtime's object lookup. The
		/// transfer argument tells the lookup what to do with the caller's reference.
		/// </summary>
		public static global::Com.Lanverix.Logincenter.Module.Login.ILoginView GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, before any handle is kept. A handle to an object
		/// that does not implement the interface throws InvalidCastException naming the object's
		/// actual Java class, and no wrapper is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.lanverix.logincenter.module.login.ILoginView"));
			return handle;
		}

		/// <summary>
		/// The zero check and the reset make the class reference get deleted at most once, even if
		/// Dispose runs twice, before the base type releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero) {
				JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoginViewInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. Promoting it to a global reference lets later calls made from other frames
			// use it, and the local reference is then deleted at once so it does not occupy the
			// local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed direction of the code-info login method. It is
		/// static, so all instances share one delegate, and the static field keeps that delegate
		/// reachable while Java may still call through it.
		/// </summary>
		static Delegate cb_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request only. The cast to _JniMarshal_PPLLL_V matches the
		/// n_ signature: two pointers (JNI env and receiver) plus three reference arguments,
		/// returning void.
		/// </summary>
		static Delegate GetDoWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_Handler ()
		{
			if (cb_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ == null)
				cb_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DoWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_);
			return cb_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;
		}

		/// <summary>
		/// Entry point that Java reaches. Every argument arrives as a raw handle and is converted
		/// with DoNotTransfer, because the references belong to the calling Java frame and must not
		/// be released here.
		/// </summary>
		static void n_DoWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Turns the Java receiver into its managed implementation, which is where the call
			// finally lands.
			global::Com.Lanverix.Logincenter.Module.Login.ILoginView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The object argument is resolved through the same lookup as the receiver. A zero
			// handle produces null here.
			global::Com.Lanverix.Logincenter.Model.LoginInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.DoWechatLoginByCodeInfo (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method-ID cache. Zero means the method has not been looked up yet.
		/// </summary>
		IntPtr id_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;
		public unsafe void DoWechatLoginByCodeInfo (string? p0, string? p1, global::Com.Lanverix.Logincenter.Model.LoginInfo? p2)
		{
			// The signature string must match the Java method exactly (two Strings and a
			// LoginInfo, returning void), or GetMethodID cannot resolve it.
			if (id_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ == IntPtr.Zero)
				id_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ = JNIEnv.GetMethodID (class_ref, "doWechatLoginByCodeInfo", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/LoginInfo;)V");
			// NewString creates local references that this method owns. Both are deleted after the
			// call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The stack array is sized to the parameter count. Its slots must follow the order of
			// the signature string, because JNI reads them by position.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// The object argument reuses the handle the managed wrapper already holds, so nothing
			// is created or freed for it. A null argument is passed as a zero handle.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_doWechatLoginByCodeInfo_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_, __args);
			// Only the two strings made above are released. The object handle in slot 2 stays
			// owned by its wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Callback delegate for the JWT result, which carries two strings and a UserInfo. It
		/// follows the same lazy static caching as the login callback above.
		/// </summary>
		static Delegate cb_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
#pragma warning disable 0169
		static Delegate GetGetJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler ()
		{
			if (cb_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == null)
				cb_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_GetJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_);
			return cb_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		}

		/// <summary>
		/// Converts the two string handles and the UserInfo handle without taking ownership, then
		/// forwards them unchanged to the managed GetJWTBack.
		/// </summary>
		static void n_GetJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// UserInfo is resolved through the object lookup. A zero handle becomes null.
			global::Com.Lanverix.Logincenter.Model.UserInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.GetJWTBack (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for getJWTBack. It starts at zero and is filled on the first managed
		/// call.
		/// </summary>
		IntPtr id_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		public unsafe void GetJWTBack (string? p0, string? p1, global::Com.Lanverix.Logincenter.Model.UserInfo? p2)
		{
			if (id_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == IntPtr.Zero)
				id_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNIEnv.GetMethodID (class_ref, "getJWTBack", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// Borrowed handle for the UserInfo, or zero for null.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_getJWTBack_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_, __args);
			// Frees the two temporary strings once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for the public-key callback, which takes only one string. Hence the smaller
		/// marshal type PPL_V: env, receiver and one reference.
		/// </summary>
		static Delegate cb_getJWTPublicKeyBack_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetJWTPublicKeyBack_Ljava_lang_String_Handler ()
		{
			if (cb_getJWTPublicKeyBack_Ljava_lang_String_ == null)
				cb_getJWTPublicKeyBack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetJWTPublicKeyBack_Ljava_lang_String_);
			return cb_getJWTPublicKeyBack_Ljava_lang_String_;
		}

		/// <summary>
		/// Only one argument to convert. The string handle is read without taking ownership.
		/// </summary>
		static void n_GetJWTPublicKeyBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.GetJWTPublicKeyBack (p0);
		}
#pragma warning restore 0169

		IntPtr id_getJWTPublicKeyBack_Ljava_lang_String_;
		/// <summary>
		/// Single-argument call: a one-element argument array and one temporary string to free.
		/// </summary>
		public unsafe void GetJWTPublicKeyBack (string? p0)
		{
			if (id_getJWTPublicKeyBack_Ljava_lang_String_ == IntPtr.Zero)
				id_getJWTPublicKeyBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getJWTPublicKeyBack", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_getJWTPublicKeyBack_Ljava_lang_String_, __args);
			// The only local reference this method creates, released after the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for the token callback, which has two parameters. The marshal type is PPLL_V to
		/// match.
		/// </summary>
		static Delegate cb_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_;
#pragma warning disable 0169
		static Delegate GetGetLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_Handler ()
		{
			if (cb_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_ == null)
				cb_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_);
			return cb_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_;
		}

		/// <summary>
		/// Converts the string and the AccessTokenInfo handle, then forwards both to the managed
		/// GetLoginToken.
		/// </summary>
		static void n_GetLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.AccessTokenInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.AccessTokenInfo> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.GetLoginToken (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_;
		/// <summary>
		/// Only the first argument is a string, so only one local reference is created and deleted.
		/// The AccessTokenInfo handle is borrowed from its wrapper.
		/// </summary>
		public unsafe void GetLoginToken (string? p0, global::Com.Lanverix.Logincenter.Model.AccessTokenInfo? p1)
		{
			if (id_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_ == IntPtr.Zero)
				id_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_ = JNIEnv.GetMethodID (class_ref, "getLoginToken", "(Ljava/lang/String;Lcom/lanverix/logincenter/model/AccessTokenInfo;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// A null token info is passed as a zero handle.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_getLoginToken_Ljava_lang_String_Lcom_lanverix_logincenter_model_AccessTokenInfo_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// First of two loginData overloads. Java tells overloads apart by signature, so each
		/// overload keeps its own delegate and its own method-ID field.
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
		/// Three-argument loginData entry point. It maps to the managed overload without the
		/// boolean.
		/// </summary>
		static void n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.UserInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.LoginData (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the three-argument overload only. The four-argument overload uses its own
		/// field below.
		/// </summary>
		IntPtr id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		public unsafe void LoginData (string? p0, string? p1, global::Com.Lanverix.Logincenter.Model.UserInfo? p2)
		{
			if (id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == IntPtr.Zero)
				id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNIEnv.GetMethodID (class_ref, "loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			try {
				JNIEnv.CallVoidMethod (Handle, id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_, __args);
			} finally {
				// Frees the two temporary strings. The UserInfo handle is not freed.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for the loginData overload with a trailing boolean. The Z in its name and
		/// signature stands for the JNI boolean type.
		/// </summary>
		static Delegate cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z;
#pragma warning disable 0169
		static Delegate GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ZHandler ()
		{
			if (cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z == null)
				cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z);
			return cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain bool value, so unlike the reference arguments it needs no
		/// handle conversion.
		/// </summary>
		static void n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.UserInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Forwards all four values to the managed four-argument overload.
			__this.LoginData (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cache so that a lookup for one overload can never be reused for the other.
		/// </summary>
		IntPtr id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z;
		public unsafe void LoginData (string? p0, string? p1, global::Com.Lanverix.Logincenter.Model.UserInfo? p2, bool p3)
		{
			if (id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z == IntPtr.Zero)
				id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z = JNIEnv.GetMethodID (class_ref, "loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Four slots, one per parameter, in signature order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// JValue carries the boolean as a primitive, so there is nothing to release for this
			// slot.
			__args [3] = new JValue (p3);
			try {
				JNIEnv.CallVoidMethod (Handle, id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Z, __args);
			} finally {
				// Only the two strings are local references owned here, the same as in the
				// three-argument overload.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for the registration callback. The name regAcount is kept exactly as the Java
		/// method spells it.
		/// </summary>
		static Delegate cb_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
#pragma warning disable 0169
		static Delegate GetRegAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler ()
		{
			if (cb_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == null)
				cb_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RegAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_);
			return cb_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		}

		/// <summary>
		/// Registration entry point. It converts the two strings and the UserInfo the same way as
		/// loginData and calls the managed RegAcount.
		/// </summary>
		static void n_RegAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.UserInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.RegAcount (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for regAcount, filled on the first managed call.
		/// </summary>
		IntPtr id_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		public unsafe void RegAcount (string? p0, string? p1, global::Com.Lanverix.Logincenter.Model.UserInfo? p2)
		{
			if (id_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == IntPtr.Zero)
				id_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNIEnv.GetMethodID (class_ref, "regAcount", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// Borrowed UserInfo handle, or zero when the argument is null.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_regAcount_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_, __args);
			// Releases the temporary strings created for this call, leaving no local references
			// behind from this method.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
