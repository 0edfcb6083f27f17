/*
 * Exposes a Java crash-handling utility class and its OnCrashListener callback interface to
 * managed code over JNI, with calls flowing both ways. The static Init overloads turn managed
 * arguments into JNI argument values and invoke the matching Java static init method.
 * IOnCrashListenerInvoker wraps a Java object that already implements the listener, so managed
 * callers can invoke onCrash on it. IOnCrashListenerImplementor is a Java-visible object whose
 * onCrash raises a managed EventHandler with CrashEventArgs. Each JNI local reference made for an
 * argument is deleted after the call, and managed wrappers passed to Java are kept reachable until
 * the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Blankj.Utilcode.Util {
	public partial class CrashUtils
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.blankj.utilcode.util']/interface[@name='CrashUtils.OnCrashListener']"
		[global::Android.Runtime.Register ("com/blankj/utilcode/util/CrashUtils$OnCrashListener", "", "Com.Blankj.Utilcode.Util.CrashUtils/IOnCrashListenerInvoker")]
		public partial interface IOnCrashListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/interface[@name='CrashUtils.OnCrashListener']/method[@name='onCrash' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
			[global::Android.Runtime.Register ("onCrash", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOnCrash_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Blankj.Utilcode.Util.CrashUtils/IOnCrashListenerInvoker, Elmedex.ConEx.Bindings.UtilCode.Droid")]
			void OnCrash (string? p0, global::Java.Lang.Throwable? p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.blankj.utilcode.util']/interface[@name='CrashUtils.OnCrashListener']"
		[global::Android.Runtime.Register ("com/blankj/utilcode/util/CrashUtils$OnCrashListener", DoNotGenerateAcw=true)]
		internal class IOnCrashListenerInvoker : global::Java.Lang.Object, IOnCrashListener {

			/// <summary>
			/// Global reference to the wrapped object's runtime Java class. It is created in the
			/// constructor, released in Dispose, and used to look up the onCrash method ID.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Cache for the delegate bound to the native onCrash callback. It stays null until the
			/// connector method first builds it.
			/// </summary>
			static Delegate? cb_onCrash_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute on IOnCrashListener.OnCrash; the runtime
			/// calls it to get the delegate it binds to the Java onCrash method. The delegate is
			/// created on the first call and the cached one is returned after that.
			/// </summary>
			static Delegate GetOnCrash_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onCrash_Ljava_lang_String_Ljava_lang_Throwable_ == null)
					cb_onCrash_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCrash_Ljava_lang_String_Ljava_lang_Throwable_);
				return cb_onCrash_Ljava_lang_String_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Runs when Java calls onCrash on a managed implementation. It resolves the managed
			/// peer from the native this pointer and converts the Java string and Throwable handles
			/// to managed values without taking ownership of those references. It then dispatches
			/// to the managed OnCrash.
			/// </summary>
			static void n_OnCrash_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Blankj.Utilcode.Util.CrashUtils.IOnCrashListener? __this = global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.CrashUtils.IOnCrashListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Throwable? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnCrash (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached JNI method ID for onCrash; it stays zero until the first OnCrash call looks
			/// it up on class_ref.
			/// </summary>
			IntPtr id_onCrash_Ljava_lang_String_Ljava_lang_Throwable_;
			
			/// <summary>
			/// JNI handle of the listener interface type, used by Validate for its instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class reference built in the constructor rather than the
			/// interface type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new global::Com.Blankj.Utilcode.Util.CrashUtils.IOnCrashListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.CrashUtils.IOnCrashListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base-constructor argument, so a handle whose Java object does not
			/// implement the listener interface throws InvalidCastException before any wrapper
			/// state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.blankj.utilcode.util.CrashUtils.OnCrashListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference only if it is still set and then zeroes it, so a
			/// repeated Dispose does not delete it twice. The base class then releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnCrashListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame. Promoting it to a global reference lets later OnCrash calls use it, and
				// the local reference is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			public unsafe void OnCrash (string? p0, global::Java.Lang.Throwable? p1)
			{
				if (id_onCrash_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onCrash_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onCrash", "(Ljava/lang/String;Ljava/lang/Throwable;)V");
				// The managed string is copied into a new Java local reference, which is deleted
				// after the call. A null Throwable is passed as a zero handle, which Java receives
				// as null.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onCrash_Ljava_lang_String_Ljava_lang_Throwable_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			/// <summary>
			/// Peer metadata keyed by the JNI interface name; java_class_ref, JniPeerMembers and
			/// ThresholdType all read from it.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/CrashUtils$OnCrashListener", typeof (IOnCrashListenerInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.blankj.utilcode.util']/interface[@name='CrashUtils.OnCrashListener']"
		[global::Android.Runtime.Register ("mono/com/blankj/utilcode/util/CrashUtils_OnCrashListenerImplementor")]
		internal sealed partial class IOnCrashListenerImplementor : global::Java.Lang.Object, IOnCrashListener {
			/// <summary>
			/// Value passed as the sender argument each time the event is raised.
			/// </summary>
			object sender;
			/// <summary>
			/// Subscribers notified on each onCrash call; while it is null, calls are ignored.
			/// </summary>
			public EventHandler<CrashEventArgs>? Handler;

			/// <summary>
			/// Builds the Java-side peer through its no-argument constructor in two steps. First it
			/// allocates the Java object and hands its local reference to the base class, then it
			/// runs the Java constructor once the managed instance exists.
			/// </summary>
			public IOnCrashListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/blankj/utilcode/util/CrashUtils_OnCrashListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			      	this.sender = sender;
			}

			public void OnCrash (string? p0, global::Java.Lang.Throwable? p1)
			{
				// Copying the delegate first means that removing the last subscriber on another
				// thread, between the null check and the call, cannot cause a
				// NullReferenceException. For example, with one subscriber attached, a Java call
				// onCrash("msg", t) reaches that handler with sender and args where P0 is "msg"
				// and P1 is t.
				var __h = Handler;
				if (__h != null)
					__h (sender, new CrashEventArgs (p0, p1));
			}
			
			/// <summary>
			/// True when no handler is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnCrashListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		/// <summary>
		/// Read-only carrier of the two onCrash arguments, exposed unchanged as P0 and P1; either
		/// may be null.
		/// </summary>
		public class CrashEventArgs : global::System.EventArgs {
			public CrashEventArgs (string? p0, global::Java.Lang.Throwable? p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}
			string? p0;
			public string? P0 {
				get { return p0; }
			}
			global::Java.Lang.Throwable? p1;
			public global::Java.Lang.Throwable? P1 {
				get { return p1; }
			}
		}
	}
}


namespace Com.Blankj.Utilcode.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CrashUtils']"
	[global::Android.Runtime.Register ("com/blankj/utilcode/util/CrashUtils", DoNotGenerateAcw=true)]
	public sealed partial class CrashUtils : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java CrashUtils class, resolved through the shared _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Peer metadata for the Java class. StaticMethods finds each method by a "name.signature"
		/// key such as "init.()V".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/CrashUtils", typeof (CrashUtils));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; the ownership flag tells the base class whether this
		/// wrapper takes over the given reference.
		/// </summary>
		internal CrashUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CrashUtils']/method[@name='init' and count(parameter)=0]"
		[global::Android.Runtime.Register ("init", "()V", "")]
		public static unsafe void Init ()
		{
			// No arguments, so a null argument pointer is passed.
			_members.StaticMethods.InvokeVoidMethod ("init.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CrashUtils']/method[@name='init' and count(parameter)=1 and parameter[1][@type='com.blankj.utilcode.util.CrashUtils.OnCrashListener']]"
		[global::Android.Runtime.Register ("init", "(Lcom/blankj/utilcode/util/CrashUtils$OnCrashListener;)V", "")]
		public static unsafe void Init (global::Com.Blankj.Utilcode.Util.CrashUtils.IOnCrashListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("init.(Lcom/blankj/utilcode/util/CrashUtils$OnCrashListener;)V", __args);
			} finally {
				// Keeps the managed listener reachable until the Java call returns, so a
				// collection during the call cannot finalize it and release the handle Java is
				// using.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CrashUtils']/method[@name='init' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[global::Android.Runtime.Register ("init", "(Ljava/io/File;)V", "")]
		public static unsafe void Init (global::Java.IO.File? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("init.(Ljava/io/File;)V", __args);
			} finally {
				// Keeps the File wrapper reachable until the Java call has returned, so its handle
				// stays valid throughout.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CrashUtils']/method[@name='init' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='com.blankj.utilcode.util.CrashUtils.OnCrashListener']]"
		[global::Android.Runtime.Register ("init", "(Ljava/io/File;Lcom/blankj/utilcode/util/CrashUtils$OnCrashListener;)V", "")]
		public static unsafe void Init (global::Java.IO.File? p0, global::Com.Blankj.Utilcode.Util.CrashUtils.IOnCrashListener? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("init.(Ljava/io/File;Lcom/blankj/utilcode/util/CrashUtils$OnCrashListener;)V", __args);
			} finally {
				// Both wrappers stay reachable until after the call, for the same reason as in the
				// single-argument overloads.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CrashUtils']/method[@name='init' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("init", "(Ljava/lang/String;)V", "")]
		public static unsafe void Init (string? p0)
		{
			// The string is copied into a new Java local reference owned by this method. It is
			// deleted in finally whether or not the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("init.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CrashUtils']/method[@name='init' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.blankj.utilcode.util.CrashUtils.OnCrashListener']]"
		[global::Android.Runtime.Register ("init", "(Ljava/lang/String;Lcom/blankj/utilcode/util/CrashUtils$OnCrashListener;)V", "")]
		public static unsafe void Init (string? p0, global::Com.Blankj.Utilcode.Util.CrashUtils.IOnCrashListener? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("init.(Ljava/lang/String;Lcom/blankj/utilcode/util/CrashUtils$OnCrashListener;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Only the listener needs KeepAlive, because the string argument was a separate
				// Java copy whose reference is deleted on the line above.
				global::System.GC.KeepAlive (p1);
			}
		}
	}
}
#pragma warning restore 1591
