/*
 * Maps the Java class com/zhy/http/okhttp/callback/Callback onto a managed abstract class so .NET
 * code can receive progress, completion and response events. A Java call reaches a managed
 * override through a static n_ handler, which the runtime finds by the handler name in each
 * Register attribute. The handler looks up the managed peer and calls its virtual method. A
 * managed call goes the other way through _members, which invokes the Java method by name and JNI
 * signature. CallbackInvoker serves Java instances that have no managed subclass, so the abstract
 * OnResponse still reaches their Java implementation.
 */
using Android.Runtime;
using System;
using Com.Zhy.Http.Okhttp.Builder;
using Com.Zhy.Http.Okhttp.Request;
using Java.Interop;

namespace Com.Zhy.Http.Okhttp.Callback
{
	/// <summary>
	/// DoNotGenerateAcw means the Java class already exists, so no Java wrapper is emitted for this
	/// type itself; a managed subclass still gets its own.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/zhy/http/okhttp/callback/Callback", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class Callback : global::Java.Lang.Object {

		// Every method and field access below resolves names and JNI signatures through this table
		// for the Java Callback class.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/callback/Callback", typeof (Callback));

		// The class handle belongs to _members, so callers must not delete it.
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType name the Java class and managed type this level stands
		// for. The interop layer compares them with the instance's real type to choose virtual or
		// non-virtual dispatch, which stops a managed override that calls base from looping back
		// into itself.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object; transfer says whether this peer takes over the given
		// reference.
		protected Callback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// StartCreateInstance creates the Java object for the runtime type GetType(), so a managed
		// subclass is backed by its own Java class. SetHandle takes over the returned local
		// reference, and FinishCreateInstance completes construction with the same signature.
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Callback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side made the object first and the runtime is
			// building its managed peer; a second Java object must not be made then.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Created once and held in a static field, so the delegate stays reachable while Java
		// holds the native method registered from it.
		static Delegate cb_inProgress_FJI;
#pragma warning disable 0169
		static Delegate GetInProgress_FJIHandler ()
		{
			if (cb_inProgress_FJI == null)
				cb_inProgress_FJI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFJI_V) n_InProgress_FJI);
			return cb_inProgress_FJI;
		}

		// Entry point for Java's inProgress. It finds the managed peer with DoNotTransfer, since
		// JNI owns that reference, and calls the virtual InProgress so that a managed override
		// runs.
		static void n_InProgress_FJI (IntPtr jnienv, IntPtr native__this, float progress, long total, int id)
		{
			global::Com.Zhy.Http.Okhttp.Callback.Callback __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Callback.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InProgress (progress, total, id);
		}
#pragma warning restore 0169

		// The arguments are packed as float, long, int in that order to match the (FJI)V
		// signature; reordering them would break the JNI call.
		[global::Android.Runtime.Register ("inProgress", "(FJI)V", "GetInProgress_FJIHandler")]
		public virtual unsafe void InProgress (float progress, long total, int id)
		{
			const string __id = "inProgress.(FJI)V";

			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (progress);
			__args [1] = new JniArgumentValue (total);
			__args [2] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onAfter_I;
#pragma warning disable 0169
		static Delegate GetOnAfter_IHandler ()
		{
			if (cb_onAfter_I == null)
				cb_onAfter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnAfter_I);
			return cb_onAfter_I;
		}

		static void n_OnAfter_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Zhy.Http.Okhttp.Callback.Callback __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Callback.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAfter (id);
		}
#pragma warning restore 0169

		// Same pattern as InProgress, with one int argument for onAfter(I)V.
		[global::Android.Runtime.Register ("onAfter", "(I)V", "GetOnAfter_IHandler")]
		public virtual unsafe void OnAfter (int id)
		{
			const string __id = "onAfter.(I)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// The getter takes ownership of the returned local reference. The setter makes a temporary
		// local reference and deletes it in finally even if SetValue throws, because the Java
		// field holds its own reference. A null value becomes IntPtr.Zero and stores null.
		[global::Android.Runtime.Register ("CALLBACK_DEFAULT")]
		public static global::Com.Zhy.Http.Okhttp.Callback.Callback CallbackDefault {
			get {
				var v = _members.StaticFields.GetObjectValue ("CALLBACK_DEFAULT.Lcom/zhy/http/okhttp/callback/Callback;");
				return global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Callback.Callback> (v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("CALLBACK_DEFAULT.Lcom/zhy/http/okhttp/callback/Callback;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_onResponse_Ljava_lang_Object_I;
#pragma warning disable 0169
		static Delegate GetOnResponse_Ljava_lang_Object_IHandler ()
		{
			if (cb_onResponse_Ljava_lang_Object_I == null)
				cb_onResponse_Ljava_lang_Object_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnResponse_Ljava_lang_Object_I);
			return cb_onResponse_Ljava_lang_Object_I;
		}

		static void n_OnResponse_Ljava_lang_Object_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Zhy.Http.Okhttp.Callback.Callback __this = global::Java.Lang.Object.GetObject<global::Com.Zhy.Http.Okhttp.Callback.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 arrives as a plain java.lang.Object because the Java class is generic in T, so
			// overrides must convert it themselves.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResponse (p0, p1);
		}
#pragma warning restore 0169

		// Every managed subclass must handle the response object p0 together with the int p1.
		[global::Android.Runtime.Register ("onResponse", "(Ljava/lang/Object;I)V", "GetOnResponse_Ljava_lang_Object_IHandler")]
		public abstract void OnResponse (global::Java.Lang.Object p0, int p1);

	}

	/// <summary>
	/// Wraps a Java Callback instance whose class has no managed counterpart.
	/// </summary>
	[global::Android.Runtime.Register ("com/zhy/http/okhttp/callback/Callback", DoNotGenerateAcw=true)]
	internal class CallbackInvoker : global::Com.Zhy.Http.Okhttp.Callback.Callback {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/zhy/http/okhttp/callback/Callback", typeof (CallbackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public CallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::Android.Runtime.Register ("onResponse", "(Ljava/lang/Object;I)V", "GetOnResponse_Ljava_lang_Object_IHandler")]
		public override unsafe void OnResponse (global::Java.Lang.Object p0, int p1)
		{
			const string __id = "onResponse.(Ljava/lang/Object;I)V";

			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// InvokeAbstractVoidMethod dispatches virtually, so the Java object's own
				// onResponse runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);

				// KeepAlive keeps the managed p0 reachable until the Java call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
