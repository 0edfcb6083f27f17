/*
 * Wraps the Java ForgetFragment, a BaseFragment that also listens for clicks, so managed code can
 * create it and override its layout, view setup and click handling. It follows the same three-part
 * callback pattern as LoginWebActivity: a cached delegate, a handler getter named in Register, and
 * an n_ method that calls the managed virtual method. NewInstance is the only static entry point
 * and calls the Java static factory directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Module.Login {
	/// <summary>
	/// <para>/** * 找回密码 Fragment */</para>
	/// </summary>
	/// <java-name>
	/// com/lanverix/logincenter/module/login/ForgetFragment
	/// </java-name>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/module/login/ForgetFragment", DoNotGenerateAcw=true)]
	public class ForgetFragment : global::Com.Lanverix.Logincenter.Base.BaseFragment, global::Android.Views.View.IOnClickListener {

		/// <summary>
		/// Delegate cache for attachLayoutRes, shared by all instances.
		/// </summary>
		static Delegate cb_attachLayoutRes;
#pragma warning disable 0169
		static Delegate GetAttachLayoutResHandler ()
		{
			// Built on first use; the wrapper keeps managed exceptions from crossing the JNI
			// boundary.
			if (cb_attachLayoutRes == null)
				cb_attachLayoutRes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_AttachLayoutRes);
			return cb_attachLayoutRes;
		}

		static int n_AttachLayoutRes (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java fragment without taking over the caller's
			// reference.
			global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AttachLayoutRes ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='ForgetFragment']/method[@name='attachLayoutRes' and count(parameter)=0]"
		[Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected override unsafe int AttachLayoutRes ()
		{
			const string __id = "attachLayoutRes.()I";
			// Dispatched non-virtually for managed subclasses, so an override that calls base
			// reaches the Java method rather than itself.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for initViews.
		/// </summary>
		static Delegate cb_initViews;
#pragma warning disable 0169
		static Delegate GetInitViewsHandler ()
		{
			if (cb_initViews == null)
				cb_initViews = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitViews);
			return cb_initViews;
		}

		static void n_InitViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitViews ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='ForgetFragment']/method[@name='initViews' and count(parameter)=0]"
		[Register ("initViews", "()V", "GetInitViewsHandler")]
		protected override unsafe void InitViews ()
		{
			const string __id = "initViews.()V";
			// Runs the Java initViews on this fragment.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='ForgetFragment']/method[@name='newInstance' and count(parameter)=0]"
		[Register ("newInstance", "()Lcom/lanverix/logincenter/module/login/ForgetFragment;", "")]
		public static unsafe global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment? NewInstance ()
		{
			// Static method descriptor: no arguments, and the result is a ForgetFragment.
			const string __id = "newInstance.()Lcom/lanverix/logincenter/module/login/ForgetFragment;";
			// A static call, so no instance and no dispatch check are involved.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef hands the returned local reference to GetObject, which reuses an
			// existing peer or builds one with the protected constructor below. The result is
			// declared nullable.
			return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for onClick.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Module.Login.ForgetFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// v can be null and is passed on as is.
			global::Android.Views.View? v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='ForgetFragment']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View? v)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view becomes a Java null reference.
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				const string __id = "onClick.(Landroid/view/View;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (v);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this type's member table so JNI calls on the instance resolve against
			// ForgetFragment, not BaseFragment.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ForgetFragment, such as the one NewInstance returns.
		/// </summary>
		protected ForgetFragment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type cache of the Java class and method ids, shared by all instances and by
		/// NewInstance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lanverix/logincenter/module/login/ForgetFragment", typeof (ForgetFragment));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.module.login']/class[@name='ForgetFragment']/constructor[@name='ForgetFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ForgetFragment () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips the Java allocation when the handle is already set because Java created the
			// object first.
			if (Handle != IntPtr.Zero)
				return;

			// Allocate, bind the handle, then run the Java constructor, in that order so
			// constructor callbacks can find this peer.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
