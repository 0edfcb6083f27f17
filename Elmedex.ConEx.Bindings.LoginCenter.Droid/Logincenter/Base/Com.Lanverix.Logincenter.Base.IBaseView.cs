/*
 * Exposes the Java view interface with its two loading calls to .NET, and lets Java objects that
 * implement it be used as IBaseView. IBaseViewInvoker wraps such an object: its constructor first
 * checks that the handle really implements the interface, then pins the object's runtime class
 * with a global reference, so that method IDs can be resolved against that class and cached per
 * instance. Dispose releases that global reference. The static handler pairs route Java calls into
 * a managed implementation of the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Base {

	/// <java-name>
	/// com/lanverix/logincenter/base/IBaseView
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/base/IBaseView", DoNotGenerateAcw=true)]
	public interface IBaseView : IJavaObject, IJavaPeerable {

		/// <summary>
		/// The connector string names the invoker type and assembly that supply the handler for
		/// managed implementers.
		/// </summary>
		[global::Android.Runtime.Register ("hideLoading", "()V", "GetHideLoadingHandler:Com.Lanverix.Logincenter.Base.IBaseViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void HideLoading ();

		[global::Android.Runtime.Register ("showLoading", "()V", "GetShowLoadingHandler:Com.Lanverix.Logincenter.Base.IBaseViewInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
		void ShowLoading ();

	}

	/// <java-name>
	/// com/lanverix/logincenter/base/IBaseView
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/base/IBaseView", DoNotGenerateAcw=true)]
	internal class IBaseViewInvoker : global::Java.Lang.Object, IBaseView {
		/// <summary>
		/// Bound to the interface's Java name; used for the instance check in Validate and handed
		/// to the runtime through JniPeerMembers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/base/IBaseView", typeof (IBaseViewInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, not the interface; zero once
		/// disposed.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the object's concrete class, so threshold checks compare against the real
			// implementer.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IBaseView GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBaseView> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle; a handle that does not implement the
		/// interface throws InvalidCastException with both class names, so no wrapper is created
		/// around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.lanverix.logincenter.base.IBaseView"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference exactly once and zeros it, so a second Dispose does
		/// not delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBaseViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one, because
			// the class is kept for the wrapper's lifetime, and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_hideLoading;
#pragma warning disable 0169
		static Delegate GetHideLoadingHandler ()
		{
			if (cb_hideLoading == null)
				cb_hideLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideLoading);
			return cb_hideLoading;
		}

		static void n_HideLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.IBaseView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID resolved lazily on first call and cached per instance, since it depends on
		/// this object's class_ref.
		/// </summary>
		IntPtr id_hideLoading;
		public void HideLoading ()
		{
			if (id_hideLoading == IntPtr.Zero)
				id_hideLoading = JNIEnv.GetMethodID (class_ref, "hideLoading", "()V");
			// CallVoidMethod dispatches virtually, so the implementing Java class's own method
			// runs.
			JNIEnv.CallVoidMethod (Handle, id_hideLoading);
		}

		static Delegate cb_showLoading;
#pragma warning disable 0169
		static Delegate GetShowLoadingHandler ()
		{
			if (cb_showLoading == null)
				cb_showLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowLoading);
			return cb_showLoading;
		}

		static void n_ShowLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.IBaseView __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowLoading ();
		}
#pragma warning restore 0169

		IntPtr id_showLoading;
		/// <summary>
		/// Same lazy lookup and caching as HideLoading, with its own cached ID.
		/// </summary>
		public void ShowLoading ()
		{
			if (id_showLoading == IntPtr.Zero)
				id_showLoading = JNIEnv.GetMethodID (class_ref, "showLoading", "()V");
			JNIEnv.CallVoidMethod (Handle, id_showLoading);
		}

	}
}
