/*
 * Binds the Java RequestCall, which wraps an OkHttpRequest and is the type Build returns. Callers
 * can set connect, read and write timeouts through methods that each return a RequestCall, so
 * calls chain. They then pass a Callback to Execute or stop the call with Cancel, and
 * OkHttpRequest returns the request it was made from. Each bound method forwards to Java by
 * virtual JNI dispatch, and each has a lazily built static connector delegate and an n_ entry
 * point so that Java calls reach managed overrides.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/request/RequestCall", DoNotGenerateAcw=true)]
	public class RequestCall : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected RequestCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']/constructor[@name='RequestCall' and count(parameter)=1 and parameter[1][@type='com.zhy.http.okhttp.request.OkHttpRequest']]"
		[Register (".ctor", "(Lcom/zhy/http/okhttp/request/OkHttpRequest;)V", "")]
		public unsafe RequestCall (global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest? request) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists for this instance, so no new
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null request is passed as Java null. Otherwise its existing handle is used
				// directly, so there is no local reference to release here.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/zhy/http/okhttp/request/OkHttpRequest;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/zhy/http/okhttp/request/OkHttpRequest;)V", this, __args);
			} finally {
				// Keeps the request reachable, so its handle stays valid until the Java
				// constructor has returned.
				GC.KeepAlive (request);
			}
		}

		/// <summary>
		/// Connector delegate for getOkHttpRequest, created on first use and then reused.
		/// </summary>
		static Delegate? cb_getOkHttpRequest;
#pragma warning disable 0169
		static Delegate GetGetOkHttpRequestHandler ()
		{
			if (cb_getOkHttpRequest == null)
				cb_getOkHttpRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOkHttpRequest);
			return cb_getOkHttpRequest;
		}

		/// <summary>
		/// Java's route into a managed OkHttpRequest override. The result is returned as a fresh
		/// local reference, as the JNI return requires.
		/// </summary>
		static IntPtr n_GetOkHttpRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Request.RequestCall __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OkHttpRequest);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']/method[@name='getOkHttpRequest' and count(parameter)=0]"
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest OkHttpRequest {
			[Register ("getOkHttpRequest", "()Lcom/zhy/http/okhttp/request/OkHttpRequest;", "GetGetOkHttpRequestHandler")]
			get {
				const string __id = "getOkHttpRequest.()Lcom/zhy/http/okhttp/request/OkHttpRequest;";
				// Virtual call, so a Java subclass override of getOkHttpRequest applies; the
				// returned reference is handed to the wrapper with TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Connector delegate for cancel, built once and reused for later lookups.
		/// </summary>
		static Delegate? cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Wraps the Java this with DoNotTransfer, because Java keeps ownership of that reference,
		/// and then runs the managed Cancel.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Request.RequestCall __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Cancel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// Forwards to the Java cancel method with no arguments; nothing is returned.
			const string __id = "cancel.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector delegate for connTimeOut. Its delegate type matches n_ConnTimeOut_J:
		/// environment, this and a long, returning an object handle.
		/// </summary>
		static Delegate? cb_connTimeOut_J;
#pragma warning disable 0169
		static Delegate GetConnTimeOut_JHandler ()
		{
			if (cb_connTimeOut_J == null)
				cb_connTimeOut_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_ConnTimeOut_J);
			return cb_connTimeOut_J;
		}

		/// <summary>
		/// The Java long arrives as a C# long. The managed method's RequestCall result goes back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_ConnTimeOut_J (IntPtr jnienv, IntPtr native__this, long connTimeOut)
		{
			global::Com.Zhy.Http.Okhttp.Request.RequestCall __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ConnTimeOut (connTimeOut));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']/method[@name='connTimeOut' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("connTimeOut", "(J)Lcom/zhy/http/okhttp/request/RequestCall;", "GetConnTimeOut_JHandler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Request.RequestCall ConnTimeOut (long connTimeOut)
		{
			const string __id = "connTimeOut.(J)Lcom/zhy/http/okhttp/request/RequestCall;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The 64-bit value is passed unchanged as a Java long, matching the J in the
			// signature; no range check or unit conversion happens here.
			__args [0] = new JniArgumentValue (connTimeOut);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Returns whatever RequestCall the Java method yields, which makes chaining possible.
			// The null-forgiving operator assumes the result is never null.
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Connector delegate for execute, created on the first lookup and reused afterwards.
		/// </summary>
		static Delegate? cb_execute_Lcom_zhy_http_okhttp_callback_Callback_;
#pragma warning disable 0169
		static Delegate GetExecute_Lcom_zhy_http_okhttp_callback_Callback_Handler ()
		{
			if (cb_execute_Lcom_zhy_http_okhttp_callback_Callback_ == null)
				cb_execute_Lcom_zhy_http_okhttp_callback_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Execute_Lcom_zhy_http_okhttp_callback_Callback_);
			return cb_execute_Lcom_zhy_http_okhttp_callback_Callback_;
		}

		/// <summary>
		/// The callback arrives as a raw handle and is wrapped with DoNotTransfer, since Java still
		/// owns that reference during the call.
		/// </summary>
		static void n_Execute_Lcom_zhy_http_okhttp_callback_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Zhy.Http.Okhttp.Request.RequestCall __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Zhy.Http.Okhttp.Callback.Callback p0 = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Callback.Callback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.Execute (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.zhy.http.okhttp.callback.Callback']]"
		[Register ("execute", "(Lcom/zhy/http/okhttp/callback/Callback;)V", "GetExecute_Lcom_zhy_http_okhttp_callback_Callback_Handler")]
		public virtual unsafe void Execute (global::Com.Zhy.Http.Okhttp.Callback.Callback? callback)
		{
			const string __id = "execute.(Lcom/zhy/http/okhttp/callback/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed as Java null. Otherwise the callback's own handle is
				// used, so only KeepAlive is needed afterwards.
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback reachable until the Java execute call returns, so its handle
				// is not released while Java is using it.
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Connector delegate for readTimeOut, built once on first use.
		/// </summary>
		static Delegate? cb_readTimeOut_J;
#pragma warning disable 0169
		static Delegate GetReadTimeOut_JHandler ()
		{
			if (cb_readTimeOut_J == null)
				cb_readTimeOut_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_ReadTimeOut_J);
			return cb_readTimeOut_J;
		}

		/// <summary>
		/// Java's route into a managed ReadTimeOut override, with the resulting RequestCall turned
		/// into a local reference.
		/// </summary>
		static IntPtr n_ReadTimeOut_J (IntPtr jnienv, IntPtr native__this, long readTimeOut)
		{
			global::Com.Zhy.Http.Okhttp.Request.RequestCall __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ReadTimeOut (readTimeOut));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']/method[@name='readTimeOut' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("readTimeOut", "(J)Lcom/zhy/http/okhttp/request/RequestCall;", "GetReadTimeOut_JHandler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Request.RequestCall ReadTimeOut (long readTimeOut)
		{
			const string __id = "readTimeOut.(J)Lcom/zhy/http/okhttp/request/RequestCall;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passed unchanged as a Java long; any limit on the value is up to the Java method.
			__args [0] = new JniArgumentValue (readTimeOut);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Connector delegate for writeTimeOut, built once on first use.
		/// </summary>
		static Delegate? cb_writeTimeOut_J;
#pragma warning disable 0169
		static Delegate GetWriteTimeOut_JHandler ()
		{
			if (cb_writeTimeOut_J == null)
				cb_writeTimeOut_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_WriteTimeOut_J);
			return cb_writeTimeOut_J;
		}

		/// <summary>
		/// Java's route into a managed WriteTimeOut override, with the result returned as a fresh
		/// local reference.
		/// </summary>
		static IntPtr n_WriteTimeOut_J (IntPtr jnienv, IntPtr native__this, long writeTimeOut)
		{
			global::Com.Zhy.Http.Okhttp.Request.RequestCall __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WriteTimeOut (writeTimeOut));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='RequestCall']/method[@name='writeTimeOut' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("writeTimeOut", "(J)Lcom/zhy/http/okhttp/request/RequestCall;", "GetWriteTimeOut_JHandler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Request.RequestCall WriteTimeOut (long writeTimeOut)
		{
			const string __id = "writeTimeOut.(J)Lcom/zhy/http/okhttp/request/RequestCall;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passed unchanged as a Java long. Like the other timeout setters, the returned
			// RequestCall is wrapped with TransferLocalRef.
			__args [0] = new JniArgumentValue (writeTimeOut);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Single peer-members table for the RequestCall Java class; every field, constructor and
		/// method call in this type resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/request/RequestCall", typeof (RequestCall));
	}
}
