/*
 * Wraps a Java object that implements ILoginAdaView so managed code can call it, and carries calls
 * made from Java back into the managed implementation. The constructor first checks that the
 * handle really implements the interface. It then keeps a global reference to the object's
 * concrete class, which serves as the lookup class for method IDs and is released in Dispose.
 * Going out, LoginByPhoneData and LoginData turn two strings into Java strings, pack three
 * JValues, call the Java method through a cached method ID, and free the temporary strings. Coming
 * in, the n_ callbacks map the Java receiver and arguments to managed objects and call the
 * matching interface method, through delegates that the Get…Handler methods create once.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/interface[@name='ILoginAdaView']"
	[Register ("com/lanverix/logincenter/module/login/ILoginAdaView", DoNotGenerateAcw=true)]
	internal class ILoginAdaViewInvoker : Java.Lang.Object, global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView {

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. The constructor sets it,
		/// ThresholdClass returns it, GetMethodID looks methods up on it, and Dispose frees it and
		/// sets it back to zero.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Refers to the ILoginAdaView interface class itself, taken from _members, not to the
		/// object's own class; Validate tests instances against this reference.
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
		/// Maps a raw JNI handle to its managed peer; transfer says whether the caller hands over
		/// ownership of that reference.
		/// </summary>
		public static global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView GetObject (
			nint handle,
			global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any wrapper state exists. If the object
		/// does not implement the interface, the constructor fails with InvalidCastException, and
		/// the message names the object's real Java class.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					"Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) +
					"' to type 'com.lanverix.logincenter.module.login.ILoginAdaView'."
					);
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference only while it is non-zero and then zeroes it, so a
		/// repeated Dispose never deletes it twice; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoginAdaViewInvoker (
			nint handle,
			JniHandleOwnership transfer) : base (
				Validate (handle),
				transfer)
		{
			// Handle is only valid after the base constructor has run. The class comes back as a
			// local reference and is promoted to a global one, so it stays valid after this JNI
			// frame; the local reference is then freed.
			IntPtr cls = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (cls);
			JNIEnv.DeleteLocalRef (cls);
		}
#pragma warning disable 0649 // warning CS0649: Field 'ILoginAdaViewInvoker.cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_' is never assigned to, and will always have its default value 

		/// <summary>
		/// Static cache for the delegate Java calls into for loginByPhoneData, shared by every
		/// instance of the invoker.
		/// </summary>
		static Delegate cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;

#pragma warning restore 0649

		/// <summary>
		/// Per-instance cache of the JNI method ID for loginByPhoneData; zero means it has not been
		/// looked up yet.
		/// </summary>
		nint id_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		/// <summary>
		/// Creates the marshalling delegate around n_LoginByPhoneData on the first call and returns
		/// the same cached delegate on later calls.
		/// </summary>
		static Delegate GetLoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_Handler ()
		{
			if (cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == null)
				cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_);
			return cb_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_;
		}

		/// <summary>
		/// Entry point for calls from Java. It resolves the receiver to its managed object without
		/// taking ownership, converts both strings and the UserInfo, and calls LoginByPhoneData. A
		/// null Java string reaches managed code as null, despite the non-null assertions.
		/// </summary>
		static void n_LoginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.UserInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.UserInfo> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.LoginByPhoneData (p0!, p1!, p2!);
		}

		public unsafe void LoginByPhoneData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.UserInfo p2)
		{
			// Looks the method up on class_ref, the concrete class, by name and by its JNI
			// signature: two Strings and a UserInfo, returning void.
			if (id_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ == IntPtr.Zero)
				id_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_ = JNIEnv.GetMethodID (class_ref, "loginByPhoneData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/UserInfo;)V");
			// Each NewString makes a new local reference. Both are deleted after the call, so
			// repeated calls do not fill the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Argument order follows the Java signature. A null UserInfo is passed as a null
			// reference; otherwise its existing handle is passed, so it needs no deletion, unlike
			// the two strings.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_loginByPhoneData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_UserInfo_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
#pragma warning disable 0649 // warning CS0649: Field 'ILoginAdaViewInvoker.cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_' is never assigned to, and will always have its default value 

		static Delegate cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;

#pragma warning restore 0649

		nint id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;
		static Delegate GetLoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_Handler ()
		{
			if (cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ == null)
				cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_);
			return cb_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_;
		}

		/// <summary>
		/// Same path as n_LoginByPhoneData, but for loginData: the third argument is resolved as
		/// LoginInfo before LoginData is called on the managed receiver.
		/// </summary>
		static void n_LoginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ILoginAdaView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.LoginInfo? p2 = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginInfo> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.LoginData (p0!, p1!, p2!);
		}

		/// <summary>
		/// Mirrors LoginByPhoneData, except that the Java method is loginData and its third
		/// parameter is a LoginInfo in the JNI signature.
		/// </summary>
		public unsafe void LoginData (string p0, string p1, global::Com.Lanverix.Logincenter.Model.LoginInfo p2)
		{
			if (id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ == IntPtr.Zero)
				id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_ = JNIEnv.GetMethodID (class_ref, "loginData", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanverix/logincenter/model/LoginInfo;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			try {
				JNIEnv.CallVoidMethod  (Handle, id_loginData_Ljava_lang_String_Ljava_lang_String_Lcom_lanverix_logincenter_model_LoginInfo_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Ties the JNI interface name to this invoker type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this one static instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/module/login/ILoginAdaView", typeof (ILoginAdaViewInvoker));
	}
}
