/*
 * Wraps an abstract Java response callback base class. Managed code subclasses it to receive
 * responses through the members it inherits. The constructor makes the matching Java object for
 * the managed subclass. The runtime uses BitmapCallbackInvoker when a Java instance of this class
 * must be wrapped without a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Callback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zhy.http.okhttp.callback']/class[@name='BitmapCallback']"
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/callback/BitmapCallback", DoNotGenerateAcw=true)]
	public abstract class BitmapCallback : global::Com.Zhy.Http.Okhttp.Callback.Callback {
		internal new static IntPtr java_class_handle;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Unknown origin")]
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zhy/http/okhttp/callback/BitmapCallback", ref java_class_handle);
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
		/// Lets the runtime or an invoker wrap an existing Java object instead of creating a new
		/// one.
		/// </summary>
		protected BitmapCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/zhy/http/okhttp/callback/BitmapCallback", typeof (BitmapCallback));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.zhy.http.okhttp.callback']/class[@name='BitmapCallback']/constructor[@name='BitmapCallback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BitmapCallback ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the object began on the Java side and only its managed
			// peer is being built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() returns the concrete managed subclass, since this class is abstract.
				// The Java object made therefore corresponds to that subclass, which lets Java
				// calls reach its overrides.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
