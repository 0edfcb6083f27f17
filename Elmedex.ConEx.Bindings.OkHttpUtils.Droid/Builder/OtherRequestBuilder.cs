/*
 * Binds the Java builder for requests with a caller-named HTTP method and an optional raw string
 * body. Its constructor takes the method name, RequestBody sets the body and returns the builder
 * for chaining, and Build makes the call. Like the base class, each method has a GetXHandler/n_
 * pair so that Java can reach managed overrides.
 */
using System;

using Android.Runtime;

using Java.Interop;
using Java.Lang;

namespace Com.Zhy.Http.Okhttp.Builder
{
	[Register ("com/zhy/http/okhttp/builder/OtherRequestBuilder", DoNotGenerateAcw = true)]
	public class OtherRequestBuilder : OkHttpRequestBuilder
	{
		/// <summary>
		/// A separate peer-member table, so calls target this Java class and not the base class
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/builder/OtherRequestBuilder", typeof (OtherRequestBuilder));

		static Delegate cb_build;
		static Delegate cb_requestBody_Ljava_lang_String_;

		/// <summary>
		/// new hides the base class_ref, so each class reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected OtherRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The method name goes to the Java constructor as its only argument.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe OtherRequestBuilder (string method)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the runtime is wrapping a Java instance that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			// The temporary Java string must outlive both StartCreateInstance and
			// FinishCreateInstance, so it is deleted only in the finally block after both.
			var local_method = JNIEnv.NewString (method);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_method);
				SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args
						).Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_method);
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
			var __this = Java.Lang.Object.GetObject<OtherRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}

		/// <summary>
		/// Overrides the abstract base Build with a direct call to this class's Java build method.
		/// </summary>
		[Register ("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public override unsafe Com.Zhy.Http.Okhttp.Request.RequestCall Build ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/zhy/http/okhttp/request/RequestCall;", this, null);
			return Java.Lang.Object.GetObject<Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetRequestBody_Ljava_lang_String_Handler ()
		{
			if (cb_requestBody_Ljava_lang_String_ == null)
				cb_requestBody_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_RequestBody_Ljava_lang_String_));
			return cb_requestBody_Ljava_lang_String_;
		}

		static IntPtr n_RequestBody_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = Java.Lang.Object.GetObject<OtherRequestBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestBody (content));
		}

		/// <summary>
		/// Unlike the base setters, this returns the concrete builder type, so chaining after it
		/// needs no cast.
		/// </summary>
		[Register ("requestBody", "(Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;", "GetRequestBody_Ljava_lang_String_Handler")]
		public virtual unsafe OtherRequestBuilder RequestBody (string content)
		{
			var local_content = JNIEnv.NewString (content);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_content);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("requestBody.(Ljava/lang/String;)Lcom/zhy/http/okhttp/builder/OtherRequestBuilder;", this, __args);
				// The result is wrapped as OtherRequestBuilder because the Java signature returns
				// that type.
				return Java.Lang.Object.GetObject<OtherRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (local_content);
			}
		}
	}
}
