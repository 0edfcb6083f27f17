/*
 * Exposes two static Java methods to C# through JNI. Each wrapper turns the managed array of
 * closeables into a JNI array and passes it as the only argument of a static void call, found by
 * name and signature. It then copies the array back and releases the local reference. All lookups
 * go through the shared `_members`, which caches the Java class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Blankj.Utilcode.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='CloseUtils']"
	[global::Android.Runtime.Register ("com/blankj/utilcode/util/CloseUtils", DoNotGenerateAcw=true)]
	public sealed class CloseUtils : global::Java.Lang.Object {


		/// <summary>
		/// `class_ref`, `JniPeerMembers` and `ThresholdClass` all read from this one cache, which
		/// is keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/CloseUtils", typeof (CloseUtils));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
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

		/// <summary>
		/// Wraps an existing Java handle; `transfer` says who owns that handle.
		/// </summary>
		internal CloseUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("closeIO", "([Ljava/io/Closeable;)V", "")]
		public static unsafe void CloseIO (params global::Java.IO.ICloseable[] p0) {
			// This id must match the Java name and descriptor exactly: it takes a `Closeable`
			// array and returns void.
			const string __id = "closeIO.([Ljava/io/Closeable;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (p0 != null) {
					// The local reference is freed because the JNI allows only a limited number of
					// local references per frame.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps the managed array alive until the Java call has finished.
				GC.KeepAlive (p0);
			}

		}

		[Register ("closeIOQuietly", "([Ljava/io/Closeable;)V", "")]
		public static unsafe void CloseIOQuietly (params global::Java.IO.ICloseable[] p0) {
			const string __id = "closeIOQuietly.([Ljava/io/Closeable;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Same path as `CloseIO`; only the method id differs.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}

		}

	}
}
