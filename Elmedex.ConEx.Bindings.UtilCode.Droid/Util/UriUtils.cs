/*
 * Exposes the Java UriUtils.getUriForFile static method, which takes a Java File and returns an
 * Android Uri. It uses the same shared _members lookup table as the other bindings in this
 * namespace.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Blankj.Utilcode.Util
{
    [Register ("com/blankj/utilcode/util/UriUtils", DoNotGenerateAcw=true)]
    public sealed class UriUtils : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/UriUtils", typeof (UriUtils));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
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

        internal UriUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='UriUtils']/method[@name='getUriForFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
        [Register ("getUriForFile", "(Ljava/io/File;)Landroid/net/Uri;", "")]
        public static unsafe global::Android.Net.Uri GetUriForFile (global::Java.IO.File p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null file is sent as a zero handle, which Java sees as null. Otherwise the
                // File's existing handle is passed without creating a new reference, so nothing
                // needs deleting afterwards.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getUriForFile.(Ljava/io/File;)Landroid/net/Uri;", __args);
                // TransferLocalRef gives the returned local reference to the Uri wrapper to own. A
                // null Java result yields null.
                return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Holds p0 alive until after the native call, so its handle stays valid while Java
                // uses it.
                global::System.GC.KeepAlive (p0);
            }
        }
    }
}
