/*
 * Exposes the static methods of the Java class registered as EncodeUtils to C# through JNI,
 * covering Base64, HTML and URL encoding and decoding. Each wrapper turns its managed arguments
 * into JNI local references and places them in a stack-allocated argument array. It then invokes
 * the static Java method by name and signature through the shared _members table, converts the
 * returned local reference back to a managed value, and releases its own input references in a
 * finally block. HtmlDecode and the string overload of HtmlEncode are managed helpers built on the
 * CharSequence wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Blankj.Utilcode.Util {
  [Register ("com/blankj/utilcode/util/EncodeUtils", DoNotGenerateAcw = true)]
  public sealed partial class EncodeUtils : Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class lookup and method cache that every static call in this class shares;
		/// the class name here must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/EncodeUtils", typeof (EncodeUtils));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference; transfer tells the base class whether
		/// this wrapper takes ownership of the handle.
		/// </summary>
		internal EncodeUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("base64Decode", "([B)[B", "")]
		public static unsafe byte[] Base64Decode (byte[] p0)
		{
			// NewArray copies the managed bytes into a new Java byte array, so the Java method
			// works on that copy rather than on p0 itself.
			IntPtr nativeInput = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				// The lookup key is the method name joined to its JNI signature, and it must match
				// the Register attribute exactly for the intended overload to be found.
				var result = _members.StaticMethods.InvokeObjectMethod ("base64Decode.([B)[B", args);
				// TransferLocalRef lets GetArray free the returned local reference after copying
				// the Java array into a new managed byte[].
				return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Any changes Java made to its copy are written back into p0 before the local
				// reference is freed; when p0 is null, both steps are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (nativeInput, p0);
					JNIEnv.DeleteLocalRef (nativeInput);
				}
				// Keeps p0 reachable until the copy-back above has finished.
				GC.KeepAlive (p0);
			}
		}

		[Register ("base64Decode", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] Base64Decode (string p0)
		{
			// Creates a Java string local reference from p0 for the call.
			IntPtr nativeInput = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("base64Decode.(Ljava/lang/String;)[B", args);
				return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The input reference is released whether the call returns or throws.
				JNIEnv.DeleteLocalRef (nativeInput);
			}
		}

		[Register ("base64Encode", "([B)[B", "")]
		public static unsafe byte[] Base64Encode (byte[] p0)
		{
			IntPtr nativeInput = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("base64Encode.([B)[B", args);
				return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (nativeInput, p0);
					JNIEnv.DeleteLocalRef (nativeInput);
				}
				GC.KeepAlive (p0);
			}
		}

		[Register ("base64Encode", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] Base64Encode (string p0)
		{
			IntPtr nativeInput = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("base64Encode.(Ljava/lang/String;)[B", args);
				return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (nativeInput);
			}
		}

		/// <summary>
		/// Handles the array exactly as Base64Encode(byte[]) does, but Java returns a string, which
		/// GetString converts and frees.
		/// </summary>
		[Register ("base64Encode2String", "([B)Ljava/lang/String;", "")]
		public static unsafe string Base64Encode2String (byte[] p0)
		{
			IntPtr nativeInput = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("base64Encode2String.([B)Ljava/lang/String;", args);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (nativeInput, p0);
					JNIEnv.DeleteLocalRef (nativeInput);
				}
				GC.KeepAlive (p0);
			}
		}

		[Register ("htmlDecode", "(Ljava/lang/String;)Ljava/lang/CharSequence;", "")]
		public static unsafe Java.Lang.ICharSequence HtmlDecodeFormatted (string p0)
		{
			IntPtr nativeInput = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("htmlDecode.(Ljava/lang/String;)Ljava/lang/CharSequence;", args);
				// Ownership of the returned local reference passes to the managed wrapper that
				// GetObject produces.
				return Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeInput);
			}
		}

		public static string HtmlDecode(string s)
		{
			// Calls the JNI wrapper, which returns the Java CharSequence instead of a managed
			// string.
			var formatted = HtmlDecodeFormatted(s);

			// The null-conditional operator returns null when Java gives back no CharSequence,
			// instead of throwing.
			return formatted?.ToString();
		}

		[Register ("htmlEncode", "(Ljava/lang/CharSequence;)Ljava/lang/String;", "")]
		public static unsafe string HtmlEncode (Java.Lang.ICharSequence p0)
		{
			// ToLocalJniHandle creates a local reference for the CharSequence, and the finally
			// block frees it.
			IntPtr nativeInput = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("htmlEncode.(Ljava/lang/CharSequence;)Ljava/lang/String;", args);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeInput);
				// Keeps p0's Java peer alive until the call and the reference cleanup are done.
				GC.KeepAlive (p0);
			}
		}

		public static string HtmlEncode(string s)
		{
			// Wraps the managed string in a Java string so the CharSequence overload can take it;
			// a null input is passed on as null.
			var java = s == null ? null : new Java.Lang.String (s);

			var encoded = HtmlEncode (java);

			// Disposing releases the temporary Java string, which is safe here because the encoded
			// result has already been converted to a managed string.
			java?.Dispose();

			return encoded;
		}

		[Register ("urlDecode", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string UrlDecode (string p0)
		{
			IntPtr nativeInput = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("urlDecode.(Ljava/lang/String;)Ljava/lang/String;", args);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeInput);
			}
		}

		[Register ("urlDecode", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string UrlDecode (string p0, string p1)
		{
			IntPtr nativeInput = JNIEnv.NewString (p0);
			// The second Java String parameter receives p1, the charset name, as its own local
			// reference.
			IntPtr nativeCharset = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (nativeInput);
				args [1] = new JniArgumentValue (nativeCharset);
				var result = _members.StaticMethods.InvokeObjectMethod ("urlDecode.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", args);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeInput);
				// Both local references are freed in finally, so neither leaks if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (nativeCharset);
			}
		}

		[Register ("urlEncode", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string UrlEncode (string p0)
		{
			IntPtr nativeInput = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeInput);
				var result = _members.StaticMethods.InvokeObjectMethod ("urlEncode.(Ljava/lang/String;)Ljava/lang/String;", args);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeInput);
			}
		}

		[Register ("urlEncode", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string UrlEncode (string p0, string p1)
		{
			IntPtr nativeInput = JNIEnv.NewString (p0);
			// The charset argument p1 becomes the second JNI argument, in the same order as the
			// registered signature.
			IntPtr nativeCharset = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (nativeInput);
				args [1] = new JniArgumentValue (nativeCharset);
				var result = _members.StaticMethods.InvokeObjectMethod ("urlEncode.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", args);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeInput);
				// The charset reference is released along with the input reference.
				JNIEnv.DeleteLocalRef (nativeCharset);
			}
		}
    }
}
