/*
 * Lets managed code drive a Java toast helper: Init hands it an Android Context, the two ShowToast
 * overloads send either a string resource id or literal text, and the Toast property reads or
 * replaces the Java class's static toast field directly. Every call and field access is resolved
 * through the one static _members table by name-and-signature strings, and the class holds no
 * managed state of its own.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils
{
    [global::Android.Runtime.Register("com/lanverix/logincenter/utils/ToastUtils", DoNotGenerateAcw = true)]
    public class ToastUtils : global::Java.Lang.Object
    {

        /// <summary>
        /// Nothing is cached: each get and set crosses to the Java static field, so managed reads
        /// see whatever the Java side holds at that moment.
        /// </summary>
        [global::Android.Runtime.Register("toast")]
        protected static global::Android.Widget.Toast Toast
        {
            get
            {
                // TransferLocalRef hands the local reference from the field read to the returned
                // wrapper, which then owns and releases it.
                return global::Java.Lang.Object.GetObject<global::Android.Widget.Toast>(_members.StaticFields.GetObjectValue("toast.Landroid/widget/Toast;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The setter makes its own local reference for the new value; once stored, the
                // Java field keeps the object reachable, so this local one is only needed for the
                // SetValue call.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue("toast.Landroid/widget/Toast;", new global::Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    // Deleted in finally so a failing SetValue still frees the local reference
                    // slot.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the handle.
        /// With no public constructor, managed code reaches the class only through its static
        /// members.
        /// </summary>
        protected ToastUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds to the Java class by its JNI name; a mismatch makes every lookup below fail when
        /// it is first used.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lanverix/logincenter/utils/ToastUtils", typeof(ToastUtils));

        [global::Android.Runtime.Register("init", "(Landroid/content/Context;)V", "")]
        public static unsafe void Init(global::Android.Content.Context context)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null context goes across as a null Java reference instead of failing here.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                _members.StaticMethods.InvokeVoidMethod("init.(Landroid/content/Context;)V", __args);
            }
            finally
            {
                // Keeps context alive until the Java call returns, so its handle stays valid
                // during the call.
                GC.KeepAlive(context);
            }
        }

        [global::Android.Runtime.Register("showToast", "(I)V", "")]
        public static unsafe void ShowToast(int resId)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // The resource id goes across as a plain Java int, so there is no reference to free.
            __args[0] = new JniArgumentValue(resId);
            _members.StaticMethods.InvokeVoidMethod("showToast.(I)V", __args);
        }

        [global::Android.Runtime.Register("showToast", "(Ljava/lang/String;)V", "")]
        public static unsafe void ShowToast(string s)
        {
            // The text becomes a new local Java string, which the finally below releases.
            IntPtr native_s = JNIEnv.NewString(s);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_s);
                _members.StaticMethods.InvokeVoidMethod("showToast.(Ljava/lang/String;)V", __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_s);
            }
        }

    }
}
