/*
 * Gives .NET a two-way peer for the Java base fragment. Calls made from .NET go out through the
 * static _members table, keyed by JNI name and signature. Calls that Java makes into a method a
 * managed subclass overrides come back through a lazily created static delegate and an n_
 * callback, which finds the managed peer and calls its virtual member. Subclasses must implement
 * the two abstract hooks; BaseFragmentInvoker implements them for Java objects that have no
 * managed subclass. The field properties read and write Java fields directly and never go through
 * a Java getter or setter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Base {

	/// <summary>
	/// <para>所有 Fragment 的基类</para>
	/// </summary>
	/// <java-name>
	/// com/lanverix/logincenter/base/BaseFragment
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/base/BaseFragment", DoNotGenerateAcw=true)]
	public abstract class BaseFragment : global::AndroidX.Fragment.App.Fragment, global::Com.Lanverix.Logincenter.Base.IBaseView {
		/// <summary>
		/// Reads and writes the Java field itself through its name and type signature, so a Java
		/// subclass's accessors, if any, are bypassed.
		/// </summary>
		[Register ("mRootView")]
		protected global::Android.Views.View MRootView {
			get {
				const string __id = "mRootView.Landroid/view/View;";
			try {
					// GetObjectValue returns a new local reference; TransferLocalRef hands it to
					// GetObject, which releases it, so the getter leaves no local reference behind
					// on either path.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "mRootView.Landroid/view/View;";
				// A fresh local reference is made for the call and always deleted in the finally
				// block, because SetValue only stores the object in the field and does not take
				// the reference over.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
				JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		[Register ("name")]
		public string Name {
			get {
				const string __id = "name.Ljava/lang/String;";
			try {
					// The string field's local reference is converted to a .NET string and
					// released in one step by TransferLocalRef.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "name.Ljava/lang/String;";
				// NewString makes a Java string, held only by a local reference; the field keeps
				// the string itself, so deleting that reference in the finally block does not
				// clear the field.
				IntPtr native_value = JNIEnv.NewString (value);
			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
				JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class this binding is tied to, read from the shared member table on
		/// every access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when Java creates or hands over an existing object; the handle is
		/// adopted as given, and the Java constructor is not run again.
		/// </summary>
		protected BaseFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/base/BaseFragment", typeof (BaseFragment));
		/// <summary>
		/// Creates the Java object only when none exists yet; if the runtime has already set a
		/// handle, because Java constructed this peer first, the constructor returns without making
		/// a second Java object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BaseFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates a Java object of the runtime type, so a managed
			// subclass gets its own Java class rather than the plain base; SetHandle takes over
			// the local reference and FinishCreateInstance then runs the no-argument Java
			// constructor on it. Calling these out of order would leave the peer without a handle,
			// or with an unconstructed object.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_getBaseActivity;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and keeps it in a static field, so it is never
		/// collected while Java still holds the native entry built from it; the same lazy pattern
		/// serves every Get...Handler in this class.
		/// </summary>
		static Delegate GetGetBaseActivityHandler ()
		{
			if (cb_getBaseActivity == null)
				cb_getBaseActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseActivity);
			return cb_getBaseActivity;
		}

		/// <summary>
		/// Entry point for Java calling the overridden getter; the peer is looked up with
		/// DoNotTransfer because Java owns the incoming reference, and the result is returned as a
		/// new local reference that Java takes over.
		/// </summary>
		static IntPtr n_GetBaseActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BaseActivity);
		}
#pragma warning restore 0169

		protected virtual unsafe global::Com.Lanverix.Logincenter.Base.BaseActivity BaseActivity {
			[Register ("getBaseActivity", "()Lcom/lanverix/logincenter/base/BaseActivity;", "GetGetBaseActivityHandler")]
			get {
				const string __id = "getBaseActivity.()Lcom/lanverix/logincenter/base/BaseActivity;";

				// Virtual invocation through the member table: when this object is a managed
				// subclass, the runtime uses ThresholdClass and ThresholdType to make a nonvirtual
				// call, so a managed override that calls base reaches the Java body instead of
				// looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_attachLayoutRes;
#pragma warning disable 0169
		static Delegate GetAttachLayoutResHandler ()
		{
			if (cb_attachLayoutRes == null)
				cb_attachLayoutRes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_AttachLayoutRes);
			return cb_attachLayoutRes;
		}

		/// <summary>
		/// Forwards Java's call to the managed override and returns its int unchanged.
		/// </summary>
		static int n_AttachLayoutRes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttachLayoutRes ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so every managed subclass must supply it; Java calls land here through
		/// n_AttachLayoutRes.
		/// </summary>
		[Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected abstract int AttachLayoutRes ();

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
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java implementation; a managed subclass may override it, and Java calls to
		/// hideLoading then come back to that override through n_HideLoading.
		/// </summary>
		[Register ("hideLoading", "()V", "GetHideLoadingHandler")]
		public virtual unsafe void HideLoading ()
		{
			const string __id = "hideLoading.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_Handler ()
		{
			if (cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_ == null)
				cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_InitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_);
			return cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_;
		}

		/// <summary>
		/// Wraps each incoming reference without taking ownership, since the references belong to
		/// the Java caller; the bool crosses as a plain value and needs no conversion.
		/// </summary>
		static void n_InitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_toolbar, bool homeAsUpEnabled, IntPtr native_title)
		{
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.AppCompat.Widget.Toolbar toolbar = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_toolbar, JniHandleOwnership.DoNotTransfer);
			string title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.InitToolBar (toolbar, homeAsUpEnabled, title);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses can call it or override it.
		/// </summary>
		[Register ("initToolBar", "(Landroidx/appcompat/widget/Toolbar;ZLjava/lang/String;)V", "GetInitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_Handler")]
		protected virtual unsafe void InitToolBar (global::AndroidX.AppCompat.Widget.Toolbar toolbar, bool homeAsUpEnabled, string title)
		{
			const string __id = "initToolBar.(Landroidx/appcompat/widget/Toolbar;ZLjava/lang/String;)V";
			// The title is the only argument that needs a new Java object; it is released in the
			// finally block even when the invocation throws.
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null toolbar becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((toolbar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) toolbar).Handle);
				__args [1] = new JniArgumentValue (homeAsUpEnabled);
				__args [2] = new JniArgumentValue (native_title);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_title);
			// Keeps the toolbar wrapper alive until the Java call has returned, so its handle
			// cannot be finalized while the call is still using it.
			GC.KeepAlive (toolbar);
			}
		}

		static Delegate cb_initViews;
#pragma warning disable 0169
		static Delegate GetInitViewsHandler ()
		{
			if (cb_initViews == null)
				cb_initViews = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitViews);
			return cb_initViews;
		}

		static void n_InitViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitViews ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Second abstract hook; subclasses must implement it, and Java reaches it through
		/// n_InitViews.
		/// </summary>
		[Register ("initViews", "()V", "GetInitViewsHandler")]
		protected abstract void InitViews ();

		static Delegate cb_popModalFragment;
#pragma warning disable 0169
		static Delegate GetPopModalFragmentHandler ()
		{
			if (cb_popModalFragment == null)
				cb_popModalFragment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PopModalFragment);
			return cb_popModalFragment;
		}

		static void n_PopModalFragment (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PopModalFragment ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java implementation with no arguments; overridable in the same way as
		/// HideLoading.
		/// </summary>
		[Register ("popModalFragment", "()V", "GetPopModalFragmentHandler")]
		public virtual unsafe void PopModalFragment ()
		{
			const string __id = "popModalFragment.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetPushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_ == null)
				cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_PushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_);
			return cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// The enum-like argument, the int and the fragment arrive in Java signature order, and
		/// both object references are wrapped without taking ownership.
		/// </summary>
		static void n_PushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_d, int heightDip, IntPtr native_f)
		{
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.ModalDirection d = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.ModalDirection> (native_d, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment f = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_f, JniHandleOwnership.DoNotTransfer);
			__this.PushModalFragment (d, heightDip, f);
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument order must match the registered Java signature: direction, then the int, then
		/// the fragment.
		/// </summary>
		[Register ("pushModalFragment", "(Lcom/lanverix/logincenter/model/ModalDirection;ILandroidx/fragment/app/Fragment;)V", "GetPushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_Handler")]
		public virtual unsafe void PushModalFragment (global::Com.Lanverix.Logincenter.Model.ModalDirection d, int heightDip, global::AndroidX.Fragment.App.Fragment f)
		{
			const string __id = "pushModalFragment.(Lcom/lanverix/logincenter/model/ModalDirection;ILandroidx/fragment/app/Fragment;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Null for either object argument becomes a zero handle, which Java receives as
				// null; the int is passed as is.
				__args [0] = new JniArgumentValue ((d == null) ? IntPtr.Zero : ((global::Java.Lang.Object) d).Handle);
				__args [1] = new JniArgumentValue (heightDip);
				__args [2] = new JniArgumentValue ((f == null) ? IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until the call returns, because only their raw
				// handles were put into the argument buffer.
				GC.KeepAlive (d);
				GC.KeepAlive (f);
			}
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
			global::Com.Lanverix.Logincenter.Base.BaseFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java implementation; a managed override receives Java's showLoading calls
		/// through n_ShowLoading.
		/// </summary>
		[Register ("showLoading", "()V", "GetShowLoadingHandler")]
		public virtual unsafe void ShowLoading ()
		{
			const string __id = "showLoading.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}

	/// <summary>
	/// <para>所有 Fragment 的基类</para>
	/// </summary>
	/// <java-name>
	/// com/lanverix/logincenter/base/BaseFragment
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/base/BaseFragment", DoNotGenerateAcw=true)]
	internal class BaseFragmentInvoker : global::Com.Lanverix.Logincenter.Base.BaseFragment {

		/// <summary>
		/// Built by the runtime when Java hands over an object of this abstract type whose class
		/// has no managed peer; it adopts the existing handle.
		/// </summary>
		public BaseFragmentInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// A separate table bound to the Invoker type, so ManagedPeerType identifies the invoker
		/// and not the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/base/BaseFragment", typeof (BaseFragmentInvoker));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected override unsafe int AttachLayoutRes ()
		{
			const string __id = "attachLayoutRes.()I";

			// As in the activity invoker, an abstract call always dispatches virtually to whatever
			// the Java object implements.
			int __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		[Register ("initViews", "()V", "GetInitViewsHandler")]
		protected override unsafe void InitViews ()
		{
			const string __id = "initViews.()V";

			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
	}
}
