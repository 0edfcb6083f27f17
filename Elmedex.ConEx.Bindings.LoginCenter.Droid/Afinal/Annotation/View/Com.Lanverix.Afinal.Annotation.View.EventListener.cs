/*
 * Wraps a Java event-listener class as one managed object that implements Android's click,
 * long-click, item-click, item-long-click and item-selection listener interfaces. Each public
 * method packs its arguments into JNI values and calls the Java method of the same name through
 * the shared static _members table, so the Java object does the actual work. In the other
 * direction, each static Get...Handler builds and caches a delegate around an n_ method. The
 * runtime uses that delegate when Java calls a method that a managed subclass overrides, and the
 * n_ method finds the managed peer and calls its virtual method. An instance must come from one of
 * the constructors before any method runs, because every call needs its Java handle.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Android.Views;
using Android.Widget;
using System.ComponentModel;

namespace Com.Lanverix.Afinal.Annotation.View {
	/// <summary>
	/// Maps this managed type to the named Java class. DoNotGenerateAcw=true means no Java wrapper
	/// class is produced for this type, because the Java class already exists and is used as is.
	/// </summary>
	[global::Android.Runtime.Register ("com/lanverix/afinal/annotation/view/EventListener", DoNotGenerateAcw=true)]
	public class EventListener : global::Java.Lang.Object, global::Android.Views.View.IOnClickListener, global::Android.Views.View.IOnLongClickListener, global::Android.Widget.AdapterView.IOnItemClickListener, global::Android.Widget.AdapterView.IOnItemLongClickListener, global::Android.Widget.AdapterView.IOnItemSelectedListener {
		/// <summary>
		/// JNI handle of the Java class, read from _members. _members owns this reference, so
		/// callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for. When the running object is a managed subclass, its calls are made
		/// non-virtually against this Java class, so an override that calls the base method does
		/// not loop back into itself.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for instance when GetObject below meets a Java
		/// EventListener that has no managed peer yet. transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected EventListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table shared by every member of this type. It resolves the Java class once and
		/// caches each method ID under a "name.signature" key. A mistyped key therefore fails only
		/// when that method is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/afinal/annotation/view/EventListener", typeof (EventListener));

		/// <summary>
		/// Creates the Java object through its one-argument constructor, passing handler's Java
		/// handle. A null handler reaches Java as null; this code does not check it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe EventListener (global::Java.Lang.Object handler)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is now
			// activating its managed peer. Creating a second Java instance at that point would
			// leave the first one without a peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument buffer lives on the stack for this call only. Its count and order
				// must match the signature string, which here is one object reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
				// StartCreateInstance allocates the Java object. Passing GetType() gives a managed
				// subclass an instance of its own Java type rather than of this base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
				// The handle must be stored before FinishCreateInstance runs the Java constructor,
				// so the object is already tied to this managed instance. TransferLocalRef makes
				// the wrapper take over the returned local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
			} finally {
				// Only handler's raw handle went into __args. Without KeepAlive, its wrapper could
				// be collected and its reference released before the Java constructor used it.
				global::System.GC.KeepAlive (handler);
			}
		}

		/// <summary>
		/// Cached callback delegates, one per overridable Java method, each built on first use by
		/// its Get...Handler. They stay static so that native code can keep calling them, and each
		/// name spells out the Java method and its JNI parameter types.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
		static Delegate cb_onItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		static Delegate cb_onNothingSelected_Landroid_widget_AdapterView_;
		static Delegate cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		static Delegate cb_click_Ljava_lang_String_;
		static Delegate cb_noSelect_Ljava_lang_String_;
		static Delegate cb_select_Ljava_lang_String_;
		static Delegate cb_itemClick_Ljava_lang_String_;
		static Delegate cb_longClick_Ljava_lang_String_;
		static Delegate cb_itemLongClick_Ljava_lang_String_;
		static Delegate cb_onLongClick_Landroid_view_View_;
		static Delegate cb_onItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of Click's Register attribute, which is how the runtime
		/// finds it when registering native methods for a managed subclass. The null check makes
		/// later calls return the same delegate.
		/// </summary>
		static Delegate GetClick_Ljava_lang_String_Handler ()
		{
			if (cb_click_Ljava_lang_String_ == null)
				cb_click_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Click_Ljava_lang_String_);
			return cb_click_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls click on an object whose managed type overrides Click. The caller
		/// still owns the incoming references, hence DoNotTransfer. The Java string becomes a
		/// managed string, and the result goes back as a new local reference for Java to return.
		/// </summary>
		static IntPtr n_Click_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Click (method));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends method, a handler name, to the Java click method and wraps the EventListener it
		/// returns. If Java returns the same object, GetObject reuses this managed peer, so chained
		/// calls such as Click("a").LongClick("b") keep working on one instance.
		/// </summary>
		[Register ("click", "(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", "GetClick_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Lanverix.Afinal.Annotation.View.EventListener Click (string method)
		{
			// NewString makes a Java copy of method as a local reference. The finally block
			// deletes it, so repeated calls do not fill the JNI local-reference table.
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_method);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("click.(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", this, __args);
				// TransferLocalRef hands ownership of the returned local reference to the wrapper,
				// which is why only native_method is deleted in the finally block.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
			}
		}

		/// <summary>
		/// Same lazy caching as the click handler, here wrapping the itemClick callback.
		/// </summary>
		static Delegate GetItemClick_Ljava_lang_String_Handler ()
		{
			if (cb_itemClick_Ljava_lang_String_ == null)
				cb_itemClick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ItemClick_Ljava_lang_String_);
			return cb_itemClick_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for itemClick: it finds the peer, copies the name string, calls the
		/// virtual ItemClick and returns a fresh local reference.
		/// </summary>
		static IntPtr n_ItemClick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ItemClick (method));
			return __ret;
		}

		/// <summary>
		/// Passes a handler name to the Java itemClick method, with the same string lifetime and
		/// result wrapping as Click.
		/// </summary>
		[Register ("itemClick", "(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", "GetItemClick_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Lanverix.Afinal.Annotation.View.EventListener ItemClick (string method)
		{
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_method);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("itemClick.(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate for the itemLongClick callback.
		/// </summary>
		static Delegate GetItemLongClick_Ljava_lang_String_Handler ()
		{
			if (cb_itemLongClick_Ljava_lang_String_ == null)
				cb_itemLongClick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ItemLongClick_Ljava_lang_String_);
			return cb_itemLongClick_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for itemLongClick, mirroring the click callback.
		/// </summary>
		static IntPtr n_ItemLongClick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ItemLongClick (method));
			return __ret;
		}

		/// <summary>
		/// Passes a handler name to the Java itemLongClick method and wraps the listener it
		/// returns. The local string reference is always deleted, even when the Java call throws.
		/// </summary>
		[Register ("itemLongClick", "(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", "GetItemLongClick_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Lanverix.Afinal.Annotation.View.EventListener ItemLongClick (string method)
		{
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_method);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("itemLongClick.(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate for the longClick callback.
		/// </summary>
		static Delegate GetLongClick_Ljava_lang_String_Handler ()
		{
			if (cb_longClick_Ljava_lang_String_ == null)
				cb_longClick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LongClick_Ljava_lang_String_);
			return cb_longClick_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for longClick, mirroring the click callback.
		/// </summary>
		static IntPtr n_LongClick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LongClick (method));
			return __ret;
		}

		/// <summary>
		/// Passes a handler name to the Java longClick method, with the same string handling as
		/// Click.
		/// </summary>
		[Register ("longClick", "(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", "GetLongClick_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Lanverix.Afinal.Annotation.View.EventListener LongClick (string method)
		{
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_method);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("longClick.(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate for the noSelect callback.
		/// </summary>
		static Delegate GetNoSelect_Ljava_lang_String_Handler ()
		{
			if (cb_noSelect_Ljava_lang_String_ == null)
				cb_noSelect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_NoSelect_Ljava_lang_String_);
			return cb_noSelect_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for noSelect, mirroring the click callback.
		/// </summary>
		static IntPtr n_NoSelect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NoSelect (method));
			return __ret;
		}

		/// <summary>
		/// Passes a handler name to the Java noSelect method and wraps the EventListener returned.
		/// </summary>
		[Register ("noSelect", "(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", "GetNoSelect_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Lanverix.Afinal.Annotation.View.EventListener NoSelect (string method)
		{
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_method);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("noSelect.(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
			}
		}

		/// <summary>
		/// Caches the delegate that lets Java's onClick reach a managed override. Its delegate type
		/// has no return value, matching the void JNI signature.
		/// </summary>
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Called from Java when a view is clicked. The view reference belongs to the caller, so it
		/// is wrapped with DoNotTransfer, and an existing managed wrapper for that view is reused.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}

		/// <summary>
		/// Forwards the click to the Java onClick, which does the dispatch. A null view is sent to
		/// Java as null.
		/// </summary>
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public unsafe virtual void OnClick (global::Android.Views.View v)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
			} finally {
				// The view's wrapper must outlive the call, because only its raw handle is in
				// __args.
				global::System.GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Caches the delegate for onItemClick, whose native form takes two references, an int and
		/// a long.
		/// </summary>
		static Delegate GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
		{
			if (cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
				cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIJ_V) n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ);
			return cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		}

		static void n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0, IntPtr native_arg1, int arg2, long arg3)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.AdapterView arg0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native_arg0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View arg1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_arg1, JniHandleOwnership.DoNotTransfer);
			__this.OnItemClick (arg0, arg1, arg2, arg3);
		}

		/// <summary>
		/// Under AdapterView's contract, arg2 is the zero-based position and arg3 the row id. A tap
		/// on the third row passes arg2 = 2 and whatever id the adapter gave that row.
		/// </summary>
		[Register ("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
		public unsafe virtual void OnItemClick (global::Android.Widget.AdapterView arg0, global::Android.Views.View arg1, int arg2, long arg3)
		{
			try {
				// The four slots follow the signature's order: AdapterView, View, int, long.
				// Swapping any of them would feed values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue (arg2);
				__args [3] = new JniArgumentValue (arg3);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onItemClick.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", this, __args);
			} finally {
				// Both wrappers are kept alive, because only their raw handles are in __args.
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
			}
		}

		/// <summary>
		/// Caches the delegate for onItemLongClick, whose native form returns a boolean.
		/// </summary>
		static Delegate GetOnItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
		{
			if (cb_onItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
				cb_onItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIJ_Z) n_OnItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJ);
			return cb_onItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		}

		/// <summary>
		/// The managed bool goes back to Java as the boolean result that the Z in the signature
		/// calls for.
		/// </summary>
		static bool n_OnItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0, IntPtr native_arg1, int arg2, long arg3)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.AdapterView arg0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native_arg0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View arg1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_arg1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnItemLongClick (arg0, arg1, arg2, arg3);
			return __ret;
		}

		/// <summary>
		/// Returns the Java method's answer unchanged. Under Android's listener contract, true
		/// tells the AdapterView the long press was handled.
		/// </summary>
		[Register ("onItemLongClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)Z", "GetOnItemLongClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
		public unsafe virtual bool OnItemLongClick (global::Android.Widget.AdapterView arg0, global::Android.Views.View arg1, int arg2, long arg3)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue (arg2);
				__args [3] = new JniArgumentValue (arg3);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onItemLongClick.(Landroid/widget/AdapterView;Landroid/view/View;IJ)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
			}
		}

		/// <summary>
		/// Caches the delegate for onItemSelected, which has the same native shape as onItemClick.
		/// </summary>
		static Delegate GetOnItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
		{
			if (cb_onItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
				cb_onItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIJ_V) n_OnItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJ);
			return cb_onItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		}

		/// <summary>
		/// Java-to-managed path for selection changes, with the same argument handling as the
		/// item-click callback.
		/// </summary>
		static void n_OnItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0, IntPtr native_arg1, int arg2, long arg3)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.AdapterView arg0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native_arg0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View arg1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_arg1, JniHandleOwnership.DoNotTransfer);
			__this.OnItemSelected (arg0, arg1, arg2, arg3);
		}

		/// <summary>
		/// Android calls this when a selection changes. For example, a spinner moving to the entry
		/// at position 4 passes arg2 = 4 and that entry's id in arg3. The event is forwarded to the
		/// Java onItemSelected.
		/// </summary>
		[Register ("onItemSelected", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "GetOnItemSelected_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
		public unsafe virtual void OnItemSelected (global::Android.Widget.AdapterView arg0, global::Android.Views.View arg1, int arg2, long arg3)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue (arg2);
				__args [3] = new JniArgumentValue (arg3);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onItemSelected.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
			}
		}

		/// <summary>
		/// Caches the delegate for onLongClick, whose native form returns a boolean.
		/// </summary>
		static Delegate GetOnLongClick_Landroid_view_View_Handler ()
		{
			if (cb_onLongClick_Landroid_view_View_ == null)
				cb_onLongClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnLongClick_Landroid_view_View_);
			return cb_onLongClick_Landroid_view_View_;
		}

		/// <summary>
		/// Called from Java on a long press. The returned bool is passed straight back as the Java
		/// result.
		/// </summary>
		static bool n_OnLongClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnLongClick (v);
			return __ret;
		}

		/// <summary>
		/// Returns the Java onLongClick result as is. Under Android's contract, true marks the long
		/// press as consumed.
		/// </summary>
		[Register ("onLongClick", "(Landroid/view/View;)Z", "GetOnLongClick_Landroid_view_View_Handler")]
		public unsafe virtual bool OnLongClick (global::Android.Views.View v)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onLongClick.(Landroid/view/View;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Caches the delegate for onNothingSelected, which has a single reference argument.
		/// </summary>
		static Delegate GetOnNothingSelected_Landroid_widget_AdapterView_Handler ()
		{
			if (cb_onNothingSelected_Landroid_widget_AdapterView_ == null)
				cb_onNothingSelected_Landroid_widget_AdapterView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNothingSelected_Landroid_widget_AdapterView_);
			return cb_onNothingSelected_Landroid_widget_AdapterView_;
		}

		/// <summary>
		/// Java-to-managed path for a lost selection. Only the AdapterView reference needs
		/// wrapping.
		/// </summary>
		static void n_OnNothingSelected_Landroid_widget_AdapterView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.AdapterView arg0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native_arg0, JniHandleOwnership.DoNotTransfer);
			__this.OnNothingSelected (arg0);
		}

		/// <summary>
		/// Android calls this when an AdapterView loses its selection, for example when its adapter
		/// becomes empty. arg0 is that AdapterView.
		/// </summary>
		[Register ("onNothingSelected", "(Landroid/widget/AdapterView;)V", "GetOnNothingSelected_Landroid_widget_AdapterView_Handler")]
		public unsafe virtual void OnNothingSelected (global::Android.Widget.AdapterView arg0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onNothingSelected.(Landroid/widget/AdapterView;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (arg0);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate for the select callback.
		/// </summary>
		static Delegate GetSelect_Ljava_lang_String_Handler ()
		{
			if (cb_select_Ljava_lang_String_ == null)
				cb_select_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Select_Ljava_lang_String_);
			return cb_select_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for select, mirroring the click callback.
		/// </summary>
		static IntPtr n_Select_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method)
		{
			global::Com.Lanverix.Afinal.Annotation.View.EventListener __this = global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Select (method));
			return __ret;
		}

		/// <summary>
		/// Passes a handler name to the Java select method and wraps the EventListener it returns.
		/// The string's local reference is always deleted afterwards.
		/// </summary>
		[Register ("select", "(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", "GetSelect_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Lanverix.Afinal.Annotation.View.EventListener Select (string method)
		{
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_method);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("select.(Ljava/lang/String;)Lcom/lanverix/afinal/annotation/view/EventListener;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Afinal.Annotation.View.EventListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
			}
		}
	}
}
