/*
 * Binds the Java FileCallBack, a Callback subclass whose constructor takes a destination directory
 * and a file name. Progress, completion and the abstract OnResponse come from Callback; this type
 * adds only that constructor. FileCallBackInvoker serves Java instances that have no managed
 * subclass.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Callback
{
	[global::Android.Runtime.RegisterAttribute("com/zhy/http/okhttp/callback/FileCallBack", DoNotGenerateAcw=true)]
	public abstract class FileCallBack : global::Com.Zhy.Http.Okhttp.Callback.Callback {

		/// <summary>
		/// This type needs its own member table so that construction targets the FileCallBack Java
		/// class rather than Callback.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/callback/FileCallBack", typeof (FileCallBack));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		/// <summary>
		/// Wraps an existing Java object without creating a new one.
		/// </summary>
		protected FileCallBack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Both strings become Java local references for the constructor call and are deleted in
		/// finally whether or not creation throws, since they only need to live for the call. A
		/// null string is passed as IntPtr.Zero, that is, Java null.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe FileCallBack (string destFileDir, string destFileName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java side has already built this object.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_destFileDir = JNIEnv.NewString (destFileDir);
			IntPtr native_destFileName = JNIEnv.NewString (destFileName);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_destFileDir);
				__args [1] = new JniArgumentValue (native_destFileName);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_destFileDir);
				JNIEnv.DeleteLocalRef (native_destFileName);
			}
		}

	}

	/// <summary>
	/// Reaches the Java onResponse of a FileCallBack instance whose class has no managed
	/// counterpart.
	/// </summary>
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/callback/FileCallBack", DoNotGenerateAcw=true)]
	internal class FileCallBackInvoker : global::Com.Zhy.Http.Okhttp.Callback.FileCallBack {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/callback/FileCallBack", typeof (FileCallBackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public FileCallBackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::Android.Runtime.Register ("onResponse", "(Ljava/lang/Object;I)V", "GetOnResponse_Ljava_lang_Object_IHandler")]
		public override unsafe void OnResponse (global::Java.Lang.Object p0, int p1)
		{
			const string __id = "onResponse.(Ljava/lang/Object;I)V";

			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The local reference is freed even if the call throws, and KeepAlive then holds
				// p0 until the call is done.
				JNIEnv.DeleteLocalRef (native_p0);

				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
