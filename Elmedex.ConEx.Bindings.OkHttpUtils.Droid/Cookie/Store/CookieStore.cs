/*
 * Gives managed code a Java cookie store contract with one member, RemoveAll, plus an invoker
 * class that wraps any Java object that implements it. When a Java object arrives as ICookieStore
 * and has no managed class of its own, the runtime builds an ICookieStoreInvoker. The invoker
 * checks the object's class in Validate, keeps a global reference to that class, and looks up the
 * removeAll method ID on first use. The same class reference serves every later call until Dispose
 * frees it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Cookie.Store {
	// The CookieStore interface and its removeAll ("()Z") are declared in Builder/IHasParamsable.cs.
	public partial interface ICookieStore : IJavaObject {
	}
	
	/// <summary>
	/// Registered under the interface's Java name so the runtime can pick this class when it wraps
	/// a Java object that implements CookieStore.
	/// </summary>
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/cookie/store/CookieStore", DoNotGenerateAcw=true)]
	internal class ICookieStoreInvoker : global::Java.Lang.Object, ICookieStore {
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Per-instance global reference to the wrapped object's actual class, not to the
		/// interface. Method lookups made through it therefore resolve against the implementation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		static IntPtr java_class_ref {
			get {
				return JNIEnv.FindClass ("com/zhy/http/okhttp/cookie/store/CookieStore", ref java_class_handle);
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets callers turn a raw handle into an ICookieStore while the runtime picks or reuses
		/// the right managed wrapper.
		/// </summary>
		public static ICookieStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICookieStore> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor argument, so a handle to an object that does not
			// implement CookieStore throws InvalidCastException before any wrapper state is set
			// up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.zhy.http.okhttp.cookie.store.CookieStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is freed and zeroed, so a second Dispose does not free it
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICookieStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which would be invalid in later calls. It
			// is promoted to a global reference and the local one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		static Delegate cb_removeAll;
#pragma warning restore 0169

		/// <summary>
		/// Creates the marshalling delegate once and reuses it. The delegate routes a Java call to
		/// removeAll into n_RemoveAll.
		/// </summary>
		static Delegate GetRemoveAllHandler ()
		{
			if (cb_removeAll == null)
				cb_removeAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RemoveAll);
			return cb_removeAll;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for the handle without taking
		/// ownership and forwards to its RemoveAll.
		/// </summary>
		static bool n_RemoveAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Zhy.Http.Okhttp.Cookie.Store.ICookieStore __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Cookie.Store.ICookieStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveAll ();
		}

		/// <summary>
		/// Cached per instance because each wrapped object may belong to a different implementing
		/// class, and a method ID is valid only for its own class.
		/// </summary>
		IntPtr id_removeAll;
		public bool RemoveAll ()
		{
			// The lookup runs only on the first call; later calls reuse the cached ID.
			if (id_removeAll == IntPtr.Zero)
				id_removeAll = JNIEnv.GetMethodID (class_ref, "removeAll", "()Z");
			// Calls through the object handle, so Java's normal virtual dispatch picks the
			// implementation.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_removeAll);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/cookie/store/CookieStore", typeof (ICookieStoreInvoker));
	}
}
