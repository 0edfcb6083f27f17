/*
 * Exposes the Java ToastUtils class's static methods to .NET as static C# methods, with no state
 * kept on the managed side. Each method packs its arguments into a stack-allocated
 * JniArgumentValue buffer and turns strings, char sequences and object arrays into JNI references.
 * It then calls the Java method through the shared _members table, using a key made of the method
 * name and its JNI descriptor. Styling calls and Show calls are separate Java calls, and nothing
 * here imposes an order between them. Every local reference made for an argument is deleted in a
 * finally block, so repeated calls don't fill the JNI local reference table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Blankj.Utilcode.Util
{
    /// <summary>
    /// Register ties this managed type to the Java class name, and DoNotGenerateAcw means no Java
    /// wrapper class is produced for it, since the Java class already exists and this sealed type
    /// only calls into it.
    /// </summary>
    [Register ("com/blankj/utilcode/util/ToastUtils", DoNotGenerateAcw=true)]
    public sealed class ToastUtils : Java.Lang.Object
    {
        /// <summary>
        /// One lookup table shared by every static method below. It resolves the Java class and
        /// method IDs from keys like "showShort.(I)V", where the part after the dot is the JNI
        /// descriptor: here one int argument and a void return.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/ToastUtils", typeof (ToastUtils));

        /// <summary>
        /// Raw JNI handle of the Java class, for other binding code in this assembly that needs the
        /// jclass itself.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// This override, with ThresholdType and JniPeerMembers, tells the Java.Lang.Object base
        /// class which Java class, managed type and member table belong to this binding. They are
        /// hidden from the debugger and editor because callers never use them directly.
        /// </summary>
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

        /// <summary>
        /// Used by the runtime to wrap an existing Java reference. transfer says whether the
        /// wrapper takes over that reference or leaves it with the caller.
        /// </summary>
        internal ToastUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='cancel' and count(parameter)=0]"
        [Register ("cancel", "()V", "")]
        public static unsafe void Cancel ()
        {
            // The Java method takes no arguments, so a null argument pointer is passed instead of
            // a buffer.
            _members.StaticMethods.InvokeVoidMethod ("cancel.()V", null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='setBgColor' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setBgColor", "(I)V", "")]
        public static unsafe void SetBgColor (int p0)
        {
            // One-slot argument buffer on the stack that lives only for this call. The int goes by
            // value, so nothing has to be released afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("setBgColor.(I)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='setBgResource' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setBgResource", "(I)V", "")]
        public static unsafe void SetBgResource (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("setBgResource.(I)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='setGravity' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("setGravity", "(III)V", "")]
        public static unsafe void SetGravity (int p0, int p1, int p2)
        {
            // The three ints are written in the order of the "(III)V" descriptor. Because all
            // three share one type, swapping them here would silently pass values to the wrong
            // Java parameters.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            _members.StaticMethods.InvokeVoidMethod ("setGravity.(III)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='setMsgColor' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setMsgColor", "(I)V", "")]
        public static unsafe void SetMsgColor (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("setMsgColor.(I)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='setMsgTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setMsgTextSize", "(I)V", "")]
        public static unsafe void SetMsgTextSize (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("setMsgTextSize.(I)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showCustomLong' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("showCustomLong", "(I)Landroid/view/View;", "")]
        public static unsafe global::Android.Views.View ShowCustomLong (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // TransferLocalRef hands the returned local reference to the managed View wrapper,
            // which then owns and releases it. A null Java result comes back as null.
            return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.StaticMethods.InvokeObjectMethod ("showCustomLong.(I)Landroid/view/View;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showCustomShort' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("showCustomShort", "(I)Landroid/view/View;", "")]
        public static unsafe global::Android.Views.View ShowCustomShort (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.StaticMethods.InvokeObjectMethod ("showCustomShort.(I)Landroid/view/View;", __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showLong' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("showLong", "(I)V", "")]
        public static unsafe void ShowLong (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("showLong.(I)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showLong' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object...']]"
        [Register ("showLong", "(I[Ljava/lang/Object;)V", "")]
        public static unsafe void ShowLong (int p0, params global::Java.Lang.Object[] p1)
        {
            // Builds a new Java Object[] local reference holding each element's handle, to match
            // the varargs parameter of the Java method.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.StaticMethods.InvokeVoidMethod ("showLong.(I[Ljava/lang/Object;)V", __args);
            } finally {
                // After the call, elements are copied back so the managed array shows any slots
                // the Java side replaced, and then the local reference is freed. Both steps run
                // only when a managed array was given.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps p1 and the peers it holds from being collected until the native call is
                // done with their handles.
                global::System.GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showLong' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
        [Register ("showLong", "(Ljava/lang/CharSequence;)V", "")]
        public static unsafe void ShowLong (Java.Lang.ICharSequence p0)
        {
            // Gets a local JNI reference for the char sequence. The finally block deletes it even
            // if the Java call throws.
            IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.StaticMethods.InvokeVoidMethod ("showLong.(Ljava/lang/CharSequence;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Overload for .NET strings. It wraps p0 in a Java.Lang.String, which implements
        /// ICharSequence, and forwards to the CharSequence overload; a null p0 reaches Java as a
        /// null reference.
        /// </summary>
        public static void ShowLong (string p0)
        {
            Java.Lang.String lsp0 = p0 == null ? null : new Java.Lang.String (p0);
            ShowLong (lsp0);
            // Disposing releases the temporary Java string at once instead of waiting for the
            // garbage collector. The ?. skips this when p0 was null.
            lsp0?.Dispose ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showLong' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
        [Register ("showLong", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
        public static unsafe void ShowLong (string p0, params global::Java.Lang.Object[] p1)
        {
            // p0 becomes a new Java string and p1 a Java Object[], both local references. The
            // string reference is always deleted in finally, while the array is copied back and
            // deleted only when p1 is not null.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.StaticMethods.InvokeVoidMethod ("showLong.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                global::System.GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showShort' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("showShort", "(I)V", "")]
        public static unsafe void ShowShort (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.StaticMethods.InvokeVoidMethod ("showShort.(I)V", __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showShort' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object...']]"
        [Register ("showShort", "(I[Ljava/lang/Object;)V", "")]
        public static unsafe void ShowShort (int p0, params global::Java.Lang.Object[] p1)
        {
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.StaticMethods.InvokeVoidMethod ("showShort.(I[Ljava/lang/Object;)V", __args);
            } finally {
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                global::System.GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showShort' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
        [Register ("showShort", "(Ljava/lang/CharSequence;)V", "")]
        public static unsafe void ShowShort (Java.Lang.ICharSequence p0)
        {
            IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.StaticMethods.InvokeVoidMethod ("showShort.(Ljava/lang/CharSequence;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Same wrapping as ShowLong(string): a null p0 reaches Java as a null CharSequence, and
        /// the temporary Java string is disposed once the call returns.
        /// </summary>
        public static void ShowShort (string p0)
        {
            Java.Lang.String lsp0 = p0 == null ? null : new Java.Lang.String (p0);
            ShowShort (lsp0);
            lsp0?.Dispose ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='ToastUtils']/method[@name='showShort' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
        [Register ("showShort", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
        public static unsafe void ShowShort (string p0, params global::Java.Lang.Object[] p1)
        {
            // Example: ShowShort(s, a, b) gives p1 = {a, b}. NewArray then builds a two-element
            // Java Object[] holding the handles of a and b, and the key selects the (String,
            // Object[]) Java overload.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.StaticMethods.InvokeVoidMethod ("showShort.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
            } finally {
                // The string reference is deleted unconditionally. The array block is guarded
                // because there is no managed array to copy back into when p1 is null.
                JNIEnv.DeleteLocalRef (native_p0);
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Only p1 is kept alive here, because p0 is a .NET string whose Java copy was
                // already made by NewString.
                global::System.GC.KeepAlive (p1);
            }
        }
    }
}
