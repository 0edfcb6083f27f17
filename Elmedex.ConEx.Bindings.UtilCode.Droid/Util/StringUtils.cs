/*
 * Exposes static string helpers from a Java StringUtils class to C# by forwarding each call
 * through JNI. Every bound method turns its arguments into JNI local references, packs them into a
 * stack-allocated argument array, and invokes the Java static method through the shared _members
 * table, keyed by name and JNI signature. Each method then frees those references in a finally
 * block. Overloads that take C# strings wrap them in Java.Lang.String objects and delegate to the
 * ICharSequence overloads. Methods that return a string copy the Java result into a managed
 * string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Blankj.Utilcode.Util {
	/// <summary>
	/// Maps this managed type onto the existing Java class by its JNI name; DoNotGenerateAcw means
	/// no Java callable wrapper is produced, so the Java class itself is used at runtime.
	/// </summary>
	[Register ("com/blankj/utilcode/util/StringUtils", DoNotGenerateAcw=true)]
	public sealed class StringUtils : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle held by _members; new hides the base member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members to the base Java.Lang.Object machinery, so member lookups
		/// resolve against this Java class and not a base class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle that _members was built for, hidden from the debugger and
		/// IntelliSense like its neighbours.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with _members, paired with ThresholdClass above.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the handle is taken over or
		/// copied. It is internal, and the class has only static methods, so callers never
		/// construct it directly.
		/// </summary>
		internal StringUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type and shared by all methods; every invocation looks up its Java method
		/// through this object by a "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/StringUtils", typeof (StringUtils));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='equals' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='java.lang.CharSequence']]"
		[Register ("equals", "(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)Z", "")]
		public static unsafe bool Equals (global::Java.Lang.ICharSequence? p0, global::Java.Lang.ICharSequence? p1)
		{
			// Each argument becomes a JNI local reference that this method owns, which is why the
			// finally block must delete it.
			var __dalvikP0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			var __dalvikP1 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p1);
			try {
				// The argument array lives on the stack and is sized to the Java parameter count;
				// it is only valid during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (__dalvikP0);
				__args [1] = new JniArgumentValue (__dalvikP1);
				// The key is the Java method name followed by its JNI descriptor and must match
				// the Register attribute exactly, or the lookup fails at runtime.
				bool __rm = _members.StaticMethods.InvokeBooleanMethod ("equals.(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				// Deleting the local references in finally runs even if the Java call throws, so
				// repeated calls do not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dalvikP0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dalvikP1);
				// Keeps the managed wrappers reachable until the Java call has returned, so a
				// finalizer cannot release their Java objects mid-call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Each non-null string is wrapped in a Java.Lang.String and null stays null before calling
		/// the ICharSequence overload; for example, Equals("a", null) passes one Java string and
		/// one null reference.
		/// </summary>
		public static bool Equals (string? p0, string? p1)
		{
			var jp0 = p0 == null ? null : new Java.Lang.String (p0);
			var jp1 = p1 == null ? null : new Java.Lang.String (p1);
			var __result = Equals (jp0, jp1);
			var __rsval = __result;
			// Disposing right after the result is read releases the wrappers' Java references now
			// rather than waiting for garbage collection.
			jp0?.Dispose ();
			jp1?.Dispose ();
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='equalsIgnoreCase' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("equalsIgnoreCase", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool EqualsIgnoreCase (string? p0, string? p1)
		{
			// The Java signature takes String rather than CharSequence, so the C# strings go
			// straight to new Java strings, and there is no managed wrapper to keep alive or
			// dispose.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			IntPtr __dalvikP1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (__dalvikP0);
				__args [1] = new JniArgumentValue (__dalvikP1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod ("equalsIgnoreCase.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
				JNIEnv.DeleteLocalRef (__dalvikP1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='isEmpty' and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("isEmpty", "(Ljava/lang/CharSequence;)Z", "")]
		public static unsafe bool IsEmpty (global::Java.Lang.ICharSequence? p0)
		{
			// Same conversion as in Equals: the local reference created here is deleted in the
			// finally block.
			var __dalvikP0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod ("isEmpty.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dalvikP0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Wraps the string so the ICharSequence overload can be reused, then disposes the wrapper
		/// after the boolean is copied out.
		/// </summary>
		public static bool IsEmpty (string? p0)
		{
			var jp0 = p0 == null ? null : new Java.Lang.String (p0);
			var __result = IsEmpty (jp0);
			var __rsval = __result;
			jp0?.Dispose ();
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='isSpace' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isSpace", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsSpace (string? p0)
		{
			// The string argument is converted directly to a Java string, whose local reference
			// this method owns and frees below.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod ("isSpace.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='isTrimEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isTrimEmpty", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsTrimEmpty (string? p0)
		{
			// Follows the same pattern as IsSpace, calling a different Java method with an
			// identical signature shape.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod ("isTrimEmpty.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='length' and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("length", "(Ljava/lang/CharSequence;)I", "")]
		public static unsafe int Length (global::Java.Lang.ICharSequence? p0)
		{
			var __dalvikP0 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				// The Java method returns an int, so the Int32 invoker is used and no reference
				// needs releasing for the result.
				int __rm = _members.StaticMethods.InvokeInt32Method ("length.(Ljava/lang/CharSequence;)I", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dalvikP0);
				GC.KeepAlive (p0);
			}
		}

		public static int Length (string? p0)
		{
			// A null input stays a null reference, so how null is counted is left to the Java
			// side.
			var jp0 = p0 == null ? null : new Java.Lang.String (p0);
			var __result = Length (jp0);
			var __rsval = __result;
			jp0?.Dispose ();
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='lowerFirstLetter' and parameter[1][@type='java.lang.String']]"
		[Register ("lowerFirstLetter", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? LowerFirstLetter (string? p0)
		{
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lowerFirstLetter.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// TransferLocalRef hands the returned local reference to GetString, which copies
				// it into a managed string and deletes it, so the result needs no separate
				// DeleteLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='null2Length0' and parameter[1][@type='java.lang.String']]"
		[Register ("null2Length0", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Null2Length0 (string? p0)
		{
			// Same call shape as LowerFirstLetter: one Java string in, one Java string out and
			// copied back.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("null2Length0.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// Ownership of the returned reference moves to GetString here as well.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='reverse' and parameter[1][@type='java.lang.String']]"
		[Register ("reverse", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Reverse (string? p0)
		{
			// Only the argument reference is freed in finally; the result reference is consumed by
			// GetString.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("reverse.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='toDBC' and parameter[1][@type='java.lang.String']]"
		[Register ("toDBC", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? ToDBC (string? p0)
		{
			// The Java method is looked up by the toDBC name and String-to-String signature given
			// in the Register attribute.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toDBC.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='toSBC' and parameter[1][@type='java.lang.String']]"
		[Register ("toSBC", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? ToSBC (string? p0)
		{
			// Mirrors ToDBC but targets the toSBC method on the Java side.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toSBC.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='StringUtils']/method[@name='upperFirstLetter' and parameter[1][@type='java.lang.String']]"
		[Register ("upperFirstLetter", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? UpperFirstLetter (string? p0)
		{
			// Same String-to-String pattern as the other first-letter helper, differing only in
			// the Java method it calls.
			IntPtr __dalvikP0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__dalvikP0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("upperFirstLetter.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// The returned Java string is copied to a managed string, and its local reference
				// is released by GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__dalvikP0);
			}
		}
		
	}
}
