/*
 * Lets C# code reach a Java class over JNI. The static Get obtains a Java instance,
 * DefaultCallbackExecutor returns a Java executor from it, and Execute passes a Java runnable to
 * it. Every call goes through one member table keyed by the Java class name and names its target
 * with a "name.signature" id string. The two virtual methods also have a native route, made of a
 * cached delegate and an n_ trampoline, so that a Java-side call reaches a C# subclass override.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Util.Concurrent;
namespace Com.Zhy.Http.Okhttp.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Platform']"
	[global::Android.Runtime.Register("com/zhy/http/okhttp/utils/Platform", DoNotGenerateAcw = true)]
	public class Platform : global::Java.Lang.Object
	{
		/// <summary>
		/// Built once per type. It holds the Java class reference and caches the method IDs
		/// resolved from each __id string, so repeated calls skip the JNI lookup.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/zhy/http/okhttp/utils/Platform", typeof (Platform));

		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer says whether the wrapper takes
		/// ownership of the passed reference.
		/// </summary>
		protected Platform (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Platform']/constructor[@name='Platform' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe Platform () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means the Java object already exists and this constructor is only
			// binding its managed peer, so creating a second Java object is skipped.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				// The runtime type is passed so that a C# subclass is created as its own Java
				// type. Allocation and the constructor call are split around SetHandle so the peer
				// is bound before the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Built on first request and then reused. The runtime fetches it through the getter named
		/// in the Register attribute when binding the Java method to a C# override.
		/// </summary>
		static global::System.Delegate cb_defaultCallbackExecutor;
		static global::System.Delegate GetDefaultCallbackExecutorHandler ()
		{
			if (cb_defaultCallbackExecutor == null)
				cb_defaultCallbackExecutor = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_DefaultCallbackExecutor));
			return cb_defaultCallbackExecutor;
		}

		static global::System.IntPtr n_DefaultCallbackExecutor (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this. The lookup finds the
			// existing managed peer, and the virtual call then reaches any override.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Utils.Platform> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DefaultCallbackExecutor ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Platform']/method[@name='defaultCallbackExecutor' and count(parameter)=0]"
		[global::Android.Runtime.Register("defaultCallbackExecutor", "()Ljava/util/concurrent/Executor;", "GetDefaultCallbackExecutorHandler")]
		public virtual unsafe global::Java.Util.Concurrent.IExecutor DefaultCallbackExecutor()
		{
			const string __id = "defaultCallbackExecutor.()Ljava/util/concurrent/Executor;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// When the object is a C# subclass, the call is made non-virtually to this Java
				// class, so an override that calls base reaches Java instead of itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference; a Java null result comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static global::System.Delegate cb_execute_Ljava_lang_Runnable_;
		static global::System.Delegate GetExecute_Ljava_lang_Runnable_Handler ()
		{
			if (cb_execute_Ljava_lang_Runnable_ == null)
				cb_execute_Ljava_lang_Runnable_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Execute_Ljava_lang_Runnable_));
			return cb_execute_Ljava_lang_Runnable_;
		}

		static void n_Execute_Ljava_lang_Runnable_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Utils.Platform> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Execute (runnable);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Platform']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register("execute", "(Ljava/lang/Runnable;)V", "GetExecute_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void Execute(global::Java.Lang.IRunnable runnable)
		{
			const string __id = "execute.(Ljava/lang/Runnable;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null runnable is sent as Java null. A non-null one must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before any JNI call.
				__args[0] = new global::Java.Interop.JniArgumentValue((runnable == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)runnable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the runnable wrapper reachable until the Java call returns, so its handle
				// cannot be released mid-call.
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.utils']/class[@name='Platform']/method[@name='get' and count(parameter)=0]"
		[global::Android.Runtime.Register("get", "()Lcom/zhy/http/okhttp/utils/Platform;", "")]
		public static unsafe global::Com.Zhy.Http.Okhttp.Utils.Platform Get ()
		{
			const string __id = "get.()Lcom/zhy/http/okhttp/utils/Platform;";
			// A static call needs no dispatch check or callback route, so Get cannot be overridden
			// from C#.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Utils.Platform> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
