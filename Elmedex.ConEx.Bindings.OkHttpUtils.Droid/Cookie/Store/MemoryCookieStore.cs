/*
 * Wraps a Java cookie store class that keeps cookies in memory and exposes its removeAll operation
 * to managed code. The public constructor makes the Java object. RemoveAll forwards each call to
 * Java. The static n_RemoveAll and GetRemoveAllHandler pair carries Java calls back into a managed
 * subclass that overrides RemoveAll.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Cookie.Store {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='MemoryCookieStore']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/cookie/store/MemoryCookieStore", DoNotGenerateAcw=true)]
	public class MemoryCookieStore : global::Java.Lang.Object, global::Com.Zhy.Http.Okhttp.Cookie.Store.ICookieStore {
		internal new static IntPtr java_class_handle;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zhy/http/okhttp/cookie/store/MemoryCookieStore", ref java_class_handle);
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
		/// Used by the runtime when a Java MemoryCookieStore crosses into managed code and needs a
		/// wrapper around its existing handle.
		/// </summary>
		protected MemoryCookieStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zhy/http/okhttp/cookie/store/MemoryCookieStore", typeof (MemoryCookieStore));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='MemoryCookieStore']/constructor[@name='MemoryCookieStore' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MemoryCookieStore ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means the Java object came first and this constructor is only building
			// its managed peer, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_removeAll;

		/// <summary>
		/// The Register attribute on RemoveAll names this method. The runtime calls it to get a
		/// delegate once, then caches it in cb_removeAll.
		/// </summary>
		static Delegate GetRemoveAllHandler ()
		{
			if (cb_removeAll == null)
				cb_removeAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RemoveAll);
			return cb_removeAll;
		}

		/// <summary>
		/// Runs when Java calls removeAll on an object whose managed subclass overrides RemoveAll;
		/// the call is handed to that override.
		/// </summary>
		static bool n_RemoveAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Cookie.Store.MemoryCookieStore __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Cookie.Store.MemoryCookieStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveAll ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zhy.http.okhttp.cookie.store']/class[@name='MemoryCookieStore']/method[@name='removeAll' and count(parameter)=0]"
		[Register ("removeAll", "()Z", "GetRemoveAllHandler")]
		public virtual unsafe bool RemoveAll ()
		{
			const string __id = "removeAll.()Z";
			try {
				// Virtual invocation goes through ThresholdType checks. A subclass that overrides
				// RemoveAll and calls base reaches the Java method instead of recursing.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}
}
