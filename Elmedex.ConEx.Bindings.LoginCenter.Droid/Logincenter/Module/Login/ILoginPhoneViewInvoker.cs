/*
 * Lets managed code call a Java object that implements ILoginPhoneView, and passes that
 * interface's Java calls to a managed implementation. The constructor rejects handles that do not
 * implement the interface. It then holds a global reference to the object's concrete class, which
 * method IDs are resolved against and which Dispose frees. GetAuthCode and LoginData each convert
 * two strings, add the SmsInfo or UserInfo handle, and invoke the Java method by a lazily cached
 * ID. The static n_ callbacks do the reverse conversion for calls coming from Java, and each
 * Get…Handler method supplies a delegate that is built once.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/interface[@name='ILoginPhoneView']"
	[Register ("com/lanverix/logincenter/module/login/ILoginPhoneView", DoNotGenerateAcw=true)]
	internal class ILoginPhoneViewInvoker : Java.Lang.Object, global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView {

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. All method ID lookups
		/// use it, ThresholdClass exposes it, and Dispose frees it.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// The interface's own class reference, obtained through _members; instance checks in
		/// Validate compare against it.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for a JNI handle, honouring the ownership transfer the caller
		/// specifies.
		/// </summary>
		public static global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView GetObject (
			nint handle,
			global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView> (handle, transfer);
		}

		/// <summary>
		/// Passed into the base constructor call so that a handle to an object without this
		/// interface throws InvalidCastException before the wrapper is set up; the message includes
		/// the actual Java class name.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					"Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) +
					"' to type 'com.lanverix.logincenter.module.login.ILoginPhoneView'."
					);
			return handle;
		}

		/// <summary>
		/// The zero check plus reset makes Dispose idempotent for class_ref; the object handle
		/// itself is left to the base Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoginPhoneViewInvoker (
			nint handle,
			JniHandleOwnership transfer) : base (
				Validate (handle),
				transfer)
		{
			// Must follow the base constructor, which sets Handle. The local class reference is
			// made global to outlive the JNI call frame, and the local copy is deleted at once.
			IntPtr cls = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (cls);
			JNIEnv.DeleteLocalRef (cls);
		}
#pragma warning disable 0649 // warning CS0649: Field 'ILoginPhoneViewInvoker.cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_' is never assigned to, and will always have its default value 

		/// <summary>
		/// Static delegate cache for Java calls to getAuthCode; one delegate serves all instances.
		/// </summary>
		static Delegate cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_;

#pragma warning restore 0649

		/// <summary>
		/// Method ID for getAuthCode, resolved on first use and reused afterwards; zero marks it as
		/// unresolved.
		/// </summary>
		nint id_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_;
		/// <summary>
		/// Wraps n_GetAuthCode in a marshalling delegate the first time and hands back that same
		/// delegate from then on.
		/// </summary>
		static Delegate GetGetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_Handler ()
		{
			if (cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ == null)
				cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_GetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_);
			return cb_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_;
		}

		/// <summary>
		/// Invoked from Java: it finds the managed receiver without taking ownership of the
		/// reference, converts the two strings and the SmsInfo, and calls GetAuthCode. Null Java
		/// strings arrive as null.
		/// </summary>
		static void n_GetAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.SmsInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.SmsInfo> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.GetAuthCode (p0!, p1!, p2!);
		}

		/// <summary>
		/// Resolves getAuthCode on the concrete class with the signature of two Strings and an
		/// SmsInfo, returning void.
		/// </summary>
		public unsafe void GetAuthCode (string p0, string p1, global::Com.Lanverix.Logincenter.Model.SmsInfo p2)
		{
			if (id_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ == IntPtr.Zero)
				id_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_ = JNIEnv.GetMethodID (class_ref, "getAuthCode", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/SmsInfo;)V");
			// Fresh local references for both strings. They are freed after the call to keep the
			// local reference table from growing.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Arguments follow the Java parameter order. The SmsInfo handle is borrowed, or zero
			// when p2 is null, so only the two strings need deleting.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_getAuthCode_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_SmsInfo_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
#pragma warning disable 0649 // warning CS0649: Field 'ILoginPhoneViewInvoker.cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_' is never assigned to, and will always have its default value 

		/// <summary>
		/// Static delegate cache for Java calls to loginData with a UserInfo argument.
		/// </summary>
		static Delegate cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;

#pragma warning restore 0649

		nint id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		static Delegate GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler ()
		{
			if (cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == null)
				cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_);
			return cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		}

		/// <summary>
		/// Same as n_GetAuthCode, but the third argument is resolved as UserInfo and LoginData is
		/// the method called.
		/// </summary>
		static void n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginPhoneView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.UserInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.LoginData (p0!, p1!, p2!);
		}

		/// <summary>
		/// Same steps as GetAuthCode, targeting loginData, whose third parameter is a UserInfo in
		/// the JNI signature.
		/// </summary>
		public unsafe void LoginData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2)
		{
			if (id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == IntPtr.Zero)
				id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNIEnv.GetMethodID (class_ref, "loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Binds the JNI name of ILoginPhoneView to this invoker. The interface class reference,
		/// JniPeerMembers and ThresholdType are all derived from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/module/login/ILoginPhoneView", typeof (ILoginPhoneViewInvoker));
	}
}
