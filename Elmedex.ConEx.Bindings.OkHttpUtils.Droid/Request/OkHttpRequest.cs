/*
 * Binds the abstract Java OkHttpRequest, the shared base of the request types. It holds a
 * request's url, tag, parameter map and header map, and Build turns it into a RequestCall. The
 * protected properties read and write those Java fields through JNI on every access, so no value
 * is kept on the managed side. Id, AppendHeaders and Build forward to the Java methods by virtual
 * dispatch, and each has a static connector so Java can call into a managed override.
 * OkHttpRequestInvoker gives the abstract type a concrete class that can wrap an existing Java
 * handle.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/request/OkHttpRequest", DoNotGenerateAcw=true)]
	public abstract class OkHttpRequest : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/field[@name='headers']"
		[Register ("headers")]
		protected global::System.Collections.IDictionary Headers {
			// Reads the Java headers field afresh on each get. The local reference from the field
			// read is handed to the returned dictionary with TransferLocalRef, so that wrapper
			// becomes responsible for releasing it.
			get {
				var __v = _members.InstanceFields.GetObjectValue ("headers.Ljava/util/Map;", this);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The value becomes a new local reference that is stored in the field and then
				// deleted in finally. The Java field holds its own reference, so deleting the
				// local one does not drop the stored map.
				var native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("headers.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/field[@name='params']"
		[Register ("params")]
		protected global::System.Collections.IDictionary Params {
			// Same read pattern as Headers, applied to the params map; each get returns a new
			// wrapper around whatever map the field holds at that moment.
			get {
				var __v = _members.InstanceFields.GetObjectValue ("params.Ljava/util/Map;", this);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("params.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/field[@name='tag']"
		[Register ("tag")]
		protected global::Java.Lang.Object Tag {
			// The Java field is typed Object, so the getter returns a plain Java.Lang.Object;
			// callers must cast it to whatever type was stored.
			get {
				var __v = _members.InstanceFields.GetObjectValue ("tag.Ljava/lang/Object;", this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("tag.Ljava/lang/Object;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/field[@name='url']"
		[Register ("url")]
		protected string? Url {
			// Converts the Java string in the url field to a .NET string. The setter does the
			// reverse with NewString and releases that local reference once the assignment is
			// done.
			get {
				var __v = _members.InstanceFields.GetObjectValue ("url.Ljava/lang/String;", this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("url.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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

		protected OkHttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/constructor[@name='OkHttpRequest' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.util.Map'] and parameter[4][@type='java.util.Map'] and parameter[5][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;I)V", "")]
		protected unsafe OkHttpRequest (string? url, global::Java.Lang.Object? tag, global::System.Collections.Generic.IDictionary<string, string>? @params, global::System.Collections.Generic.IDictionary<string, string>? headers, int id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the subclasses, an already set handle means a Java peer exists, so
			// construction is skipped. The constructor is protected because the managed type is
			// abstract; StartCreateInstance uses this.GetType(), so the Java object is created for
			// the calling subclass.
			if (Handle != IntPtr.Zero)
				return;

			var native_url = JNIEnv.NewString (url);
			var native_params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			var native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (tag == null ? IntPtr.Zero : ((global::Java.Lang.Object) tag).Handle);
				__args [2] = new JniArgumentValue (native_params);
				__args [3] = new JniArgumentValue (native_headers);
				__args [4] = new JniArgumentValue (id);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Object;Ljava/util/Map;Ljava/util/Map;I)V", this, __args);
			} finally {
				// Releases the URL and map references even when construction fails. KeepAlive
				// holds tag, params and headers until the JNI call has finished with their
				// handles.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_params);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headers);
				GC.KeepAlive (tag);
				GC.KeepAlive (@params);
				GC.KeepAlive (headers);
			}
		}

		static Delegate? cb_getId;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third Register argument on Id; the runtime asks it for the native entry
		/// point when a managed subclass overrides getId.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Entry point Java calls. It finds the managed peer for the Java this with DoNotTransfer,
		/// since Java still owns that reference, then reads Id so that a managed override runs.
		/// </summary>
		static int n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Id;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/method[@name='getId' and count(parameter)=0]"
		public virtual unsafe int Id {
			[Register ("getId", "()I", "GetGetIdHandler")]
			get {
				const string __id = "getId.()I";
				// Calls getId virtually on the Java object, so an override in a Java subclass is
				// honoured; null means no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_appendHeaders;
#pragma warning disable 0169
		static Delegate GetAppendHeadersHandler ()
		{
			if (cb_appendHeaders == null)
				cb_appendHeaders = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AppendHeaders);
			return cb_appendHeaders;
		}

		/// <summary>
		/// Java's route into a managed AppendHeaders override, looked up the same way as for getId.
		/// </summary>
		static void n_AppendHeaders (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AppendHeaders ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/method[@name='appendHeaders' and count(parameter)=0]"
		[Register ("appendHeaders", "()V", "GetAppendHeadersHandler")]
		protected virtual unsafe void AppendHeaders ()
		{
			// Protected, so only subclasses can call or override it; the Java method takes no
			// arguments and returns nothing.
			const string __id = "appendHeaders.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed Build result back into a fresh local reference, which is the form
			// the JNI return value must take.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.request']/class[@name='OkHttpRequest']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public virtual unsafe global::Com.Zhy.Http.Okhttp.Request.RequestCall Build ()
		{
			const string __id = "build.()Lcom/zhy/http/okhttp/request/RequestCall;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned local reference is owned by the new wrapper through TransferLocalRef;
			// the null-forgiving operator assumes build never returns null.
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/request/OkHttpRequest", typeof (OkHttpRequest));
	}

	[global::Android.Runtime.Register ("com/zhy/http/okhttp/request/OkHttpRequest", DoNotGenerateAcw=true)]
	internal class OkHttpRequestInvoker : global::Com.Zhy.Http.Okhttp.Request.OkHttpRequest {

		/// <summary>
		/// Can only wrap an existing Java object; no Java object is ever created through this type.
		/// </summary>
		public OkHttpRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Uses the same Java class name as OkHttpRequest but records OkHttpRequestInvoker as the
		/// managed peer type, which ThresholdType then reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/request/OkHttpRequest", typeof (OkHttpRequestInvoker));
	}

}
