/*
 * Exposes a Java interface to C#. IWXAPI lists three calls, and IWXAPIInvoker implements them for
 * any Java object that comes back through the interface without a managed class of its own. The
 * invoker checks the object's type when it is built and holds a global reference to the object's
 * concrete Java class. Each method ID is looked up on that class the first time it is used and
 * kept per instance. Disposing the invoker releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Opensdk.Openapi {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.opensdk.openapi']/interface[@name='IWXAPI']"
	[Register ("com/tencent/mm/opensdk/openapi/IWXAPI", "", "Com.Tencent.MM.Opensdk.Openapi.IWXAPIInvoker")]
	public partial interface IWXAPI : IJavaObject, IJavaPeerable {

		bool IsWXAppInstalled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.openapi']/interface[@name='IWXAPI']/method[@name='isWXAppInstalled' and count(parameter)=0]"
			[Register ("isWXAppInstalled", "()Z", "")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.openapi']/interface[@name='IWXAPI']/method[@name='registerApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("registerApp", "(Ljava/lang/String;)Z", "")]
		bool RegisterApp (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.opensdk.openapi']/interface[@name='IWXAPI']/method[@name='sendReq' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.opensdk.modelbase.BaseReq']]"
		[Register ("sendReq", "(Lcom/tencent/mm/opensdk/modelbase/BaseReq;)Z", "")]
		bool SendReq (global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq p0);
	}

	[global::Android.Runtime.Register ("com/tencent/mm/opensdk/openapi/IWXAPI", DoNotGenerateAcw=true)]
	internal partial class IWXAPIInvoker : global::Java.Lang.Object, IWXAPI {

		/// <summary>
		/// Keyed to the interface's Java name; its class handle is the one Validate tests incoming
		/// objects against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/opensdk/openapi/IWXAPI", typeof (IWXAPIInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Maps a JNI handle to its managed IWXAPI wrapper; transfer decides who owns the
		/// reference.
		/// </summary>
		public static IWXAPI GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IWXAPI> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong Java type is refused with
			// InvalidCastException before any wrapper state exists. It tests against the interface
			// class, not the object's own class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.opensdk.openapi.IWXAPI"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete makes a second Dispose skip the release instead
			// of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWXAPIInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's concrete class is kept rather than the interface, because method IDs
			// are resolved on it. The global reference outlives this call and is freed in Dispose;
			// the local one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_isWXAppInstalled;
		public unsafe bool IsWXAppInstalled {
			get {
				// The lookup is lazy: the first access resolves the ID and later calls reuse it.
				// Each invoker instance keeps its own cache.
				if (id_isWXAppInstalled == IntPtr.Zero)
					id_isWXAppInstalled = JNIEnv.GetMethodID (class_ref, "isWXAppInstalled", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isWXAppInstalled);
			}
		}

		IntPtr id_registerApp_Ljava_lang_String_;
		public unsafe bool RegisterApp (string p0)
		{
			if (id_registerApp_Ljava_lang_String_ == IntPtr.Zero)
				id_registerApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerApp", "(Ljava/lang/String;)Z");
			// Converts the argument to a temporary Java string held as a local reference, which is
			// released after the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_registerApp_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		IntPtr id_sendReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_;
		public unsafe bool SendReq (global::Com.Tencent.MM.Opensdk.Modelbase.BaseReq p0)
		{
			if (id_sendReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_ == IntPtr.Zero)
				id_sendReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_ = JNIEnv.GetMethodID (class_ref, "sendReq", "(Lcom/tencent/mm/opensdk/modelbase/BaseReq;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null request reaches Java as a null reference; what sendReq returns in that case
			// is decided on the Java side.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_sendReq_Lcom_tencent_mm_opensdk_modelbase_BaseReq_, __args);
		}
	}
}
