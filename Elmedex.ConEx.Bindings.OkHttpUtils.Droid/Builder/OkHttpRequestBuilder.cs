/*
 * Makes the Java builder class and its fluent setters callable from .NET, and lets Java reach
 * managed overrides of them. Calls out of .NET turn each argument into a JNI value, call the Java
 * method through the shared _members table, wrap the result, and free any temporary local
 * references. Calls into .NET go the other way: Java asks for the method named in each Register
 * attribute (GetXHandler). That method hands back a cached delegate to the matching static n_
 * method, which finds the managed instance and calls the override. Build is abstract, so the Java
 * subclass chooses what call is produced.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Android.Runtime;

using Java.Interop;

using Java.Lang;

namespace Com.Zhy.Http.Okhttp.Builder
{
	[Register ("com/zhy/http/okhttp/builder/OkHttpRequestBuilder", DoNotGenerateAcw = true)]
	[JavaTypeParameters (new string [] { "T extends com.zhy.http.okhttp.builder.OkHttpRequestBuilder" })]
	public abstract class OkHttpRequestBuilder : Java.Lang.Object
	{
		// One JNI class and member lookup shared by every call in this class; the string keys
		// passed to it below are name plus JNI signature, so a mistyped signature fails only when
		// that member is first used.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/builder/OkHttpRequestBuilder", typeof (OkHttpRequestBuilder));

		// Each cb_ field caches the delegate its GetXHandler method makes on first request, so
		// later lookups reuse one delegate.
		static Delegate cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_build;
		static Delegate cb_headers_Ljava_util_Map_;
		static Delegate cb_id_I;
		static Delegate cb_tag_Ljava_lang_Object_;
		static Delegate cb_url_Ljava_lang_String_;

		// Build has no Java-to-.NET body here: instances created from Java without a managed
		// subclass are wrapped by OkHttpRequestBuilderInvoker, which supplies it.
		[Register ("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public abstract Com.Zhy.Http.Okhttp.Request.RequestCall Build ();

		// Reads and writes the Java object's own params field, not a managed copy, so changes are
		// seen by the Java builder at once.
		[Register ("params")]
		protected IDictionary Params
		{
			// GetObjectValue yields a new local reference; TransferLocalRef makes the returned
			// dictionary wrapper own it and release it.
			get => JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("params.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
			set {
				// The map is turned into a temporary Java local reference, which must be deleted
				// after the field write or local references pile up on the calling thread.
				var local_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("params.Ljava/util/Map;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		// JniPeerMembers and ThresholdClass/ThresholdType tell the runtime which Java class this
		// managed type stands for; each bound subclass overrides them with its own _members so
		// calls go to the right Java class.
		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		// Used by the runtime to wrap a Java object that already exists; no Java constructor runs.
		protected OkHttpRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe OkHttpRequestBuilder ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime builds this object to back a Java instance
			// created on the Java side, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than this class lets a managed subclass create an instance
			// of its own generated Java type, so Java calls reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The handle is set before the Java constructor runs, so callbacks made during
			// construction can already find this managed object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addHeader_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_L (n_AddHeader_Ljava_lang_String_Ljava_lang_String_));
			return cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
		}

		// Entry point Java uses when a managed subclass overrides AddHeader: arguments come as
		// borrowed references (DoNotTransfer, not freed here) and the result is returned as a new
		// local reference Java takes over.
		static IntPtr n_AddHeader_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_val)
		{
			var __this = Java.Lang.Object.GetObject<OkHttpRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			var val = JNIEnv.GetString (native_val, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddHeader (key, val));
		}

		// The Java method returns the builder itself; it is wrapped as a general Java object, so
		// callers cast it back to keep chaining.
		[Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe Java.Lang.Object AddHeader (string key, string val)
		{
			// Both strings become Java local references that the finally block deletes, even if
			// the Java call throws.
			var local_key = JNIEnv.NewString (key);
			var local_val = JNIEnv.NewString (val);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (local_key);
				__args [1] = new JniArgumentValue (local_val);
				// InvokeVirtualObjectMethod dispatches virtually only when the instance is exactly
				// this bound type; for a managed subclass it calls this class's Java method
				// directly, so a base call from an override does not loop back through
				// n_AddHeader.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addHeader.(Ljava/lang/String;Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (local_key);
				JNIEnv.DeleteLocalRef (local_val);
			}
		}

		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_Build));
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<OkHttpRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}

		static Delegate GetHeaders_Ljava_util_Map_Handler ()
		{
			if (cb_headers_Ljava_util_Map_ == null)
				cb_headers_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_Headers_Ljava_util_Map_));
			return cb_headers_Ljava_util_Map_;
		}

		static IntPtr n_Headers_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_headers)
		{
			var __this = Java.Lang.Object.GetObject<OkHttpRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java map is wrapped without taking ownership, as the reference belongs to the
			// calling Java frame.
			var headers = JavaDictionary<string, string>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Headers (headers));
		}

		[Register ("headers", "(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetHeaders_Ljava_util_Map_Handler")]
		public virtual unsafe Java.Lang.Object Headers (IDictionary<string, string> headers)
		{
			// The managed dictionary is copied into a temporary Java map; only the copy is passed
			// to Java.
			var local_headers = JavaDictionary<string, string>.ToLocalJniHandle (headers);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_headers);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("headers.(Ljava/util/Map;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (local_headers);
				// Keeps the argument reachable until the Java call has returned.
				System.GC.KeepAlive (headers);
			}
		}

		static Delegate GetId_IHandler ()
		{
			if (cb_id_I == null)
				cb_id_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_L (n_Id_I));
			return cb_id_I;
		}

		static IntPtr n_Id_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			var __this = Java.Lang.Object.GetObject<OkHttpRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Id (id));
		}

		[Register ("id", "(I)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetId_IHandler")]
		public virtual unsafe Java.Lang.Object Id (int id)
		{
			// An int is passed by value, so no local reference is made or freed here.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("id.(I)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", this, __args);
			return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetTag_Ljava_lang_Object_Handler ()
		{
			if (cb_tag_Ljava_lang_Object_ == null)
				cb_tag_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_Tag_Ljava_lang_Object_));
			return cb_tag_Ljava_lang_Object_;
		}

		static IntPtr n_Tag_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			var __this = Java.Lang.Object.GetObject<OkHttpRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var tag = Java.Lang.Object.GetObject<Java.Lang.Object> (native_tag, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Tag (tag));
		}

		[Register ("tag", "(Ljava/lang/Object;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetTag_Ljava_lang_Object_Handler")]
		public virtual unsafe Java.Lang.Object Tag (Java.Lang.Object tag)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null tag is passed to Java as a null reference rather than failing on Handle.
				__args [0] = new JniArgumentValue (tag == null ? IntPtr.Zero : tag.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("tag.(Ljava/lang/Object;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the tag wrapper from being collected, and its Java reference released,
				// while Java is still using its handle.
				System.GC.KeepAlive (tag);
			}
		}

		static Delegate GetUrl_Ljava_lang_String_Handler ()
		{
			if (cb_url_Ljava_lang_String_ == null)
				cb_url_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_Url_Ljava_lang_String_));
			return cb_url_Ljava_lang_String_;
		}

		static IntPtr n_Url_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = Java.Lang.Object.GetObject<OkHttpRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Url (url));
		}

		[Register ("url", "(Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetUrl_Ljava_lang_String_Handler")]
		public virtual unsafe Java.Lang.Object Url (string url)
		{
			// Same pattern as AddHeader: temporary Java string, call, wrap the returned builder,
			// delete the string in finally.
			var local_url = JNIEnv.NewString (url);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_url);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("url.(Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (local_url);
			}
		}
	}
}
