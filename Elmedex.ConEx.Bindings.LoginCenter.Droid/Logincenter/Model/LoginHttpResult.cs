/*
 * Exposes a Java object that holds a string error code, a string error message and an untyped
 * result, so that managed code can read and write them as properties. Each property getter and
 * setter calls the matching Java method through JNI by name and signature. Strings and objects are
 * converted to and from JNI local references, and every reference the code creates is deleted
 * afterwards. The static n_ methods handle the reverse direction: when Java calls these methods,
 * they find the managed wrapper and forward the call to the virtual property. Both constructors
 * create the Java instance only when no handle has been attached yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model {

	/// <summary>
	/// <para>登陆http请求-Bean </para>
	/// </summary>
	[global::Android.Runtime.Register ("com/lanverix/logincenter/model/LoginHttpResult", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public class LoginHttpResult : global::Java.Lang.Object {
		// Resolves the Java class from its JNI name and caches method IDs keyed by name plus
		// signature. Every property and constructor below goes through this object, so each
		// signature string must match the Java method exactly.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanverix/logincenter/model/LoginHttpResult", typeof (LoginHttpResult));

		internal static IntPtr class_ref {
			get {
				// Gives internal callers the raw class handle from the same cached peer type that
				// the members use.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "In Java.Interop.dll, the Type.GetType() Thunk suppresses warnings about this same issue.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				// Reports this class's handle and managed type as the point where virtual calls
				// switch between Java and managed implementations.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "'GetType ()' preserved by MCW-2093.4")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		// javaReference or leaves it with the caller.
		protected LoginHttpResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Holds one cached marshalling delegate per overridable Java method; each is built by its
		// Get...Handler method on first request and then reused.
		static Delegate? cb_getErrcode;
		static Delegate? cb_setErrcode_Ljava_lang_String_;
		static Delegate? cb_getErrmsg;
		static Delegate? cb_setErrmsg_Ljava_lang_String_;
		static Delegate? cb_getResult;
		static Delegate? cb_setResult_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginHttpResult']/method[@name='getErrcode' and count(parameter)=0]"
		public virtual unsafe string? Errcode {
			// The handler name links the Java getter to GetGetErrcodeHandler, which lets a managed
			// override of Errcode be reached from Java.
			[Register ("getErrcode", "()Ljava/lang/String;", "GetGetErrcodeHandler")]
			get {
				const string __id = "getErrcode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString release the returned local reference after
					// converting it; a null Java string comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setErrcode", "(Ljava/lang/String;)V", "GetSetErrcode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setErrcode.(Ljava/lang/String;)V";
				// The string becomes a local reference, and the finally block deletes it even if
				// the Java setter throws, so repeated sets do not accumulate references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single stack slot holds the one argument; it lives only for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register (".ctor", "()V", "")]
		public unsafe LoginHttpResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when a subclass or the runtime has attached a Java
			// object, and a second instance must not be created then.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() lets a managed subclass be created as its own Java type instead of
			// this class.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The new reference is bound to this wrapper before the Java constructor runs, so
			// calls made back during construction can find it.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginHttpResult']/method[@name='getErrmsg' and count(parameter)=0]"
		public virtual unsafe string? Errmsg {
			[Register ("getErrmsg", "()Ljava/lang/String;", "GetGetErrmsgHandler")]
			get {
				const string __id = "getErrmsg.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setErrmsg", "(Ljava/lang/String;)V", "GetSetErrmsg_Ljava_lang_String_Handler")]
			set {
				const string __id = "setErrmsg.(Ljava/lang/String;)V";
				// Uses the same reference handling as the Errcode setter: create the reference,
				// call the setter, delete the reference in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginHttpResult']/constructor[@name='LoginHttpResult' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='T']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public unsafe LoginHttpResult (string? errcode, string? errmsg, Java.Lang.Object? result) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V";
			IntPtr native_errcode = JNIEnv.NewString (errcode);
			IntPtr native_errmsg = JNIEnv.NewString (errmsg);
			// ToLocalJniHandle yields a zero handle for a null result, so a null payload reaches
			// the Java constructor as null.
			IntPtr native_result = JNIEnv.ToLocalJniHandle (result);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_errcode);
				__args [1] = new JniArgumentValue (native_errmsg);
				__args [2] = new JniArgumentValue (native_result);
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errcode);
				JNIEnv.DeleteLocalRef (native_errmsg);
				JNIEnv.DeleteLocalRef (native_result);
				// Keeps the result wrapper, and with it the Java object it refers to, from being
				// collected until the Java constructor has finished using the handle.
				GC.KeepAlive (result);
			}
		}

		static IntPtr n_GetErrcode (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or creates the managed wrapper for the Java receiver without taking ownership
			// of the caller's reference.
			var __this = Java.Lang.Object.GetObject<Com.Lanverix.Logincenter.Model.LoginHttpResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java receives the new local reference as the return value; the managed property
			// supplies the string, so an override is honoured.
			return JNIEnv.NewString (__this.Errcode);
		}

		static Delegate GetGetErrcodeHandler ()
		{
			if (cb_getErrcode == null)
				cb_getErrcode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrcode);
			return cb_getErrcode;
		}

		static void n_SetErrcode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errcode)
		{
			var __this = Java.Lang.Object.GetObject<Com.Lanverix.Logincenter.Model.LoginHttpResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the argument reference belongs to the Java caller,
			// which still owns it.
			string? errcode = JNIEnv.GetString (native_errcode, JniHandleOwnership.DoNotTransfer);
			__this.Errcode = errcode;
		}

		static Delegate GetSetErrcode_Ljava_lang_String_Handler ()
		{
			if (cb_setErrcode_Ljava_lang_String_ == null)
				cb_setErrcode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrcode_Ljava_lang_String_);
			return cb_setErrcode_Ljava_lang_String_;
		}

		static IntPtr n_GetErrmsg (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Lanverix.Logincenter.Model.LoginHttpResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Mirrors n_GetErrcode for the message: the managed Errmsg value is returned to Java
			// as a new local string reference.
			return JNIEnv.NewString (__this.Errmsg);
		}

		static Delegate GetGetErrmsgHandler ()
		{
			if (cb_getErrmsg == null)
				cb_getErrmsg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrmsg);
			return cb_getErrmsg;
		}

		static void n_SetErrmsg_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errmsg)
		{
			var __this = Java.Lang.Object.GetObject<Com.Lanverix.Logincenter.Model.LoginHttpResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the caller's string without taking ownership, then routes it through the
			// virtual property.
			string? errmsg = JNIEnv.GetString (native_errmsg, JniHandleOwnership.DoNotTransfer);
			__this.Errmsg = errmsg;
		}

		static Delegate GetSetErrmsg_Ljava_lang_String_Handler ()
		{
			if (cb_setErrmsg_Ljava_lang_String_ == null)
				cb_setErrmsg_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrmsg_Ljava_lang_String_);
			return cb_setErrmsg_Ljava_lang_String_;
		}

		static IntPtr n_GetResult (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Lanverix.Logincenter.Model.LoginHttpResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java gets a fresh local reference to the managed result, or zero if the result is
			// null.
			return JNIEnv.ToLocalJniHandle (__this.Result);
		}

		static Delegate GetGetResultHandler ()
		{
			if (cb_getResult == null)
				cb_getResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResult);
			return cb_getResult;
		}

		static void n_SetResult_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			var __this = Java.Lang.Object.GetObject<Com.Lanverix.Logincenter.Model.LoginHttpResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming object is wrapped as a plain Java.Lang.Object, because the managed side
			// has no concrete type for T.
			var result = Java.Lang.Object.GetObject<Java.Lang.Object> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.Result = result;
		}

		static Delegate GetSetResult_Ljava_lang_Object_Handler ()
		{
			if (cb_setResult_Ljava_lang_Object_ == null)
				cb_setResult_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResult_Ljava_lang_Object_);
			return cb_setResult_Ljava_lang_Object_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginHttpResult']/method[@name='getResult' and count(parameter)=0]"
		public virtual unsafe Java.Lang.Object? Result {
			[Register ("getResult", "()Ljava/lang/Object;", "GetGetResultHandler")]
			get {
				const string __id = "getResult.()Ljava/lang/Object;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// T is exposed only as Java.Lang.Object, so callers have to cast or convert
					// the payload to its concrete Java type themselves.
					return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResult", "(Ljava/lang/Object;)V", "GetSetResult_Ljava_lang_Object_Handler")]
			set {
				const string __id = "setResult.(Ljava/lang/Object;)V";
				// A null value becomes a zero handle, which clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java setter has used its handle; otherwise
					// collection could release the object it refers to too early.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
