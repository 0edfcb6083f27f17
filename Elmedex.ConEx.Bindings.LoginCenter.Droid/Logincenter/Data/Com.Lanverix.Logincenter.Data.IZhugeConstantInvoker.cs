/*
 * Presents an object handle received from Java as the managed IZhugeConstant interface. The
 * constructor checks the handle's class before the base constructor runs, then keeps a global
 * reference to the object's own class, which ThresholdClass returns and Dispose releases.
 */
using System;
using Android.Runtime;


namespace Com.Lanverix.Logincenter.Data {
	[global::Android.Runtime.Register ("com/lanverix/logincenter/data/ZhugeConstant", DoNotGenerateAcw=true)]
	internal class IZhugeConstantInvoker : global::Java.Lang.Object, global::Com.Lanverix.Logincenter.Data.IZhugeConstant {
		/// <summary>
		/// Shared by every instance and keyed by the Java type name; java_class_ref resolves the
		/// class through it for the instance check in Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lanverix/logincenter/data/ZhugeConstant", typeof (IZhugeConstantInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Lanverix.Logincenter.Data.IZhugeConstant? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Data.IZhugeConstant> (handle, transfer);
		}

		/// <summary>
		/// Evaluated as the base constructor argument, so a handle of the wrong class throws here
		/// and no wrapper is initialised.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'com.lanverix.logincenter.data.ZhugeConstant'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion means a second Dispose call does not delete the same global
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IZhugeConstantInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so that it outlives the
			// current JNI frame, then the local is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
