/*
 * Exposes a Java activity class to managed code: every property reads or writes a field on the
 * underlying Java object, and every method marshals its arguments and invokes the Java method of
 * the same name through JNI. All lookups go through the static _members table, keyed by a member
 * name plus its JNI signature. Calls run both ways. Managed callers reach Java through the virtual
 * wrappers. Java reaches managed overrides through each Register attribute's connector, which
 * returns a cached delegate to an n_ method that wraps the handles and calls the virtual method.
 * Field state lives only on the Java side, so there is no managed copy to fall out of step.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Base
{
	/// <summary>
	/// The JNI name here must match the Java class exactly, because _members and every field and
	/// method lookup resolve against it. DoNotGenerateAcw keeps the build from emitting a Java
	/// wrapper for this type, since the Java class already exists and managed subclasses get their
	/// own wrappers that extend it.
	/// </summary>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/base/BaseActivity", DoNotGenerateAcw=true)]
	public abstract class BaseActivity : global::AndroidX.AppCompat.App.AppCompatActivity, global::Com.Lanverix.Logincenter.Base.IBaseView {
		/// <summary>
		/// Resolves the Java class on first use and caches field and method IDs under keys such as
		/// "SCREEN_HEIGHT.F": the Java member name, a dot, then its JNI signature. If either part
		/// disagrees with the Java class, the error shows up at the first access, not when the type
		/// loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/base/BaseActivity", typeof (BaseActivity));

		/// <summary>
		/// Exposes the raw JNI class handle held by _members for code in this assembly that needs a
		/// jclass directly. The handle belongs to _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Returning this class's own table makes the inherited Java.Interop plumbing resolve
		/// members against this Java class instead of the AppCompatActivity one. It is hidden from
		/// the debugger and editor because only the runtime uses it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Together with ThresholdType below, this gives the runtime the Java class and managed
		/// type this wrapper is bound to. Java.Lang.Object uses them when deciding how to dispatch
		/// calls on instances of managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// the new wrapper takes over javaReference and later deletes it, or only borrows it.
		/// </summary>
		protected BaseActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
		/// <summary>
		/// Reads and writes the Java float field on every access, with nothing cached on the
		/// managed side, so a value Java code stores is visible at the next read. "F" in the key is
		/// JNI's code for float.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("SCREEN_HEIGHT")]
		public float ScreenHeight {
			get {
				float __ret = _members.InstanceFields.GetSingleValue ("SCREEN_HEIGHT.F", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("SCREEN_HEIGHT.F", this, value);
			}
		}


		/// <summary>
		/// Same uncached float access as ScreenHeight. Reading width and height takes two separate
		/// JNI calls, so code that uses them inside a loop should copy each into a local first.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("SCREEN_WIDTH")]
		public float ScreenWidth {
			get {
				float __ret = _members.InstanceFields.GetSingleValue ("SCREEN_WIDTH.F", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("SCREEN_WIDTH.F", this, value);
			}
		}


		/// <summary>
		/// Protected, so only subclasses see it. Its getter and setter show the ownership pattern
		/// that every object-typed field in this class follows.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("bodyStub")]
		protected global::Android.Views.ViewStub BodyStub {
			get {
				// GetObjectValue returns a new local reference, and TransferLocalRef hands it to
				// GetObject. GetObject returns the wrapper already registered for that Java object
				// or makes one, and releases the local reference either way. A null Java field
				// gives a zero handle and so a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Views.ViewStub> (_members.InstanceFields.GetObjectValue ("bodyStub.Landroid/view/ViewStub;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a fresh local reference to value's Java object. When
				// value is null the handle is zero, which stores null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("bodyStub.Landroid/view/ViewStub;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					// Deleted in finally so that repeated sets cannot fill the JNI local reference
					// table, even when SetValue throws. Once written, the Java field holds its own
					// reference, so this delete does not clear it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Boolean Java field, read through JNI each time. "Z" is JNI's code for boolean, and the
		/// key must keep it or the lookup fails.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isDebug")]
		public bool IsDebug {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("isDebug.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("isDebug.Z", this, value);
			}
		}


		/// <summary>
		/// Follows the same ownership rules as BodyStub. Each get yields a wrapper for whatever the
		/// Java field holds at that moment, or null when it holds nothing.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("loadingDialog")]
		protected global::Android.App.Dialog LoadingDialog {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.App.Dialog> (_members.InstanceFields.GetObjectValue ("loadingDialog.Landroid/app/Dialog;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("loadingDialog.Landroid/app/Dialog;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Unlike the other object fields this one is public, so any caller can replace the Context
		/// the Java object stores. The write takes effect on the Java side at once, since no
		/// managed copy exists.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("mContext")]
		public global::Android.Content.Context MContext {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceFields.GetObjectValue ("mContext.Landroid/content/Context;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mContext.Landroid/content/Context;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// Repeated reads may return the same wrapper instance while the Java field still holds the
		/// same object, because GetObject reuses a registered peer.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("modalViewGroup")]
		protected global::Android.Widget.RelativeLayout ModalViewGroup {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (_members.InstanceFields.GetObjectValue ("modalViewGroup.Landroid/widget/RelativeLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("modalViewGroup.Landroid/widget/RelativeLayout;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// This is a separate Java field from ModalViewGroup. Each setter writes only its own
		/// field, so code that replaces one layout must set the other itself if both are meant to
		/// change together.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("modalViewGroupBg")]
		protected global::Android.Widget.RelativeLayout ModalViewGroupBg {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (_members.InstanceFields.GetObjectValue ("modalViewGroupBg.Landroid/widget/RelativeLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("modalViewGroupBg.Landroid/widget/RelativeLayout;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		/// <summary>
		/// The key keeps the Java field's spelling "usesSupperView". It has to match the Java
		/// declaration character for character, so it must not be respelled here.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("usesSupperView")]
		protected bool UsesSupperView {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("usesSupperView.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("usesSupperView.Z", this, value);
			}
		}


		/// <summary>
		/// Creates a new Java instance unless the runtime is already binding this object to one.
		/// The base call starts with no handle, so the steps below decide which case applies.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseActivity ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and the runtime is
			// activating this managed peer for it. Creating another Java object here would leave
			// two instances.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() rather than typeof(BaseActivity) lets a managed subclass get an
			// instance of its own Java wrapper class, which this abstract Java class cannot
			// supply.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new Java object to this wrapper and takes over the local reference. It has
			// to run before FinishCreateInstance, so the object is registered by the time
			// construction completes with the "()V" signature.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Delegate cache for the connector below. It stays null until Java first calls addFragment
		/// on an overriding instance; after that the same delegate is reused.
		/// </summary>
		static Delegate cb_addFragment_ILandroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on AddFragment. The runtime finds it by that
		/// string when registering natives for a managed subclass that overrides the method, so
		/// renaming it without updating the attribute breaks the binding.
		/// </summary>
		static Delegate GetAddFragment_ILandroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_addFragment_ILandroid_support_v4_app_Fragment_ == null)
				cb_addFragment_ILandroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AddFragment_ILandroid_support_v4_app_Fragment_);
			return cb_addFragment_ILandroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// Entry point that Java calls through JNI. Both handles are borrowed from the caller,
		/// hence DoNotTransfer. The call then goes through the virtual AddFragment, so a subclass
		/// override runs.
		/// </summary>
		static void n_AddFragment_ILandroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, int containerViewId, IntPtr native_fragment)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment fragment = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_fragment, JniHandleOwnership.DoNotTransfer);
			__this.AddFragment (containerViewId, fragment);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='addFragment' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='androidx.fragment.app.Fragment']]"
		[global::Android.Runtime.Register ("addFragment", "(ILandroidx/fragment/app/Fragment;)V", "GetAddFragment_ILandroid_support_v4_app_Fragment_Handler")]
		protected virtual unsafe void AddFragment (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment)
		{
			try {
				// Arguments are laid out in the order of the JNI signature, int then object. A
				// null fragment crosses as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (containerViewId);
				__args [1] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				// When this instance's runtime type is a managed subclass, the call is made
				// non-virtually against this Java class. That way an override that calls
				// base.AddFragment runs the Java body instead of coming back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addFragment.(ILandroidx/fragment/app/Fragment;)V", this, __args);
			} finally {
				// Only the raw handle sits in __args, so the wrapper must stay reachable until
				// Java returns. Otherwise it could be collected and its reference released
				// mid-call.
				global::System.GC.KeepAlive (fragment);
			}
		}

		/// <summary>
		/// Separate cache for the tagged overload. Each JNI signature needs its own delegate
		/// because the marshal shapes differ, PPIL versus PPILL.
		/// </summary>
		static Delegate cb_addFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_Handler ()
		{
			if (cb_addFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_ == null)
				cb_addFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_AddFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_);
			return cb_addFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for the three-argument addFragment. It follows the same borrowing
		/// rules as the two-argument entry, plus the tag string.
		/// </summary>
		static void n_AddFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int containerViewId, IntPtr native_fragment, IntPtr native_tag)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment fragment = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_fragment, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string, giving null when Java passed null. The
			// Java reference stays owned by the caller.
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			__this.AddFragment (containerViewId, fragment, tag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='addFragment' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='androidx.fragment.app.Fragment'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addFragment", "(ILandroidx/fragment/app/Fragment;Ljava/lang/String;)V", "GetAddFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_Handler")]
		protected virtual unsafe void AddFragment (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment, string tag)
		{
			// Creates a Java string local reference from tag. The finally below deletes it whether
			// or not the Java call throws.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (containerViewId);
				__args [1] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [2] = new JniArgumentValue (native_tag);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addFragment.(ILandroidx/fragment/app/Fragment;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (fragment);
			}
		}

		/// <summary>
		/// Cache for the AttachLayoutRes connector. Java's calls to attachLayoutRes can only land
		/// in a managed subclass, since that method has no managed body.
		/// </summary>
		static Delegate cb_attachLayoutRes;
#pragma warning disable 0169
		static Delegate GetAttachLayoutResHandler ()
		{
			if (cb_attachLayoutRes == null)
				cb_attachLayoutRes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_AttachLayoutRes);
			return cb_attachLayoutRes;
		}

		/// <summary>
		/// Returns whatever int the subclass override produces straight back to Java as the JNI int
		/// result, with no conversion or check.
		/// </summary>
		static int n_AttachLayoutRes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttachLayoutRes ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='attachLayoutRes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("attachLayoutRes", "()I", "GetAttachLayoutResHandler")]
		protected abstract int AttachLayoutRes ();

		/// <summary>
		/// Cache for the HideLoading connector, filled on first use.
		/// </summary>
		static Delegate cb_hideLoading;
#pragma warning disable 0169
		static Delegate GetHideLoadingHandler ()
		{
			if (cb_hideLoading == null)
				cb_hideLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideLoading);
			return cb_hideLoading;
		}

		/// <summary>
		/// Routes Java's hideLoading call on an overriding instance to the managed HideLoading,
		/// where an override can replace or extend it.
		/// </summary>
		static void n_HideLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideLoading ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='hideLoading' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hideLoading", "()V", "GetHideLoadingHandler")]
		public virtual unsafe void HideLoading ()
		{
			// There are no parameters, so the argument pointer is null. This only forwards to the
			// Java hideLoading.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hideLoading.()V", this, null);
		}

		/// <summary>
		/// Delegate cache for the InitModalFragment connector. The connector's name only has to
		/// match the Register attribute string, not the JNI signature.
		/// </summary>
		static Delegate cb_initModalFragment_Landroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetInitModalFragment_Landroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_initModalFragment_Landroid_support_v4_app_Fragment_ == null)
				cb_initModalFragment_Landroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitModalFragment_Landroid_support_v4_app_Fragment_);
			return cb_initModalFragment_Landroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// f arrives as a borrowed handle and is wrapped without taking ownership before the
		/// virtual call.
		/// </summary>
		static void n_InitModalFragment_Landroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_f)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment f = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_f, JniHandleOwnership.DoNotTransfer);
			__this.InitModalFragment (f);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='initModalFragment' and count(parameter)=1 and parameter[1][@type='androidx.fragment.app.Fragment']]"
		[global::Android.Runtime.Register ("initModalFragment", "(Landroidx/fragment/app/Fragment;)V", "GetInitModalFragment_Landroid_support_v4_app_Fragment_Handler")]
		public virtual unsafe void InitModalFragment (global::AndroidX.Fragment.App.Fragment f)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null f is sent as a null Java reference; nothing here checks it.
				__args [0] = new JniArgumentValue ((f == null) ? IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initModalFragment.(Landroidx/fragment/app/Fragment;)V", this, __args);
			} finally {
				// Keeps f's wrapper alive across the JNI call, for the same reason as in
				// AddFragment.
				global::System.GC.KeepAlive (f);
			}
		}

		/// <summary>
		/// Two caches, one per InitToolBar overload. The JNI signatures differ in the last
		/// parameter, int versus String, so each needs its own delegate.
		/// </summary>
		static Delegate cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZI;
		static Delegate cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the int-title overload. It creates the delegate once and returns the
		/// cached one afterwards.
		/// </summary>
		static Delegate GetInitToolBar_Landroid_support_v7_widget_Toolbar_ZIHandler ()
		{
			if (cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZI == null)
				cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZI_V) n_InitToolBar_Landroid_support_v7_widget_Toolbar_ZI);
			return cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZI;
		}

		/// <summary>
		/// homeAsUpEnabled and resTitle are primitives passed through by value; only the toolbar
		/// handle needs wrapping.
		/// </summary>
		static void n_InitToolBar_Landroid_support_v7_widget_Toolbar_ZI (IntPtr jnienv, IntPtr native__this, IntPtr native_toolbar, bool homeAsUpEnabled, int resTitle)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.AppCompat.Widget.Toolbar toolbar = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_toolbar, JniHandleOwnership.DoNotTransfer);
			__this.InitToolBar (toolbar, homeAsUpEnabled, resTitle);
		}

		/// <summary>
		/// Connector for the String-title overload, named in that overload's Register attribute.
		/// </summary>
		static Delegate GetInitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_Handler ()
		{
			if (cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_ == null)
				cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_InitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_);
			return cb_initToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_;
		}

		/// <summary>
		/// Copies title into a managed string before dispatch; a null Java title gives null.
		/// </summary>
		static void n_InitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_toolbar, bool homeAsUpEnabled, IntPtr native_title)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.AppCompat.Widget.Toolbar toolbar = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_toolbar, JniHandleOwnership.DoNotTransfer);
			string title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.InitToolBar (toolbar, homeAsUpEnabled, title);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='initToolBar' and count(parameter)=3 and parameter[1][@type='androidx.appcompat.widget.Toolbar'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("initToolBar", "(Landroidx/appcompat/widget/Toolbar;ZI)V", "GetInitToolBar_Landroid_support_v7_widget_Toolbar_ZIHandler")]
		protected virtual unsafe void InitToolBar (global::AndroidX.AppCompat.Widget.Toolbar toolbar, bool homeAsUpEnabled, int resTitle)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Arguments follow the (Toolbar, boolean, int) order of the JNI signature, and a
				// null toolbar crosses as a null reference.
				__args [0] = new JniArgumentValue ((toolbar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) toolbar).Handle);
				__args [1] = new JniArgumentValue (homeAsUpEnabled);
				__args [2] = new JniArgumentValue (resTitle);
				// The signature string fixes which overload Java runs, so an int resTitle never
				// reaches the String overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initToolBar.(Landroidx/appcompat/widget/Toolbar;ZI)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (toolbar);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='initToolBar' and count(parameter)=3 and parameter[1][@type='androidx.appcompat.widget.Toolbar'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("initToolBar", "(Landroidx/appcompat/widget/Toolbar;ZLjava/lang/String;)V", "GetInitToolBar_Landroid_support_v7_widget_Toolbar_ZLjava_lang_String_Handler")]
		protected virtual unsafe void InitToolBar (global::AndroidX.AppCompat.Widget.Toolbar toolbar, bool homeAsUpEnabled, string title)
		{
			// The managed title becomes a Java string local reference for the duration of the call
			// and is deleted in finally.
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((toolbar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) toolbar).Handle);
				__args [1] = new JniArgumentValue (homeAsUpEnabled);
				__args [2] = new JniArgumentValue (native_title);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initToolBar.(Landroidx/appcompat/widget/Toolbar;ZLjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_title);
				global::System.GC.KeepAlive (toolbar);
			}
		}

		/// <summary>
		/// Delegate cache for the InitViews connector. As with AttachLayoutRes, Java calls here
		/// always end in a subclass because InitViews is abstract.
		/// </summary>
		static Delegate cb_initViews;
#pragma warning disable 0169
		static Delegate GetInitViewsHandler ()
		{
			if (cb_initViews == null)
				cb_initViews = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitViews);
			return cb_initViews;
		}

		/// <summary>
		/// Java calls initViews through this entry. Because InitViews is abstract, every concrete
		/// subclass must supply it or the subclass will not compile.
		/// </summary>
		static void n_InitViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitViews ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='initViews' and count(parameter)=0]"
		[global::Android.Runtime.Register ("initViews", "()V", "GetInitViewsHandler")]
		protected abstract void InitViews ();

		/// <summary>
		/// Cache for the PopModalFragment connector.
		/// </summary>
		static Delegate cb_popModalFragment;
#pragma warning disable 0169
		static Delegate GetPopModalFragmentHandler ()
		{
			if (cb_popModalFragment == null)
				cb_popModalFragment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PopModalFragment);
			return cb_popModalFragment;
		}

		/// <summary>
		/// Sends Java's popModalFragment call to the managed PopModalFragment, so a subclass
		/// override sees pops started from Java as well as from managed code.
		/// </summary>
		static void n_PopModalFragment (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PopModalFragment ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='popModalFragment' and count(parameter)=0]"
		[global::Android.Runtime.Register ("popModalFragment", "()V", "GetPopModalFragmentHandler")]
		public virtual unsafe void PopModalFragment ()
		{
			// Forwards to the Java popModalFragment with no arguments; nothing on the managed side
			// changes here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("popModalFragment.()V", this, null);
		}

		/// <summary>
		/// Delegate cache for the PushFragment connector, whose marshal shape PPILZ is int, object,
		/// boolean.
		/// </summary>
		static Delegate cb_pushFragment_ILandroid_support_v4_app_Fragment_Z;
#pragma warning disable 0169
		static Delegate GetPushFragment_ILandroid_support_v4_app_Fragment_ZHandler ()
		{
			if (cb_pushFragment_ILandroid_support_v4_app_Fragment_Z == null)
				cb_pushFragment_ILandroid_support_v4_app_Fragment_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZ_V) n_PushFragment_ILandroid_support_v4_app_Fragment_Z);
			return cb_pushFragment_ILandroid_support_v4_app_Fragment_Z;
		}

		/// <summary>
		/// flag is a plain JNI boolean and passes through unchanged, while f is wrapped without
		/// taking ownership.
		/// </summary>
		static void n_PushFragment_ILandroid_support_v4_app_Fragment_Z (IntPtr jnienv, IntPtr native__this, int layoutId, IntPtr native_f, bool flag)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment f = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_f, JniHandleOwnership.DoNotTransfer);
			__this.PushFragment (layoutId, f, flag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='pushFragment' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='androidx.fragment.app.Fragment'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("pushFragment", "(ILandroidx/fragment/app/Fragment;Z)V", "GetPushFragment_ILandroid_support_v4_app_Fragment_ZHandler")]
		public virtual unsafe void PushFragment (int layoutId, global::AndroidX.Fragment.App.Fragment f, bool flag)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (layoutId);
				__args [1] = new JniArgumentValue ((f == null) ? IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				// flag goes last, matching the trailing "Z" in the signature.
				__args [2] = new JniArgumentValue (flag);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("pushFragment.(ILandroidx/fragment/app/Fragment;Z)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (f);
			}
		}

		/// <summary>
		/// Cache for the three-argument PushModalFragment overload, the one without a time
		/// parameter.
		/// </summary>
		static Delegate cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetPushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_ == null)
				cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_PushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_);
			return cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// Both d and f arrive as borrowed handles, and heightDip is passed through as an int.
		/// </summary>
		static void n_PushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_d, int heightDip, IntPtr native_f)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.ModalDirection d = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.ModalDirection> (native_d, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment f = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_f, JniHandleOwnership.DoNotTransfer);
			__this.PushModalFragment (d, heightDip, f);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='pushModalFragment' and count(parameter)=3 and parameter[1][@type='com.lanverix.logincenter.model.ModalDirection'] and parameter[2][@type='int'] and parameter[3][@type='androidx.fragment.app.Fragment']]"
		[global::Android.Runtime.Register ("pushModalFragment", "(Lcom/lanverix/logincenter/model/ModalDirection;ILandroidx/fragment/app/Fragment;)V", "GetPushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_ILandroid_support_v4_app_Fragment_Handler")]
		public virtual unsafe void PushModalFragment (global::Com.Lanverix.Logincenter.Model.ModalDirection d, int heightDip, global::AndroidX.Fragment.App.Fragment f)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// d and f are each passed as their Java handle, or as null when null; heightDip
				// goes unchanged in the middle slot.
				__args [0] = new JniArgumentValue ((d == null) ? IntPtr.Zero : ((global::Java.Lang.Object) d).Handle);
				__args [1] = new JniArgumentValue (heightDip);
				__args [2] = new JniArgumentValue ((f == null) ? IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("pushModalFragment.(Lcom/lanverix/logincenter/model/ModalDirection;ILandroidx/fragment/app/Fragment;)V", this, __args);
			} finally {
				// Both object arguments need KeepAlive here, because both travel to Java only as
				// raw handles.
				global::System.GC.KeepAlive (d);
				global::System.GC.KeepAlive (f);
			}
		}

		/// <summary>
		/// Cache for the four-argument overload. Its extra int, time, sits between heightDip and
		/// the fragment, giving the PPLIIL marshal shape.
		/// </summary>
		static Delegate cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetPushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_ == null)
				cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIL_V) n_PushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_);
			return cb_pushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// Same wrapping as the three-argument entry, with time passed through as an int.
		/// </summary>
		static void n_PushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_d, int heightDip, int time, IntPtr native_f)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.ModalDirection d = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.ModalDirection> (native_d, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment f = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_f, JniHandleOwnership.DoNotTransfer);
			__this.PushModalFragment (d, heightDip, time, f);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='pushModalFragment' and count(parameter)=4 and parameter[1][@type='com.lanverix.logincenter.model.ModalDirection'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='androidx.fragment.app.Fragment']]"
		[global::Android.Runtime.Register ("pushModalFragment", "(Lcom/lanverix/logincenter/model/ModalDirection;IILandroidx/fragment/app/Fragment;)V", "GetPushModalFragment_Lcom_lanverix_logincenter_model_ModalDirection_IILandroid_support_v4_app_Fragment_Handler")]
		public virtual unsafe void PushModalFragment (global::Com.Lanverix.Logincenter.Model.ModalDirection d, int heightDip, int time, global::AndroidX.Fragment.App.Fragment f)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((d == null) ? IntPtr.Zero : ((global::Java.Lang.Object) d).Handle);
				__args [1] = new JniArgumentValue (heightDip);
				// time goes in the third slot, matching the signature's second "I". A caller that
				// swaps heightDip and time still compiles, and Java silently receives the two
				// values exchanged.
				__args [2] = new JniArgumentValue (time);
				__args [3] = new JniArgumentValue ((f == null) ? IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("pushModalFragment.(Lcom/lanverix/logincenter/model/ModalDirection;IILandroidx/fragment/app/Fragment;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (d);
				global::System.GC.KeepAlive (f);
			}
		}

		/// <summary>
		/// Cache for PushModalFragmentByTime, which takes no fragment.
		/// </summary>
		static Delegate cb_pushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_II;
#pragma warning disable 0169
		static Delegate GetPushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_IIHandler ()
		{
			if (cb_pushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_II == null)
				cb_pushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_PushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_II);
			return cb_pushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_II;
		}

		/// <summary>
		/// Only d needs wrapping; heightDip and time pass through as ints.
		/// </summary>
		static void n_PushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_II (IntPtr jnienv, IntPtr native__this, IntPtr native_d, int heightDip, int time)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanverix.Logincenter.Model.ModalDirection d = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.ModalDirection> (native_d, JniHandleOwnership.DoNotTransfer);
			__this.PushModalFragmentByTime (d, heightDip, time);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='pushModalFragmentByTime' and count(parameter)=3 and parameter[1][@type='com.lanverix.logincenter.model.ModalDirection'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("pushModalFragmentByTime", "(Lcom/lanverix/logincenter/model/ModalDirection;II)V", "GetPushModalFragmentByTime_Lcom_lanverix_logincenter_model_ModalDirection_IIHandler")]
		public virtual unsafe void PushModalFragmentByTime (global::Com.Lanverix.Logincenter.Model.ModalDirection d, int heightDip, int time)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((d == null) ? IntPtr.Zero : ((global::Java.Lang.Object) d).Handle);
				__args [1] = new JniArgumentValue (heightDip);
				__args [2] = new JniArgumentValue (time);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("pushModalFragmentByTime.(Lcom/lanverix/logincenter/model/ModalDirection;II)V", this, __args);
			} finally {
				// d is the only managed object passed here, so it is the only one kept alive.
				global::System.GC.KeepAlive (d);
			}
		}

		/// <summary>
		/// Cache for the two-argument ReplaceFragment connector. It shares the PPIL marshal shape
		/// with AddFragment but is a separate delegate bound to n_ReplaceFragment.
		/// </summary>
		static Delegate cb_replaceFragment_ILandroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetReplaceFragment_ILandroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_replaceFragment_ILandroid_support_v4_app_Fragment_ == null)
				cb_replaceFragment_ILandroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ReplaceFragment_ILandroid_support_v4_app_Fragment_);
			return cb_replaceFragment_ILandroid_support_v4_app_Fragment_;
		}

		/// <summary>
		/// Routes Java's replaceFragment to the managed virtual method, so overrides see
		/// replacements started from either side.
		/// </summary>
		static void n_ReplaceFragment_ILandroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, int containerViewId, IntPtr native_fragment)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment fragment = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_fragment, JniHandleOwnership.DoNotTransfer);
			__this.ReplaceFragment (containerViewId, fragment);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='replaceFragment' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='androidx.fragment.app.Fragment']]"
		[global::Android.Runtime.Register ("replaceFragment", "(ILandroidx/fragment/app/Fragment;)V", "GetReplaceFragment_ILandroid_support_v4_app_Fragment_Handler")]
		protected virtual unsafe void ReplaceFragment (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (containerViewId);
				__args [1] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				// Dispatches the same way as AddFragment; only the Java method name differs, and
				// Java decides what each does to the container.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("replaceFragment.(ILandroidx/fragment/app/Fragment;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (fragment);
			}
		}

		/// <summary>
		/// Cache for the tagged ReplaceFragment overload.
		/// </summary>
		static Delegate cb_replaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReplaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_Handler ()
		{
			if (cb_replaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_ == null)
				cb_replaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_ReplaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_);
			return cb_replaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_;
		}

		static void n_ReplaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int containerViewId, IntPtr native_fragment, IntPtr native_tag)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.Fragment fragment = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (native_fragment, JniHandleOwnership.DoNotTransfer);
			// Copies the tag from Java; a null tag stays null.
			string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			__this.ReplaceFragment (containerViewId, fragment, tag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='replaceFragment' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='androidx.fragment.app.Fragment'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("replaceFragment", "(ILandroidx/fragment/app/Fragment;Ljava/lang/String;)V", "GetReplaceFragment_ILandroid_support_v4_app_Fragment_Ljava_lang_String_Handler")]
		protected virtual unsafe void ReplaceFragment (int containerViewId, global::AndroidX.Fragment.App.Fragment fragment, string tag)
		{
			// tag becomes a Java local reference that the finally below deletes.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (containerViewId);
				__args [1] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [2] = new JniArgumentValue (native_tag);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("replaceFragment.(ILandroidx/fragment/app/Fragment;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (fragment);
			}
		}

		/// <summary>
		/// Cache for the SetDrawerLayoutFitSystemWindow connector.
		/// </summary>
		static Delegate cb_setDrawerLayoutFitSystemWindow;
#pragma warning disable 0169
		static Delegate GetSetDrawerLayoutFitSystemWindowHandler ()
		{
			if (cb_setDrawerLayoutFitSystemWindow == null)
				cb_setDrawerLayoutFitSystemWindow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDrawerLayoutFitSystemWindow);
			return cb_setDrawerLayoutFitSystemWindow;
		}

		/// <summary>
		/// Lets Java's call to setDrawerLayoutFitSystemWindow reach a managed override.
		/// </summary>
		static void n_SetDrawerLayoutFitSystemWindow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDrawerLayoutFitSystemWindow ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='setDrawerLayoutFitSystemWindow' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setDrawerLayoutFitSystemWindow", "()V", "GetSetDrawerLayoutFitSystemWindowHandler")]
		protected virtual unsafe void SetDrawerLayoutFitSystemWindow ()
		{
			// Takes no arguments and returns nothing; this only forwards to the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDrawerLayoutFitSystemWindow.()V", this, null);
		}

		/// <summary>
		/// Cache for the SetFitSystemWindow connector.
		/// </summary>
		static Delegate cb_setFitSystemWindow_Z;
#pragma warning disable 0169
		static Delegate GetSetFitSystemWindow_ZHandler ()
		{
			if (cb_setFitSystemWindow_Z == null)
				cb_setFitSystemWindow_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFitSystemWindow_Z);
			return cb_setFitSystemWindow_Z;
		}

		/// <summary>
		/// fitSystemWindow is a JNI boolean passed straight through to the managed virtual method.
		/// </summary>
		static void n_SetFitSystemWindow_Z (IntPtr jnienv, IntPtr native__this, bool fitSystemWindow)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFitSystemWindow (fitSystemWindow);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='setFitSystemWindow' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setFitSystemWindow", "(Z)V", "GetSetFitSystemWindow_ZHandler")]
		protected virtual unsafe void SetFitSystemWindow (bool fitSystemWindow)
		{
			// There is no try/finally here because the only argument is a bool, so there is no
			// managed object to keep alive and no local reference to free.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fitSystemWindow);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFitSystemWindow.(Z)V", this, __args);
		}

		/// <summary>
		/// Cache for the SetHalfTransparent connector.
		/// </summary>
		static Delegate cb_setHalfTransparent;
#pragma warning disable 0169
		static Delegate GetSetHalfTransparentHandler ()
		{
			if (cb_setHalfTransparent == null)
				cb_setHalfTransparent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetHalfTransparent);
			return cb_setHalfTransparent;
		}

		/// <summary>
		/// Routes Java's setHalfTransparent to the managed virtual method.
		/// </summary>
		static void n_SetHalfTransparent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHalfTransparent ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='setHalfTransparent' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setHalfTransparent", "()V", "GetSetHalfTransparentHandler")]
		protected virtual unsafe void SetHalfTransparent ()
		{
			// Forwards with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setHalfTransparent.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='setMIUISetStatusBarLightMode' and count(parameter)=2 and parameter[1][@type='android.view.Window'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setMIUISetStatusBarLightMode", "(Landroid/view/Window;Z)Z", "")]
		protected static unsafe bool SetMIUISetStatusBarLightMode (global::Android.Views.Window window, bool dark)
		{
			// The Register attribute's empty connector means Java never routes this call to
			// managed code. As a static method it also cannot be overridden, so it always runs the
			// Java static method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((window == null) ? IntPtr.Zero : ((global::Java.Lang.Object) window).Handle);
				__args [1] = new JniArgumentValue (dark);
				// Called through StaticMethods with no instance, and the Java boolean result is
				// returned unchanged. window is kept alive in finally because only its handle is
				// passed.
				bool __ret = _members.StaticMethods.InvokeBooleanMethod ("setMIUISetStatusBarLightMode.(Landroid/view/Window;Z)Z", __args);
				return __ret;
			} finally {
				global::System.GC.KeepAlive (window);
			}
		}

		/// <summary>
		/// Cache for the SetStatusBarFullTransparent connector.
		/// </summary>
		static Delegate cb_setStatusBarFullTransparent;
#pragma warning disable 0169
		static Delegate GetSetStatusBarFullTransparentHandler ()
		{
			if (cb_setStatusBarFullTransparent == null)
				cb_setStatusBarFullTransparent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetStatusBarFullTransparent);
			return cb_setStatusBarFullTransparent;
		}

		/// <summary>
		/// Lets Java's setStatusBarFullTransparent call reach a managed override.
		/// </summary>
		static void n_SetStatusBarFullTransparent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStatusBarFullTransparent ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='setStatusBarFullTransparent' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setStatusBarFullTransparent", "()V", "GetSetStatusBarFullTransparentHandler")]
		protected virtual unsafe void SetStatusBarFullTransparent ()
		{
			// Forwards with no arguments to the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStatusBarFullTransparent.()V", this, null);
		}

		/// <summary>
		/// Cache for the ShowLoading connector, the counterpart of the HideLoading one.
		/// </summary>
		static Delegate cb_showLoading;
#pragma warning disable 0169
		static Delegate GetShowLoadingHandler ()
		{
			if (cb_showLoading == null)
				cb_showLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowLoading);
			return cb_showLoading;
		}

		/// <summary>
		/// Routes Java's showLoading to the managed virtual method, so an override sees calls from
		/// either side.
		/// </summary>
		static void n_ShowLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanverix.Logincenter.Base.BaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Base.BaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowLoading ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.base']/class[@name='BaseActivity']/method[@name='showLoading' and count(parameter)=0]"
		[global::Android.Runtime.Register ("showLoading", "()V", "GetShowLoadingHandler")]
		public virtual unsafe void ShowLoading ()
		{
			// Forwards with no arguments. Pairing it with HideLoading is left to callers, since
			// nothing here tracks whether loading is showing.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showLoading.()V", this, null);
		}

	}
}
