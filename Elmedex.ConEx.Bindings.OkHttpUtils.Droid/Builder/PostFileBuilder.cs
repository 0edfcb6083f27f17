/*
 * Binds the Java builder for a request that uploads one file. File stores the file on the Java
 * builder and returns it typed as the base builder, so URL, headers and tag can be chained before
 * Build produces the call. Construction, ownership of references and the GetXHandler/n_ callback
 * pairs follow the same pattern as the base class.
 */
using System;

using Android.Runtime;

using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Builder
{
	[Register ("com/zhy/http/okhttp/builder/PostFileBuilder", DoNotGenerateAcw = true)]
	public class PostFileBuilder : OkHttpRequestBuilder
	{
		/// <summary>
		/// This class's own JNI lookup table, distinct from the base class's, so file and build
		/// resolve against PostFileBuilder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/builder/PostFileBuilder", typeof (PostFileBuilder));

		static Delegate cb_build;
		static Delegate cb_file_Ljava_io_File_;

		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected PostFileBuilder (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Takes no arguments; the file is supplied later through File.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe PostFileBuilder ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// GetType() makes a managed subclass get its own generated Java type rather than this
			// one.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_Build));
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PostFileBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}

		/// <summary>
		/// Overrides the abstract base Build by calling this class's Java build method.
		/// </summary>
		[Register ("build", "()Lcom/zhy/http/okhttp/request/RequestCall;", "GetBuildHandler")]
		public override unsafe Com.Zhy.Http.Okhttp.Request.RequestCall Build ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/zhy/http/okhttp/request/RequestCall;", this, null);
			return Java.Lang.Object.GetObject<Com.Zhy.Http.Okhttp.Request.RequestCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetFile_Ljava_io_File_Handler ()
		{
			if (cb_file_Ljava_io_File_ == null)
				cb_file_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_File_Ljava_io_File_));
			return cb_file_Ljava_io_File_;
		}

		static IntPtr n_File_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			var __this = Java.Lang.Object.GetObject<PostFileBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var file = Java.Lang.Object.GetObject<Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.File (file));
		}

		/// <summary>
		/// Returns the base builder type, so further base setters chain without a cast, but File
		/// itself is no longer reachable from the result without casting back.
		/// </summary>
		[Register ("file", "(Ljava/io/File;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", "GetFile_Ljava_io_File_Handler")]
		public virtual unsafe OkHttpRequestBuilder File (Java.IO.File file)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null file is passed to Java as a null reference; no local reference is
				// created, so only KeepAlive is needed afterwards.
				__args [0] = new JniArgumentValue (file == null ? IntPtr.Zero : file.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("file.(Ljava/io/File;)Lcom/zhy/http/okhttp/builder/OkHttpRequestBuilder;", this, __args);
				// The returned reference is owned by the new wrapper, which releases it.
				return Java.Lang.Object.GetObject<OkHttpRequestBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				System.GC.KeepAlive (file);
			}
		}
	}
}
