/*
 * Binds the Java GetBuilder, which collects query parameters and produces a RequestCall. Each
 * method works both ways. A managed call converts its arguments to JNI references, invokes the
 * Java method through _members and wraps the result. A Java call on an instance with a managed
 * subclass enters through a static n_ handler, which converts the arguments to managed values and
 * runs the virtual managed method. The parameter methods return a builder, and Build returns the
 * RequestCall. AppendParams passes a URL and a parameter map to Java and returns the resulting
 * string.
 */
using Android.Runtime;
using Com.Zhy.Http.Okhttp.Request;
using System;
using System.Collections.Generic;

using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Builder
{
	/// <summary>
	/// The public virtual AddParams and Params below satisfy IHasParamsable.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/zhy/http/okhttp/builder/GetBuilder", DoNotGenerateAcw=true)]
	public class GetBuilder : global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder, global::Com.Zhy.Http.Okhttp.Builder.IHasParamsable {

		/// <summary>
		/// A separate member table binds constructors and calls to GetBuilder's Java class rather
		/// than the base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/builder/GetBuilder", typeof (GetBuilder));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected GetBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Uses the same two-step creation as Callback; GetType() lets a managed subclass get its
		/// own Java class.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GetBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Created once and held in a static field, so the registered native method stays valid.
		/// </summary>
		static Delegate cb_addParams_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddParams_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addParams_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addParams_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddParams_Ljava_lang_String_Ljava_lang_String_);
			return cb_addParams_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java strings are read with DoNotTransfer because the caller owns them. The managed
		/// result goes back as a new local reference owned by the JNI caller, and a null result
		/// returns IntPtr.Zero.
		/// </summary>
		static IntPtr n_AddParams_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_val)
		{
			global::Com.Zhy.Http.Okhttp.Builder.GetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.GetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string val = JNIEnv.GetString (native_val, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddParams (key, val));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method returns GetBuilder, but the managed return type is OkHttpRequestBuilder.
		/// When Java returns this same builder, GetObject gives back the existing managed peer, so
		/// chained calls keep using the same object.
		/// </summary>
		[global::Android.Runtime.Register ("addParams", "(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/GetBuilder;", "GetAddParams_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder AddParams (string key, string val)
		{
			const string __id = "addParams.(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/GetBuilder;";

			// Both strings are converted up front and deleted in finally, so the local references
			// are freed even if the Java call throws.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_val = JNIEnv.NewString (val);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_val);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_val);
			}
		}

		static Delegate cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Java-side entry for build(); it returns the RequestCall produced by the managed Build as
		/// a new local reference.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Builder.GetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.GetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base Build; the returned RequestCall is wrapped with ownership of its
		/// local reference.
		/// </summary>
		[global::Android.Runtime.Register ("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public override unsafe global::Com.Zhy.Http.Okhttp.Request.RequestCall Build ()
		{
			const string __id = "build.()Lcom/zhy/http/okhttp/request/RequestCall;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// The incoming java.util.Map is wrapped as a JavaDictionary without taking ownership; a
		/// null map gives null.
		/// </summary>
		static IntPtr n_Params_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Zhy.Http.Okhttp.Builder.GetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.GetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string,string>? _params = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native__params, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Params (_params));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("params", "(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/GetBuilder;", "GetParams_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder Params (global::System.Collections.Generic.IDictionary<string, string> @params)
		{
			const string __id = "params.(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/GetBuilder;";

			IntPtr native__params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.OkHttpRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native__params);

				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate cb_appendParams_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetAppendParams_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_appendParams_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_appendParams_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AppendParams_Ljava_lang_String_Ljava_util_Map_);
			return cb_appendParams_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// The managed AppendParams result goes back as a new Java string owned by the caller.
		/// </summary>
		static IntPtr n_AppendParams_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native__params)
		{
			global::Com.Zhy.Http.Okhttp.Builder.GetBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Builder.GetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string,string>? _params = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native__params, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.AppendParams (url, _params));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses can call or override it.
		/// </summary>
		[global::Android.Runtime.Register ("appendParams", "(Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;", "GetAppendParams_Ljava_lang_String_Ljava_util_Map_Handler")]
		protected virtual unsafe string AppendParams (string url, global::System.Collections.Generic.IDictionary<string, string> @params)
		{
			const string __id = "appendParams.(Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;";

			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native__params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native__params);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString with TransferLocalRef copies the Java string and releases its local
				// reference; a null Java result becomes null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references are freed whether or not the call throws.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native__params);

				global::System.GC.KeepAlive (@params);
			}
		}

	}
}
