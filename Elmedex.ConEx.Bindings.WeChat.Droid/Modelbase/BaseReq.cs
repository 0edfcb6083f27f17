/*
 * Managed peer for the Java request base class. Each instance holds a JNI handle to a Java object,
 * and every member forwards to that object instead of storing data in .NET. The static _members
 * table finds the Java class once and caches method IDs keyed by name plus JNI signature. The
 * Threshold overrides let the runtime decide whether a call dispatches virtually into a managed
 * subclass. FromBundle and ToBundle copy the request's state from or into an Android Bundle
 * entirely on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Modelbase {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']"
	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/modelbase/BaseReq", DoNotGenerateAcw=true)]
	public abstract partial class BaseReq : global::Java.Lang.Object {

		/// <summary>
		/// One table is shared by all instances, and the string must match the Java class path
		/// exactly for the first lookup through it to succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/modelbase/BaseReq", typeof (BaseReq));

		internal static IntPtr class_ref {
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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference or makes its own.
		/// </summary>
		protected BaseReq (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='checkArgs' and count(parameter)=0]"
		[Register ("checkArgs", "()Z", "GetCheckArgsHandler")]
		public abstract bool CheckArgs ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)V", "GetFromBundle_Landroid_os_Bundle_Handler")]
		public virtual unsafe void FromBundle (global::Android.OS.Bundle p0)
		{
			const string __id = "fromBundle.(Landroid/os/Bundle;)V";
			try {
				// Builds a one-slot argument array on the stack; a null bundle is passed to Java
				// as a null reference rather than being skipped.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the bundle's wrapper reachable until the JNI call returns, so its
				// finalizer cannot release the handle in the middle of the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.modelbase']/class[@name='BaseReq']/method[@name='toBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("toBundle", "(Landroid/os/Bundle;)V", "GetToBundle_Landroid_os_Bundle_Handler")]
		public virtual unsafe void ToBundle (global::Android.OS.Bundle p0)
		{
			const string __id = "toBundle.(Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
