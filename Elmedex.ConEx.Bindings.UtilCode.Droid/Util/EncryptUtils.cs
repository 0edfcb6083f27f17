/*
 * Exposes the static routines of one Java class to C# through JNI. Each static method turns its
 * managed arguments into JNI local references and fills a stack-allocated argument block in the
 * order the Java signature lists them. It then invokes the Java method through the shared _members
 * table, using a key built from the method's name and signature, and converts the returned Java
 * array or string into a new managed value. Each finally block copies Java byte arrays back into
 * the caller's arrays, deletes every local reference the method created, and keeps managed
 * arguments reachable until the call has ended. No instance state is used; instances exist only
 * when the runtime wraps an existing Java reference.
 */
using System;

namespace Com.Blankj.Utilcode.Util
{
	/// <summary>
	/// Ties this sealed type to the Java class named in the attribute. DoNotGenerateAcw=true tells
	/// the Xamarin.Android build not to emit a Java callable wrapper, because the Java class
	/// already exists in the bound library and is only called from C#, never subclassed. Deriving
	/// from Java.Lang.Object lets the runtime wrap Java references of this class, although every
	/// public member below is static and needs no instance.
	/// </summary>
	[global::Android.Runtime.Register ("com/blankj/utilcode/util/EncryptUtils", DoNotGenerateAcw=true)]
	public sealed class EncryptUtils : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, read from _members each time it is asked for. The new
		/// modifier hides the base member of the same name, so code inside this type gets this
		/// class's handle rather than an inherited one. The value is the same one ThresholdClass
		/// returns further down.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Forwards to the Java static method decrypt3DES and returns its result as a new managed
		/// byte array. The JNI signature reads byte[], byte[], String, byte[] in and byte[] out, so
		/// the four values go into argument slots 0 to 3 in exactly that order. Every method below
		/// repeats these steps, with only the key and the slot contents changing. A change to this
		/// marshaling pattern therefore has to be made in each method separately.
		/// </summary>
		[global::Android.Runtime.Register ("decrypt3DES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] Decrypt3DES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			// Lookup key made of the Java method name, a dot, then its JNI signature.
			// InvokeObjectMethod resolves the static method from this text, so it must match the
			// Java declaration character for character. A wrong descriptor is not caught at build
			// time; it only shows up when the call is made.
			const string __id = "decrypt3DES.([B[BLjava/lang/String;[B)[B";
			// NewArray makes a Java byte array holding a copy of the managed bytes and returns a
			// JNI local reference to it. The Java method sees only these copies, never the managed
			// arrays themselves.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			// The transformation string becomes a new Java string. Its local reference is released
			// in the finally block without the null check the arrays get.
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			// All four local references exist before the try begins, so the finally block can
			// release them whether the call returns normally or throws.
			try {
				// stackalloc puts the argument block on this method's stack, so it needs no heap
				// allocation and disappears on return. Its length, 4, must equal the number of
				// parameters in the Java signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				// Slot order follows the signature, not the C# parameter names: slot 0 is the
				// first [B, slot 1 the second [B, slot 2 the Ljava/lang/String; and slot 3 the
				// last [B. Swapping the two array slots would still reach a Java method that takes
				// two byte arrays, but the method would receive data as key and key as data.
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				// Makes the static call through the shared _members table. If the call throws, the
				// finally block below still runs its copy-backs and deletes before the exception
				// leaves this method.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands ownership of the returned local reference to GetArray.
				// GetArray builds a new managed byte[] of the element type asked for, copies the
				// Java bytes into it and releases the reference, so the result needs no separate
				// delete.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copy-back runs only for non-null managed arrays, since otherwise there is no
				// destination. CopyArray writes the Java array's current bytes into the caller's
				// array, so if the Java side changed its copy of data, the caller's data shows
				// that change after return.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					// The delete has to come after CopyArray: once the local reference is deleted,
					// its handle can no longer be read.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				// Java strings cannot be modified, so nothing is copied back here; the reference
				// is only released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				// Keeps each managed array reachable up to this point, after the copy-backs above
				// have written into it.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Same marshaling as Decrypt3DES, aimed at the Java method decryptAES. The descriptor is
		/// identical, so data, key, transformation and iv fill slots 0 to 3 in the same order, and
		/// the byte[] result returns through GetArray. Because the two methods share a descriptor,
		/// only the name part of the key tells them apart.
		/// </summary>
		[global::Android.Runtime.Register ("decryptAES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptAES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			// Only the text before the dot differs from the key in Decrypt3DES. The text after it
			// is the same, so the slot layout below is the same too.
			const string __id = "decryptAES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned array is a fresh managed copy that belongs to the caller. Changing
				// it later has no effect on anything held on the Java side.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Passes data to decryptBase64AES as raw bytes and does no text handling of its own, so
		/// the meaning of those bytes is decided entirely by the Java method. The argument layout
		/// and cleanup match DecryptAES, and the output comes back as a byte[] through GetArray.
		/// </summary>
		[global::Android.Runtime.Register ("decryptBase64AES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptBase64AES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "decryptBase64AES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// native_data was built from data, so both have the same length, and the copy-back
				// in the finally block maps them byte for byte. The returned array is separate and
				// takes whatever length the Java result has.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to decryptBase64DES using the four-argument layout of DecryptDES: data and key
		/// arrays in slots 0 and 1, the transformation string in slot 2 and iv in slot 3. Every
		/// non-null array argument is copied back after the call, even though the method's output
		/// is the separate returned byte[].
		/// </summary>
		[global::Android.Runtime.Register ("decryptBase64DES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptBase64DES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "decryptBase64DES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetArray is given typeof(byte) because the return part of the descriptor after
				// the closing parenthesis is [B, an array of Java bytes.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to decryptBase64RSA. Its descriptor, ([B[BZLjava/lang/String;)[B, puts a
		/// boolean third: slot 2 gets isPublicKey and slot 3 the transformation. The symmetric
		/// methods above use the opposite order, with the string third and an iv array fourth.
		/// There is no iv here, so only three local references are created and cleaned up.
		/// </summary>
		[global::Android.Runtime.Register ("decryptBase64RSA", "([B[BZLjava/lang/String;)[B", "")]
		public static unsafe byte[] DecryptBase64RSA (byte[] data, byte[] key, bool isPublicKey, string transformation)
		{
			// Z in the descriptor is the JNI code for a Java boolean, which must line up with the
			// bool placed in slot 2.
			const string __id = "decryptBase64RSA.([B[BZLjava/lang/String;)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				// A bool goes over by value as a jboolean, so it needs no local reference and has
				// nothing to release in the finally block.
				__args [2] = new global::Java.Interop.JniArgumentValue (isPublicKey);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_transformation);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				// Only data and key are kept alive. isPublicKey is a plain value, and
				// transformation has already been converted into a Java string.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Forwards to decryptBase64_3DES with the same slot layout and cleanup as Decrypt3DES. The
		/// underscore in the managed name matches the Java name written in the key below. A Java
		/// method spelled without it would be a different lookup, so the key must keep the
		/// underscore exactly as shown.
		/// </summary>
		[global::Android.Runtime.Register ("decryptBase64_3DES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptBase64_3DES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "decryptBase64_3DES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// As in the other byte-returning methods, the Java result is copied into a new
				// managed array and its reference is released by GetArray.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to decryptDES, using the same layout as Decrypt3DES: two byte arrays, the
		/// transformation string, then iv. The result is copied into a new managed byte array, and
		/// any non-null argument array gets the Java side's bytes written back before its reference
		/// is deleted.
		/// </summary>
		[global::Android.Runtime.Register ("decryptDES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptDES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "decryptDES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				// When the caller passes a null iv, both the copy-back and the delete are skipped.
				// data and key follow the same rule in their own checks above.
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Like DecryptDES, except that data is a C# string. NewString converts it, and the
		/// descriptor therefore begins with Ljava/lang/String; for slot 0 instead of [B. key,
		/// transformation and iv keep slots 1 to 3, and the result is still a byte[] read through
		/// GetArray.
		/// </summary>
		[global::Android.Runtime.Register ("decryptHexString3DES", "(Ljava/lang/String;[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptHexString3DES (string data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "decryptHexString3DES.(Ljava/lang/String;[BLjava/lang/String;[B)[B";
			// data is turned into a Java string rather than an array; the managed side does not
			// parse or check its characters.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The data reference is deleted without a null check and with no copy-back, since
				// a string argument cannot be changed by the Java side. For the same reason data
				// does not appear in the KeepAlive calls below.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				// Only the two managed arrays, key and iv, are kept alive; data and transformation
				// were strings.
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// String-data counterpart of DecryptAES, forwarding to decryptHexStringAES. Slot 0 carries
		/// a Java string made from data, slots 1 to 3 carry key, transformation and iv, and the
		/// Java byte array that comes back becomes a new managed byte[].
		/// </summary>
		[global::Android.Runtime.Register ("decryptHexStringAES", "(Ljava/lang/String;[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptHexStringAES (string data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "decryptHexStringAES.(Ljava/lang/String;[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Unconditional release of the data string's reference, matching
				// DecryptHexString3DES. Only key and iv get copy-back, because they are the only
				// managed arrays.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to decryptHexStringDES with the same argument handling as DecryptHexString3DES
		/// and DecryptHexStringAES. The three methods differ only in the Java name inside the key,
		/// so a change to their argument order must be made in all three.
		/// </summary>
		[global::Android.Runtime.Register ("decryptHexStringDES", "(Ljava/lang/String;[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] DecryptHexStringDES (string data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "decryptHexStringDES.(Ljava/lang/String;[BLjava/lang/String;[B)[B";
			// NewString makes a fresh Java string, owned by this method until the finally block
			// deletes it.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Combines the string-data handling of DecryptHexStringDES with the RSA slot order: slot 0
		/// a Java string, slot 1 the key array, slot 2 a boolean and slot 3 the transformation. key
		/// is the only managed array, so it is the only value copied back and kept alive.
		/// </summary>
		[global::Android.Runtime.Register ("decryptHexStringRSA", "(Ljava/lang/String;[BZLjava/lang/String;)[B", "")]
		public static unsafe byte[] DecryptHexStringRSA (string data, byte[] key, bool isPublicKey, string transformation)
		{
			const string __id = "decryptHexStringRSA.(Ljava/lang/String;[BZLjava/lang/String;)[B";
			// This string reference and the transformation's are the two that must always be
			// released, whatever the call's outcome.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (isPublicKey);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_transformation);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Both strings are released without a null check, and nothing is copied back for
				// them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				// isPublicKey is a value type and both strings are already converted, so key alone
				// needs to stay reachable.
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Byte-array form of the RSA decrypt call, forwarding to decryptRSA. The slot layout is
		/// the same as in DecryptBase64RSA: data, key, the isPublicKey boolean, then
		/// transformation. Both arrays get copy-back, and the result is a new managed byte array.
		/// </summary>
		[global::Android.Runtime.Register ("decryptRSA", "([B[BZLjava/lang/String;)[B", "")]
		public static unsafe byte[] DecryptRSA (byte[] data, byte[] key, bool isPublicKey, string transformation)
		{
			const string __id = "decryptRSA.([B[BZLjava/lang/String;)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				// The bool sits between the key array and the string, as the Z in the descriptor
				// requires; moving it would no longer match the signature in the key.
				__args [2] = new global::Java.Interop.JniArgumentValue (isPublicKey);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_transformation);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Forwards to encrypt3DES and mirrors Decrypt3DES step for step: the same descriptor, the
		/// same four slots and the same cleanup. Only the Java name differs, so data, key and iv
		/// each get the Java side's bytes written back, while the ciphertext arrives as a separate
		/// new byte array.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt3DES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] Encrypt3DES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encrypt3DES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Once GetArray returns, the Java result reference is gone; only the managed copy
				// remains.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encrypt3DES2Base64. Its descriptor is the same as Encrypt3DES's, including
		/// the [B return type, so the output comes back as a byte array rather than a string. Any
		/// text encoding is left to the Java side, and the caller receives those bytes unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt3DES2Base64", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] Encrypt3DES2Base64 (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encrypt3DES2Base64.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is read with GetArray because the descriptor returns [B; GetString
				// would not match the type the Java method returns.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encrypt3DES2HexString. The inputs are laid out as in Encrypt3DES, but the
		/// descriptor ends in Ljava/lang/String;, so the result is read as a managed string instead
		/// of a byte array. The argument cleanup is unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt3DES2HexString", "([B[BLjava/lang/String;[B)Ljava/lang/String;", "")]
		public static unsafe string Encrypt3DES2HexString (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encrypt3DES2HexString.([B[BLjava/lang/String;[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString takes ownership of the returned local reference through
				// TransferLocalRef, builds the managed string and releases the reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				// Cleanup is identical to the byte-returning methods, since only the result type
				// differs.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encryptAES with the four-argument symmetric layout of EncryptDES and
		/// Encrypt3DES. The method reads the key as a separate lookup text, so renaming this C#
		/// method does not change which Java method is called.
		/// </summary>
		[global::Android.Runtime.Register ("encryptAES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] EncryptAES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			// The key's name part is encryptAES; the part after the dot is shared by most of the
			// symmetric methods in this type.
			const string __id = "encryptAES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A new managed byte array is built from the returned Java array; nothing in it
				// refers back to the Java object.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encryptAES2Base64. Like Encrypt3DES2Base64, it declares a byte-array return,
		/// so it hands back bytes, and the argument layout matches EncryptAES exactly.
		/// </summary>
		[global::Android.Runtime.Register ("encryptAES2Base64", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] EncryptAES2Base64 (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encryptAES2Base64.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encryptAES2HexString, whose descriptor returns a Java string. The result is
		/// therefore built by GetString, while data, key and iv are copied back as in every
		/// array-taking method.
		/// </summary>
		[global::Android.Runtime.Register ("encryptAES2HexString", "([B[BLjava/lang/String;[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptAES2HexString (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encryptAES2HexString.([B[BLjava/lang/String;[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned string reference is released by GetString itself, so the finally
				// block has no entry for it.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encryptDES with the layout shared by all symmetric methods here: data and
		/// key byte arrays, the transformation string, then iv. Cleanup copies each non-null array
		/// back, deletes the local references, then keeps the arrays reachable.
		/// </summary>
		[global::Android.Runtime.Register ("encryptDES", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] EncryptDES (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encryptDES.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned ciphertext array is owned by the caller and is independent of data.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encryptDES2Base64 with a byte-array return, matching the 2Base64 methods for
		/// 3DES and AES in argument order and cleanup.
		/// </summary>
		[global::Android.Runtime.Register ("encryptDES2Base64", "([B[BLjava/lang/String;[B)[B", "")]
		public static unsafe byte[] EncryptDES2Base64 (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encryptDES2Base64.([B[BLjava/lang/String;[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encryptDES2HexString and, like the other 2HexString methods, reads the Java
		/// string result with GetString. Its inputs are the same four as EncryptDES.
		/// </summary>
		[global::Android.Runtime.Register ("encryptDES2HexString", "([B[BLjava/lang/String;[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptDES2HexString (byte[] data, byte[] key, string transformation, byte[] iv)
		{
			const string __id = "encryptDES2HexString.([B[BLjava/lang/String;[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewArray (iv);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_transformation);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_iv);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// As with the other string results, the returned reference's ownership passes to
				// GetString through TransferLocalRef.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				if (iv != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_iv, iv);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (iv);
			}
		}

		/// <summary>
		/// Forwards to encryptHmacMD5. The descriptor ([B[B)[B takes two byte arrays and returns
		/// one, so there is no transformation, no iv and no boolean. data fills slot 0 and key slot
		/// 1, and the result is copied into a new managed byte array.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacMD5", "([B[B)[B", "")]
		public static unsafe byte[] EncryptHmacMD5 (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacMD5.([B[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				// The argument block has two slots here, matching the two parameters in the
				// descriptor; the four-slot size used above would not fit this signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The copy-back pattern is the same as in the cipher methods, applied to just data
				// and key.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Forwards to encryptHmacMD5ToString with two byte arrays. The descriptor returns a Java
		/// string, which is read with GetString, while the inputs are handled as in EncryptHmacMD5.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacMD5ToString", "([B[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacMD5ToString (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacMD5ToString.([B[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converting the result to a managed string also releases its local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// String overload of EncryptHmacMD5ToString, chosen when both arguments are C# strings.
		/// Both values become Java strings and the descriptor says String, String in and String
		/// out. A call with two bare null literals matches both overloads equally and does not
		/// compile without a cast.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacMD5ToString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacMD5ToString (string data, string key)
		{
			const string __id = "encryptHmacMD5ToString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			// data and key both become new Java strings; neither has an array form in this
			// overload.
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both references are released without a null check. Nothing is copied back or
				// kept alive, because the managed strings are not touched after conversion.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Forwards to encryptHmacSHA1, with the same two-array layout, two-slot block and
		/// byte-array result as EncryptHmacMD5. Only the Java name in the key differs.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA1", "([B[B)[B", "")]
		public static unsafe byte[] EncryptHmacSHA1 (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA1.([B[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Byte-array overload that forwards to encryptHmacSHA1ToString. Inputs are passed and
		/// copied back as in EncryptHmacSHA1, and the output is read as a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA1ToString", "([B[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA1ToString (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA1ToString.([B[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// String overload of EncryptHmacSHA1ToString. Both arguments are converted with NewString,
		/// and both references are deleted unconditionally afterwards. It shares the Java name with
		/// the byte-array overload, and the descriptor in the key selects which Java overload runs.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA1ToString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA1ToString (string data, string key)
		{
			const string __id = "encryptHmacSHA1ToString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Forwards to encryptHmacSHA224, using two array arguments and a byte-array result. The
		/// cleanup order is the same as in the other HMAC methods: copy back, delete, then keep
		/// alive.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA224", "([B[B)[B", "")]
		public static unsafe byte[] EncryptHmacSHA224 (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA224.([B[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Byte-array overload for encryptHmacSHA224ToString. data and key go in as arrays and come
		/// back with any Java-side changes, and the result is a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA224ToString", "([B[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA224ToString (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA224ToString.([B[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// All-string overload for encryptHmacSHA224ToString. It is distinguished from the
		/// byte-array overload by the ([B[B) versus (Ljava/lang/String;Ljava/lang/String;) part of
		/// the key.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA224ToString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA224ToString (string data, string key)
		{
			const string __id = "encryptHmacSHA224ToString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Forwards to encryptHmacSHA256. The argument handling is unchanged from EncryptHmacMD5,
		/// and only the Java name part of the key selects a different routine.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA256", "([B[B)[B", "")]
		public static unsafe byte[] EncryptHmacSHA256 (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA256.([B[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Byte-array overload for encryptHmacSHA256ToString. The result comes back through
		/// GetString, while both arrays are copied back after the call.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA256ToString", "([B[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA256ToString (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA256ToString.([B[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// String overload for encryptHmacSHA256ToString. Both inputs are turned into Java strings
		/// and their references are always released. A null string argument is converted like any
		/// other string, with no check in this method.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA256ToString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA256ToString (string data, string key)
		{
			const string __id = "encryptHmacSHA256ToString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Forwards to encryptHmacSHA384, using the two-slot array layout shared by the HMAC byte
		/// methods and a new managed byte array for the result.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA384", "([B[B)[B", "")]
		public static unsafe byte[] EncryptHmacSHA384 (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA384.([B[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Byte-array overload for encryptHmacSHA384ToString. It follows EncryptHmacSHA384 except
		/// that the result is read as a string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA384ToString", "([B[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA384ToString (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA384ToString.([B[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// String overload for encryptHmacSHA384ToString, converting and releasing both Java
		/// strings as the other all-string HMAC overloads do.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA384ToString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA384ToString (string data, string key)
		{
			const string __id = "encryptHmacSHA384ToString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Forwards to encryptHmacSHA512. Both arrays are copied to Java, copied back after the
		/// call, then released, and the returned bytes become a new managed array.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA512", "([B[B)[B", "")]
		public static unsafe byte[] EncryptHmacSHA512 (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA512.([B[B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Byte-array overload for encryptHmacSHA512ToString, reading the Java string result with
		/// GetString.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA512ToString", "([B[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA512ToString (byte[] data, byte[] key)
		{
			const string __id = "encryptHmacSHA512ToString.([B[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// String overload for encryptHmacSHA512ToString, the last of the HMAC group. It converts
		/// two strings, makes one call and deletes both references in the finally block.
		/// </summary>
		[global::Android.Runtime.Register ("encryptHmacSHA512ToString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptHmacSHA512ToString (string data, string key)
		{
			const string __id = "encryptHmacSHA512ToString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Forwards to encryptMD2 with a single byte-array argument. The descriptor ([B)[B means
		/// one slot in and a byte array out, so data is the only reference to create, copy back and
		/// release.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD2", "([B)[B", "")]
		public static unsafe byte[] EncryptMD2 (byte[] data)
		{
			const string __id = "encryptMD2.([B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				// One slot, matching the single parameter in the descriptor.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is read the same way as in the multi-argument methods; only the
				// argument count differs.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Byte-array overload for encryptMD2ToString. data fills the only slot and the Java string
		/// result becomes a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD2ToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD2ToString (byte[] data)
		{
			const string __id = "encryptMD2ToString.([B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// String overload for encryptMD2ToString. A bare null literal would be ambiguous between
		/// this overload and the byte[] one, so callers passing null must cast it.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD2ToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD2ToString (string data)
		{
			const string __id = "encryptMD2ToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The single string reference is released unconditionally.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Forwards to encryptMD5 with one byte array. It mirrors EncryptMD2 except for the Java
		/// name in the key.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5", "([B)[B", "")]
		public static unsafe byte[] EncryptMD5 (byte[] data)
		{
			const string __id = "encryptMD5.([B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Takes a Java.IO.File wrapper and, unlike the other methods, creates no new reference for
		/// it. The wrapper's existing handle is passed directly, or IntPtr.Zero when filePath is
		/// null, so the finally block has nothing to delete. Only the byte-array result needs
		/// converting.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5File", "(Ljava/io/File;)[B", "")]
		public static unsafe byte[] EncryptMD5File (global::Java.IO.File filePath)
		{
			const string __id = "encryptMD5File.(Ljava/io/File;)[B";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Casting to Java.Lang.Object reads the Handle of the peer the caller already
				// holds. That handle stays owned by filePath, which is why it is kept alive below
				// rather than deleted.
				__args [0] = new global::Java.Interop.JniArgumentValue ((filePath == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filePath).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps the File wrapper reachable until the Java call returns, so the handle
				// passed in slot 0 stays valid for the whole call.
				global::System.GC.KeepAlive (filePath);
			}
		}

		/// <summary>
		/// Path-string overload of EncryptMD5File. Here the path is converted to a new Java string,
		/// so, unlike the File overload, there is a local reference to release afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5File", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] EncryptMD5File (string filePath)
		{
			const string __id = "encryptMD5File.(Ljava/lang/String;)[B";
			// The string reference created here is the one deleted in the finally block.
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filePath);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Released whether the call returned or threw; there is no managed array to copy
				// back.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		/// <summary>
		/// File overload of encryptMD5File2String. It passes the peer handle as EncryptMD5File does
		/// and reads the result as a string, so its only cleanup is keeping filePath alive.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5File2String", "(Ljava/io/File;)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD5File2String (global::Java.IO.File filePath)
		{
			const string __id = "encryptMD5File2String.(Ljava/io/File;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((filePath == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filePath).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (filePath);
			}
		}

		/// <summary>
		/// Path-string overload of encryptMD5File2String. It converts the path with NewString,
		/// deletes that reference afterwards, and returns a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5File2String", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD5File2String (string filePath)
		{
			const string __id = "encryptMD5File2String.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filePath);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		/// <summary>
		/// One-array overload of encryptMD5ToString, forwarding data in its single slot and reading
		/// a string result. It is one of four overloads sharing this Java name, each picked by the
		/// descriptor in its key.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5ToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD5ToString (byte[] data)
		{
			const string __id = "encryptMD5ToString.([B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Two-array overload of encryptMD5ToString. salt is the second [B in the descriptor and so
		/// fills slot 1. Both arrays are copied back and kept alive, in the same way as data and
		/// key in the HMAC methods.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5ToString", "([B[B)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD5ToString (byte[] data, byte[] salt)
		{
			const string __id = "encryptMD5ToString.([B[B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			// salt gets its own Java copy and its own local reference, handled exactly like
			// data's.
			IntPtr native_salt = global::Android.Runtime.JNIEnv.NewArray (salt);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_salt);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				// The null check on salt is separate from the one on data, so either may be null
				// without the other's copy-back being skipped.
				if (salt != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_salt, salt);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_salt);
				}
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (salt);
			}
		}

		/// <summary>
		/// Single-string overload of encryptMD5ToString. It converts data with NewString and
		/// releases it afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5ToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD5ToString (string data)
		{
			const string __id = "encryptMD5ToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Two-string overload of encryptMD5ToString, taking data and salt as C# strings. Calling
		/// it with two bare nulls is ambiguous against the two-array overload and needs a cast.
		/// </summary>
		[global::Android.Runtime.Register ("encryptMD5ToString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptMD5ToString (string data, string salt)
		{
			const string __id = "encryptMD5ToString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			IntPtr native_salt = global::Android.Runtime.JNIEnv.NewString (salt);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_salt);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are deleted unconditionally; strings need no copy-back.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_salt);
			}
		}

		/// <summary>
		/// Forwards to encryptRSA with the RSA slot order used by DecryptRSA: data, key, the
		/// isPublicKey boolean, then transformation. Both arrays get copy-back, and the Java byte
		/// array result becomes a new managed array.
		/// </summary>
		[global::Android.Runtime.Register ("encryptRSA", "([B[BZLjava/lang/String;)[B", "")]
		public static unsafe byte[] EncryptRSA (byte[] data, byte[] key, bool isPublicKey, string transformation)
		{
			const string __id = "encryptRSA.([B[BZLjava/lang/String;)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (isPublicKey);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_transformation);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Forwards to encryptRSA2Base64. The descriptor is the same as EncryptRSA's and returns
		/// [B, so the caller gets bytes, and the arguments are marshaled identically.
		/// </summary>
		[global::Android.Runtime.Register ("encryptRSA2Base64", "([B[BZLjava/lang/String;)[B", "")]
		public static unsafe byte[] EncryptRSA2Base64 (byte[] data, byte[] key, bool isPublicKey, string transformation)
		{
			const string __id = "encryptRSA2Base64.([B[BZLjava/lang/String;)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (isPublicKey);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_transformation);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Forwards to encryptRSA2HexString. The argument layout matches EncryptRSA, but the
		/// descriptor returns Ljava/lang/String;, so the result goes through GetString.
		/// </summary>
		[global::Android.Runtime.Register ("encryptRSA2HexString", "([B[BZLjava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptRSA2HexString (byte[] data, byte[] key, bool isPublicKey, string transformation)
		{
			const string __id = "encryptRSA2HexString.([B[BZLjava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewArray (key);
			IntPtr native_transformation = global::Android.Runtime.JNIEnv.NewString (transformation);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [2] = new global::Java.Interop.JniArgumentValue (isPublicKey);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_transformation);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				if (key != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_key, key);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformation);
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Forwards to encryptSHA1 with a single byte array, the same one-slot pattern as
		/// EncryptMD5 and EncryptMD2.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA1", "([B)[B", "")]
		public static unsafe byte[] EncryptSHA1 (byte[] data)
		{
			const string __id = "encryptSHA1.([B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Byte-array overload of encryptSHA1ToString. data is copied back after the call and the
		/// result is a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA1ToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA1ToString (byte[] data)
		{
			const string __id = "encryptSHA1ToString.([B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// String overload of encryptSHA1ToString. Its only resource is one Java string reference,
		/// released in the finally block.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA1ToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA1ToString (string data)
		{
			const string __id = "encryptSHA1ToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Forwards to encryptSHA224 with one byte array in and one out.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA224", "([B)[B", "")]
		public static unsafe byte[] EncryptSHA224 (byte[] data)
		{
			const string __id = "encryptSHA224.([B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Byte-array overload of encryptSHA224ToString, reading the Java string result.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA224ToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA224ToString (byte[] data)
		{
			const string __id = "encryptSHA224ToString.([B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// String overload of encryptSHA224ToString. It converts data, makes the call and deletes
		/// the string reference.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA224ToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA224ToString (string data)
		{
			const string __id = "encryptSHA224ToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Forwards to encryptSHA256. The single-array handling matches the other digest methods,
		/// and the returned bytes are copied into a new managed array.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA256", "([B)[B", "")]
		public static unsafe byte[] EncryptSHA256 (byte[] data)
		{
			const string __id = "encryptSHA256.([B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Byte-array overload of encryptSHA256ToString, returning the Java string as a managed
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA256ToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA256ToString (byte[] data)
		{
			const string __id = "encryptSHA256ToString.([B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// String overload of encryptSHA256ToString. A bare null literal is ambiguous with the
		/// byte[] overload and needs a cast.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA256ToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA256ToString (string data)
		{
			const string __id = "encryptSHA256ToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Forwards to encryptSHA384 with one byte array, copying data back and keeping it alive
		/// after the call.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA384", "([B)[B", "")]
		public static unsafe byte[] EncryptSHA384 (byte[] data)
		{
			const string __id = "encryptSHA384.([B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Byte-array overload of encryptSHA384ToString, with a string result read through
		/// GetString.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA384ToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA384ToString (byte[] data)
		{
			const string __id = "encryptSHA384ToString.([B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// String overload of encryptSHA384ToString. Only the one Java string reference has to be
		/// released.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA384ToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA384ToString (string data)
		{
			const string __id = "encryptSHA384ToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Forwards to encryptSHA512, the last byte-returning digest method, using the same
		/// one-slot layout.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA512", "([B)[B", "")]
		public static unsafe byte[] EncryptSHA512 (byte[] data)
		{
			const string __id = "encryptSHA512.([B)[B";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Byte-array overload of encryptSHA512ToString. data is copied back, and the result is
		/// read as a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA512ToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA512ToString (byte[] data)
		{
			const string __id = "encryptSHA512ToString.([B)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// String overload of encryptSHA512ToString, converting and then releasing a single Java
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("encryptSHA512ToString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EncryptSHA512ToString (string data)
		{
			const string __id = "encryptSHA512ToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Single per-type table linking the Java class name to this managed type. Every static
		/// method resolves its Java method through it, and class_ref, JniPeerMembers and
		/// ThresholdClass all read their values from it. Being static readonly, it is created once
		/// when the type is initialized and is never replaced.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("com/blankj/utilcode/util/EncryptUtils", typeof (EncryptUtils));

	    /// <summary>
	    /// Gives the base Java.Lang.Object the same _members instance the static methods use, so
	    /// any lookup made through an instance resolves against this Java class. The attributes
	    /// hide the property from the debugger and from editor completion lists.
	    /// </summary>
	    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the Java class handle, the same value class_ref gives. The base class reads it
		/// to learn which Java class this wrapper stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of ThresholdClass: the type registered in _members, which is EncryptUtils.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. The runtime uses it to wrap an existing Java reference, and
		/// transfer states whether the new object takes over that reference. Because it is internal
		/// and the class is sealed, outside code cannot create or subclass instances and can only
		/// use the static methods.
		/// </summary>
		internal EncryptUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

	}
}
