/*
 * Exposes the Java Utils class. Init hands an Application or Context to the Java side, App returns
 * the Application that Java getApp reports, and a nested listener interface carries foreground and
 * background notifications between Java and .NET. Java objects that implement the listener are
 * wrapped by IOnAppStatusChangedListenerInvoker, which calls into Java by method ID.
 * IOnAppStatusChangedListenerImplementor is a Java-visible object whose callbacks raise managed
 * EventHandler fields. When Java calls a managed implementation, the call enters through the
 * static n_ callbacks, which find the managed peer from its handle and dispatch to it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Blankj.Utilcode.Util
{
    [global::Android.Runtime.Register ("com/blankj/utilcode/util/Utils", DoNotGenerateAcw=true)]
    public sealed class Utils : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/Utils", typeof (Utils));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public static unsafe global::Android.App.Application App {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='Utils']/method[@name='getApp' and count(parameter)=0]"
            [Register ("getApp", "()Landroid/app/Application;", "")]
            get {
                // Calls Java getApp on every access, with no caching on the managed side. The
                // local reference is owned by the returned wrapper, and a null result stays null.
                global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getApp.()Landroid/app/Application;", null);
                return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        internal Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='Utils']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
        [Register ("init", "(Landroid/app/Application;)V", "")]
        public static unsafe void Init (global::Android.App.Application p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the Application's existing handle, or a zero handle for null, so no
                // reference is created or deleted here.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod ("init.(Landroid/app/Application;)V", __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='Utils']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("init", "(Landroid/content/Context;)V", "")]
        public static unsafe void Init (global::Android.Content.Context p0)
        {
            // Context overload of init. Since an Application is also a Context, C# picks the
            // Application overload when the static type is Application, and this one for other
            // contexts such as an Activity.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod ("init.(Landroid/content/Context;)V", __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Register names the Java interface and its invoker type, so a Java object handed to .NET
        /// as this interface is wrapped in IOnAppStatusChangedListenerInvoker.
        /// </summary>
        [global::Android.Runtime.Register ("com/blankj/utilcode/util/Utils$OnAppStatusChangedListener", "", "Com.Blankj.Utilcode.Util.Utils/IOnAppStatusChangedListenerInvoker")]
        public interface IOnAppStatusChangedListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
        {
            /// <summary>
            /// The connector string names the static method that supplies the native callback when
            /// a managed class implementing this interface is exposed to Java.
            /// </summary>
            [global::Android.Runtime.Register ("onBackground", "()V", "GetOnBackgroundHandler:Com.Blankj.Utilcode.Util.Utils/IOnAppStatusChangedListenerInvoker, Elmedex.ConEx.Bindings.UtilCode.Droid")]

            void OnBackground ();

            [global::Android.Runtime.Register ("onForeground", "()V", "GetOnForegroundHandler:Com.Blankj.Utilcode.Util.Utils/IOnAppStatusChangedListenerInvoker, Elmedex.ConEx.Bindings.UtilCode.Droid")]

            void OnForeground ();

        }
        /// <summary>
        /// Wraps a Java object that implements the listener, so that managed code can call its
        /// methods through JNI.
        /// </summary>
        [global::Android.Runtime.Register ("com/blankj/utilcode/util/Utils$OnAppStatusChangedListener", DoNotGenerateAcw = true)]
        internal class IOnAppStatusChangedListenerInvoker : global::Java.Lang.Object, global::Com.Blankj.Utilcode.Util.Utils.IOnAppStatusChangedListener
        {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/Utils$OnAppStatusChangedListener", typeof (IOnAppStatusChangedListenerInvoker));

            /// <summary>
            /// Global reference to the wrapped object's actual Java class. It is created in the
            /// constructor, released in Dispose, and used to look up method IDs.
            /// </summary>
            IntPtr class_ref;

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public static global::Com.Blankj.Utilcode.Util.Utils.IOnAppStatusChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.Utils.IOnAppStatusChangedListener> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor accepts the handle. A Java object that doesn't
            /// implement the interface is rejected with InvalidCastException instead of being
            /// wrapped.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.blankj.utilcode.util.Utils.OnAppStatusChangedListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference and zeroes the field, so a second Dispose call
            /// skips the delete.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnAppStatusChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference. It is promoted to a global one for the
                // wrapper's lifetime, and the local reference is freed at once.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate given to the runtime for the Java onBackground callback. Keeping it
            /// in a static field stops it from being collected while Java can still call it.
            /// </summary>
            static Delegate cb_onBackground;
#pragma warning disable 0169
            static Delegate GetOnBackgroundHandler ()
            {
                if (cb_onBackground == null) {
                    cb_onBackground = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBackground);
                }
                return cb_onBackground;
            }

            static void n_OnBackground (IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer is used because Java still owns native__this. The lookup only
                // borrows it to find the managed object, and then the call is dispatched on that
                // object.
                global::Com.Blankj.Utilcode.Util.Utils.IOnAppStatusChangedListener __this = global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.Utils.IOnAppStatusChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnBackground ();
            }
#pragma warning restore 0169

            IntPtr id_onBackground;
            public void OnBackground ()
            {
                // The method ID is resolved on the first call and reused afterwards. It stays
                // valid while class_ref keeps the class loaded.
                if (id_onBackground == IntPtr.Zero)
                    id_onBackground = JNIEnv.GetMethodID (class_ref, "onBackground", "()V");
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onBackground);
            }

            static Delegate cb_onForeground;
#pragma warning disable 0169
            static Delegate GetOnForegroundHandler ()
            {
                if (cb_onForeground == null) {
                    cb_onForeground = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnForeground);
                }
                return cb_onForeground;
            }

            static void n_OnForeground (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Blankj.Utilcode.Util.Utils.IOnAppStatusChangedListener __this = global::Java.Lang.Object.GetObject<global::Com.Blankj.Utilcode.Util.Utils.IOnAppStatusChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnForeground ();
            }
#pragma warning restore 0169

            IntPtr id_onForeground;
            public void OnForeground ()
            {
                if (id_onForeground == IntPtr.Zero)
                    id_onForeground = JNIEnv.GetMethodID (class_ref, "onForeground", "()V");
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onForeground);
            }

        }

        [global::Android.Runtime.Register ("mono/com/blankj/utilcode/util/Utils_OnAppStatusChangedListenerImplementor")]
        internal sealed class IOnAppStatusChangedListenerImplementor : global::Java.Lang.Object, IOnAppStatusChangedListener {

            /// <summary>
            /// Object passed as the sender to every handler. It is set once in the constructor.
            /// </summary>
            object sender;

            /// <summary>
            /// Creates the Java instance through its no-argument constructor. FinishCreateInstance
            /// then completes it once the managed wrapper holds the handle.
            /// </summary>
            public IOnAppStatusChangedListenerImplementor (object sender) : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/blankj/utilcode/util/Utils_OnAppStatusChangedListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            public EventHandler OnBackgroundHandler;


            public void OnBackground ()
            {
                // The field is copied to a local first, so a handler removed by another thread
                // between the check and the call can't cause a call through null.
                var handlers = OnBackgroundHandler;
                if (handlers != null)
                    handlers (this.sender, new EventArgs ());
            }

            public EventHandler OnForegroundHandler;


            public void OnForeground ()
            {
                var handlers = OnForegroundHandler;
                if (handlers != null)
                    handlers (this.sender, new EventArgs ());
            }

            /// <summary>
            /// Returns true only when neither handler field is set, so callers can tell when this
            /// listener no longer forwards anything.
            /// </summary>
            internal static bool __IsEmpty (IOnAppStatusChangedListenerImplementor value)
            {
                if (value.OnBackgroundHandler != null)
                    return false;
                if (value.OnForegroundHandler != null)
                    return false;
                return true;
            }
        }

    }
}
