/*
 * Exposes a Java keyboard utility class to C# by forwarding each static wrapper method over JNI to
 * the Java method with the same name and signature. Each call packs its arguments into a stack
 * array, turning managed peers into raw handles and null into IntPtr.Zero. It then invokes through
 * the shared `_members` table and keeps the peers reachable until the call returns. For the
 * listener interface, the invoker wraps a Java-side listener so C# can call it. The implementor is
 * a Java-visible object whose callback raises a C# EventHandler.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Blankj.Utilcode.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']"
	[global::Android.Runtime.Register ("com/blankj/utilcode/util/KeyboardUtils", DoNotGenerateAcw=true)]
	public sealed class KeyboardUtils : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class reference held by `_members`, looked up on each access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class and managed type that this peer binds to, both taken from
		/// `_members`.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance and hands ownership of the handle to the base according
		/// to `transfer`; all the class's own methods are static.
		/// </summary>
		internal KeyboardUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every static method below: each call names its target as
		/// "javaName.(signature)returnType", and this table resolves it against the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/KeyboardUtils", typeof (KeyboardUtils));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='clickBlankArea2HideSoftInput' and count(parameter)=0]"
		[Register ("clickBlankArea2HideSoftInput", "()V", "")]
		public static unsafe void ClickBlankArea2HideSoftInput ()
		{
			// The Java method takes no parameters, so null is passed in place of an argument
			// array.
			_members.StaticMethods.InvokeVoidMethod ("clickBlankArea2HideSoftInput.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='fixSoftInputLeaks' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("fixSoftInputLeaks", "(Landroid/content/Context;)V", "")]
		public static unsafe void FixSoftInputLeaks (global::Android.Content.Context? p0)
		{
			// The argument array is on the stack, so it lives only for this call and needs no
			// freeing.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is sent as a Java null reference (IntPtr.Zero);
				// otherwise the peer's JNI handle is passed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("fixSoftInputLeaks.(Landroid/content/Context;)V", __args);
			} finally {
				// Kept in finally so the managed peer, and the Java handle it owns, cannot be
				// collected while Java is still using the handle, even if the call throws.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='hideSoftInput' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("hideSoftInput", "(Landroid/app/Activity;)V", "")]
		public static unsafe void HideSoftInput (global::Android.App.Activity? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("hideSoftInput.(Landroid/app/Activity;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='hideSoftInput' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("hideSoftInput", "(Landroid/view/View;)V", "")]
		public static unsafe void HideSoftInput (global::Android.Views.View? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same JNI name as the Activity overload; the signature string alone selects the
				// View variant on the Java side.
				_members.StaticMethods.InvokeVoidMethod ("hideSoftInput.(Landroid/view/View;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='isSoftInputVisible' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("isSoftInputVisible", "(Landroid/app/Activity;)Z", "")]
		public static unsafe bool IsSoftInputVisible (global::Android.App.Activity? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java boolean result is returned unchanged; no extra conversion happens here.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isSoftInputVisible.(Landroid/app/Activity;)Z", __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='isSoftInputVisible' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[Register ("isSoftInputVisible", "(Landroid/app/Activity;I)Z", "")]
		public static unsafe bool IsSoftInputVisible (global::Android.App.Activity? p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int goes by value, so there is no handle to keep alive for it.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isSoftInputVisible.(Landroid/app/Activity;I)Z", __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='registerSoftInputChangedListener' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.blankj.utilcode.util.KeyboardUtils.OnSoftInputChangedListener']]"
		[Register ("registerSoftInputChangedListener", "(Landroid/app/Activity;Lcom/blankj/utilcode/util/KeyboardUtils$OnSoftInputChangedListener;)V", "")]
		public static unsafe void RegisterSoftInputChangedListener (global::Android.App.Activity? p0, IOnSoftInputChangedListener? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The listener must be a Java.Lang.Object subclass; an IOnSoftInputChangedListener
				// that is not one makes this cast throw InvalidCastException before any JNI call.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("registerSoftInputChangedListener.(Landroid/app/Activity;Lcom/blankj/utilcode/util/KeyboardUtils$OnSoftInputChangedListener;)V", __args);
			} finally {
				// Both arguments are kept alive because Java receives raw handles for each.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='showSoftInput' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("showSoftInput", "(Landroid/app/Activity;)V", "")]
		public static unsafe void ShowSoftInput (global::Android.App.Activity? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showSoftInput.(Landroid/app/Activity;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='showSoftInput' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("showSoftInput", "(Landroid/view/View;)V", "")]
		public static unsafe void ShowSoftInput (global::Android.Views.View? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showSoftInput.(Landroid/view/View;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='toggleSoftInput' and count(parameter)=0]"
		[Register ("toggleSoftInput", "()V", "")]
		public static unsafe void ToggleSoftInput ()
		{
			// No arguments, so nothing is kept alive after the call.
			_members.StaticMethods.InvokeVoidMethod ("toggleSoftInput.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='KeyboardUtils']/method[@name='unregisterSoftInputChangedListener' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("unregisterSoftInputChangedListener", "(Landroid/app/Activity;)V", "")]
		public static unsafe void UnregisterSoftInputChangedListener (global::Android.App.Activity? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("unregisterSoftInputChangedListener.(Landroid/app/Activity;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Maps to the Java listener interface without generating a Java wrapper; it only wraps
		/// Java objects that already exist.
		/// </summary>
		[global::Android.Runtime.Register ("com/blankj/utilcode/util/KeyboardUtils$OnSoftInputChangedListener", DoNotGenerateAcw=true)]
		internal class IOnSoftInputChangedListenerInvoker : global::Java.Lang.Object, IOnSoftInputChangedListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/KeyboardUtils$OnSoftInputChangedListener", typeof (IOnSoftInputChangedListenerInvoker));

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, which may be a concrete
			/// implementation, unlike the static interface class below.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Uses the instance's own class rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnSoftInputChangedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnSoftInputChangedListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle that is not an instance of the
			/// listener interface throws InvalidCastException and is never wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.blankj.utilcode.util.KeyboardUtils.OnSoftInputChangedListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference and zeroes it, so a second Dispose does not delete
			/// it twice; the base then releases the instance handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnSoftInputChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it outlives the current JNI frame; the local copy is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Native callback delegate, built on first request and reused afterwards.
			/// </summary>
			static Delegate? cb_onSoftInputChanged_I;
#pragma warning disable 0169
			static Delegate GetOnSoftInputChanged_IHandler ()
			{
				if (cb_onSoftInputChanged_I == null)
					cb_onSoftInputChanged_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnSoftInputChanged_I);
				return cb_onSoftInputChanged_I;
			}

			/// <summary>
			/// Entry point from Java: finds the managed peer for the calling object without taking
			/// ownership of its handle, then forwards the int unchanged.
			/// </summary>
			static void n_OnSoftInputChanged_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				IOnSoftInputChangedListener __this = global::Java.Lang.Object.GetObject<IOnSoftInputChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnSoftInputChanged (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID resolved lazily on the first call against the concrete class_ref, then
			/// reused for this instance.
			/// </summary>
			IntPtr id_onSoftInputChanged_I;
			public unsafe void OnSoftInputChanged (int p0)
			{
				if (id_onSoftInputChanged_I == IntPtr.Zero)
					id_onSoftInputChanged_I = JNIEnv.GetMethodID (class_ref, "onSoftInputChanged", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A virtual Java call on the wrapped object, so the Java implementation's override
				// runs.
				JNIEnv.CallVoidMethod  (Handle, id_onSoftInputChanged_I, __args);
			}

		}

		/// <summary>
		/// Carries the int from the callback to C# event handlers unchanged.
		/// </summary>
		public class SoftInputChangedEventArgs : global::System.EventArgs {
		    public SoftInputChangedEventArgs (int p0) {
		        this.p0 = p0;
		    }
		    
		    int p0;
		    public int P0 {
		        get { return p0; }
		    }
		}

		/// <summary>
		/// Registered under a separate Java class name so that Java can hold and call this
		/// managed-backed object as a listener.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/blankj/utilcode/util/KeyboardUtils_OnSoftInputChangedListenerImplementor")]
		internal sealed class IOnSoftInputChangedListenerImplementor : global::Java.Lang.Object, IOnSoftInputChangedListener {

			/// <summary>
			/// Passed as the sender argument of every event raised by this object.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance allocates the Java object, the base takes ownership of its local
			/// reference, and FinishCreateInstance then runs the Java "()V" constructor on that
			/// handle.
			/// </summary>
			public IOnSoftInputChangedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/blankj/utilcode/util/KeyboardUtils_OnSoftInputChangedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public field that may be null; when it is null, callbacks are ignored.
			/// </summary>
			public global::System.EventHandler<global::Com.Blankj.Utilcode.Util.KeyboardUtils.SoftInputChangedEventArgs>? Handler;
			public void OnSoftInputChanged (int p0)
			{
				// The handler is read into a local first, so the null check and the invocation use
				// the same delegate even if the field changes in between.
				global::System.EventHandler<global::Com.Blankj.Utilcode.Util.KeyboardUtils.SoftInputChangedEventArgs>? __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Blankj.Utilcode.Util.KeyboardUtils.SoftInputChangedEventArgs (p0));
			}
			/// <summary>
			/// Reports true when no handler is attached, for example after every subscriber has
			/// been removed.
			/// </summary>
			internal static bool __IsEmpty (IOnSoftInputChangedListenerImplementor value)
			{
				if (value.Handler == null)
					return true;
				return false;
			}
		}

		/// <summary>
		/// The third argument names the invoker type used when a Java object implementing this
		/// interface must be wrapped in C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/blankj/utilcode/util/KeyboardUtils$OnSoftInputChangedListener", "", "Com.Blankj.Utilcode.Util.KeyboardUtils/IOnSoftInputChangedListenerInvoker")]
		public interface IOnSoftInputChangedListener : IJavaObject {

			/// <summary>
			/// The connector names the handler getter in the invoker and the assembly that holds
			/// it; renaming either breaks the binding of this callback.
			/// </summary>
			[global::Android.Runtime.Register ("onSoftInputChanged", "(I)V", "GetOnSoftInputChanged_IHandler:Com.Blankj.Utilcode.Util.KeyboardUtils/IOnSoftInputChangedListenerInvoker, Elmedex.ConEx.Bindings.UtilCode.Droid")]
			void OnSoftInputChanged (int p0);

		}
	}
}
