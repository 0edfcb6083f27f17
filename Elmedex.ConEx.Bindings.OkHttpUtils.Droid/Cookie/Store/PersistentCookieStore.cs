/*
 * Wraps a Java cookie store built from an Android Context, and exposes its removeAll operation
 * together with protected hooks for hex encoding and cookie encoding. The constructor passes the
 * context handle to the Java constructor. Each virtual method packs its arguments into JNI values,
 * calls the Java method by name and signature, and converts the result back. Each method also has
 * a static n_ entry point and a lazily created delegate, so Java can call into a managed subclass
 * that overrides it. Arrays cross in both directions and are copied back after each call, so
 * changes made on either side are kept.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Cookie.Store {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='PersistentCookieStore']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/cookie/store/PersistentCookieStore", DoNotGenerateAcw=true)]
	public class PersistentCookieStore : global::Java.Lang.Object, global::Com.Zhy.Http.Okhttp.Cookie.Store.ICookieStore {
		internal new static IntPtr java_class_handle;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zhy/http/okhttp/cookie/store/PersistentCookieStore", ref java_class_handle);
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps an existing Java PersistentCookieStore handle without running the Java
		/// constructor.
		/// </summary>
		protected PersistentCookieStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zhy/http/okhttp/cookie/store/PersistentCookieStore", typeof (PersistentCookieStore));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='PersistentCookieStore']/constructor[@name='PersistentCookieStore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PersistentCookieStore (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means Java created the object first, so the Context constructor must
			// not run again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a zero handle in the argument slot; the native call does
				// not dereference the managed object for it.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the Context wrapper alive until the constructor call has finished with its
				// handle.
				GC.KeepAlive (context);
			}
		}

		static Delegate cb_byteArrayToHexString_arrayB;

		/// <summary>
		/// The delegate is made on first request and reused. Its name matches the third argument of
		/// the Register attribute on ByteArrayToHexString.
		/// </summary>
		static Delegate GetByteArrayToHexString_arrayBHandler ()
		{
			if (cb_byteArrayToHexString_arrayB == null)
				cb_byteArrayToHexString_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ByteArrayToHexString_arrayB);
			return cb_byteArrayToHexString_arrayB;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides ByteArrayToHexString. The Java byte
		/// array is copied into a new managed array before the override runs.
		/// </summary>
		static IntPtr n_ByteArrayToHexString_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes)
		{
			global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewString (__this.ByteArrayToHexString (bytes));
			// Writes the override's changes to the managed array back into the Java array the
			// caller passed. A null array is skipped.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
			// The new Java string is returned as a local reference that the JNI caller then owns.
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='PersistentCookieStore']/method[@name='byteArrayToHexString' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("byteArrayToHexString", "([B)Ljava/lang/String;", "GetByteArrayToHexString_arrayBHandler")]
		protected virtual unsafe string ByteArrayToHexString (byte[] bytes)
		{
			// The signature "([B)Ljava/lang/String;" means a byte array in and a String out.
			const string __id = "byteArrayToHexString.([B)Ljava/lang/String;";
			// The managed bytes are copied into a fresh Java array, so Java works on its own copy
			// until the copy-back below.
			var native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned Java string's local reference and converts it to
				// a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null input produced a Java array, so the copy-back and delete are
				// skipped for null.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (bytes);
			}
		}

		static Delegate cb_encodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_;

		/// <summary>
		/// Created once and cached. The Register attribute on EncodeCookie refers to this method by
		/// name.
		/// </summary>
		static Delegate GetEncodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_Handler ()
		{
			if (cb_encodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_ == null)
				cb_encodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EncodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_);
			return cb_encodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_;
		}

		static IntPtr n_EncodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cookie)
		{
			global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The cookie argument is wrapped without taking ownership of the handle, because the
			// Java caller still owns that local reference.
			global::Com.Zhy.Http.Okhttp.Cookie.Store.SerializableHttpCookie cookie = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Cookie.Store.SerializableHttpCookie> (native_cookie, JniHandleOwnership.DoNotTransfer);
			// The managed override's string result becomes a new Java string returned to the
			// caller.
			IntPtr __ret = JNIEnv.NewString (__this.EncodeCookie (cookie));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='PersistentCookieStore']/method[@name='encodeCookie' and count(parameter)=1 and parameter[1][@type='com.zhy.http.okhttp.cookie.store.SerializableHttpCookie']]"
		[Register ("encodeCookie", "(Lcom/zhy/http/okhttp/cookie/store/SerializableHttpCookie;)Ljava/lang/String;", "GetEncodeCookie_Lcom_zhy_http_okhttp_cookie_store_SerializableHttpCookie_Handler")]
		protected virtual unsafe string EncodeCookie (global::Com.Zhy.Http.Okhttp.Cookie.Store.SerializableHttpCookie cookie)
		{
			// The signature takes a SerializableHttpCookie and returns a String.
			const string __id = "encodeCookie.(Lcom/zhy/http/okhttp/cookie/store/SerializableHttpCookie;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cookie is passed as a zero handle; otherwise the existing wrapper's
				// handle is used and no new reference is made.
				__args [0] = new JniArgumentValue ((cookie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cookie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Stops the cookie wrapper from being collected while Java still uses its handle.
				GC.KeepAlive (cookie);
			}
		}

		static Delegate cb_hexStringToByteArray_Ljava_lang_String_;

		static Delegate GetHexStringToByteArray_Ljava_lang_String_Handler ()
		{
			// Cached delegate for the hexStringToByteArray callback path, created on first use.
			if (cb_hexStringToByteArray_Ljava_lang_String_ == null)
				cb_hexStringToByteArray_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HexStringToByteArray_Ljava_lang_String_);
			return cb_hexStringToByteArray_Ljava_lang_String_;
		}

		static IntPtr n_HexStringToByteArray_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hexString)
		{
			global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to managed text without taking ownership, since the caller
			// keeps its reference.
			string hexString = JNIEnv.GetString (native_hexString, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java byte array, and its local reference is
			// returned to Java.
			IntPtr __ret = JNIEnv.NewArray (__this.HexStringToByteArray (hexString));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='PersistentCookieStore']/method[@name='hexStringToByteArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hexStringToByteArray", "(Ljava/lang/String;)[B", "GetHexStringToByteArray_Ljava_lang_String_Handler")]
		protected virtual unsafe byte[] HexStringToByteArray (string hexString)
		{
			// The signature "(Ljava/lang/String;)[B" means a String in and a byte array out.
			const string __id = "hexStringToByteArray.(Ljava/lang/String;)[B";
			var native_hexString = JNIEnv.NewString (hexString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hexString);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a new managed byte array, and the local
				// reference is freed by the transfer.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The string made for the argument is released whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_hexString);
			}
		}

		static Delegate cb_removeAll;

		/// <summary>
		/// Same lazy delegate pattern as in the other cookie stores; this one is used when a
		/// subclass overrides RemoveAll.
		/// </summary>
		static Delegate GetRemoveAllHandler ()
		{
			if (cb_removeAll == null)
				cb_removeAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RemoveAll);
			return cb_removeAll;
		}

		/// <summary>
		/// Called from Java; it resolves the managed peer for the handle and runs its RemoveAll.
		/// </summary>
		static bool n_RemoveAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Cookie.Store.PersistentCookieStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveAll ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='PersistentCookieStore']/method[@name='removeAll' and count(parameter)=0]"
		[Register ("removeAll", "()Z", "GetRemoveAllHandler")]
		public virtual unsafe bool RemoveAll ()
		{
			const string __id = "removeAll.()Z";
			try {
				// No arguments are passed, so the argument pointer is null; the boolean result
				// comes back directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}
}
