/*
 * Wraps Java objects that implement the HasParamsable interface, for managed code that sees them
 * only as IHasParamsable. The constructor checks that the object implements the interface and
 * keeps a global reference to its concrete Java class. Method IDs are looked up on that class on
 * first use and cached per instance. Each call turns its arguments into local references, runs the
 * Java method through plain JNI and wraps the returned builder. Dispose releases the class
 * reference before the base handle.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;

namespace Com.Zhy.Http.Okhttp.Builder
{
	/// <summary>
	/// Managed implementations of IHasParamsable are reached from Java through the static n_
	/// handlers below, not through this wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/builder/HasParamsable", DoNotGenerateAcw=true)]
	internal class IHasParamsableInvoker : global::Java.Lang.Object, global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/builder/HasParamsable", typeof (IHasParamsableInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class. This instance owns it, Dispose
		/// releases it, and it is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for handle as IHasParamsable; transfer says who owns the
		/// reference.
		/// </summary>
		public static new global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle that is not a HasParamsable throws
		/// InvalidCastException, naming its real Java class, before any wrapper is made.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.zhy.http.okhttp.builder.HasParamsable"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only when it is set and then zeroes it, so a second
		/// Dispose does nothing; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Class reference of the interface itself, used only by Validate's instance check; unlike
		/// class_ref, it belongs to _members.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current frame, so it
		/// is promoted to a global reference and the local one is deleted at once.
		/// </summary>
		public IHasParamsableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_addParams_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddParams_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addParams_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addParams_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddParams_Ljava_lang_String_Ljava_lang_String_);
			return cb_addParams_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for addParams on a managed implementation. The strings are read without
		/// taking ownership, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_AddParams_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddParams (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; IntPtr.Zero means the method ID has not been looked up yet.
		/// </summary>
		IntPtr id_addParams_Ljava_lang_String_Ljava_lang_String_;
		public unsafe global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder? AddParams (string? p0, string? p1)
		{
			// Looked up on class_ref only on the first call. This signature declares
			// OkHttpRequestBuilder as its return type, unlike GetBuilder's own addParams.
			if (id_addParams_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addParams_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addParams", "(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// The returned local reference passes to the wrapper through TransferLocalRef, and the
			// argument references are deleted once the call returns.
			global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_addParams_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_params_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetParams_Ljava_util_Map_Handler ()
		{
			if (cb_params_Ljava_util_Map_ == null)
				cb_params_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Params_Ljava_util_Map_);
			return cb_params_Ljava_util_Map_;
		}

		/// <summary>
		/// A null Java map arrives as a null dictionary.
		/// </summary>
		static IntPtr n_Params_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string,string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Params (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance in the same way as
		/// id_addParams_Ljava_lang_String_Ljava_lang_String_.
		/// </summary>
		IntPtr id_params_Ljava_util_Map_;
		public unsafe global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder? Params (global::System.Collections.Generic.IDictionary<string, string>? p0)
		{
			if (id_params_Ljava_util_Map_ == IntPtr.Zero)
				id_params_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "params", "(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;");
			// The dictionary becomes a java.util.Map local reference, which is deleted once the
			// call returns.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder> (JNIEnv.CallObjectMethod (Handle, id_params_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
