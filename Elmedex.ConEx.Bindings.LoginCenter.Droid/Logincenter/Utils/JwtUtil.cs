/*
 * Wraps three Java static token helpers. One builds a public key object from a modulus and an
 * exponent given as strings. One turns a token string into a map of string fields. One returns a
 * boolean for a token checked against a key given as a string. Each copies its string arguments
 * into Java local references, makes one JNI call and deletes those references in a finally block.
 * SignatureAlgorithm and Tag are compile-time copies, while UTF8CHARSET is read from the Java
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Utils;

[Register("com/lanverix/logincenter/utils/JwtUtil", DoNotGenerateAcw=true)]
public class JwtUtil : Java.Lang.Object
{

	/// <summary>
	/// SHA256withRSA is the standard Java Signature algorithm name for an RSA signature over a
	/// SHA-256 digest.
	/// </summary>
	[Register ("SIGNATURE_ALGORITHM")]
	public const string SignatureAlgorithm = "SHA256withRSA";

	[Register ("TAG")]
	public const string Tag = "JwtUtil";

	/// <summary>
	/// Read-only: each get fetches the Java static field and wraps it as a managed Charset.
	/// </summary>
	[Register ("UTF8CHARSET")]
	public static global::Java.Nio.Charset.Charset? Utf8charset {
		get {
			// The descriptor Ljava/nio/charset/Charset; must match the field's Java type, or the
			// lookup fails.
			var __rm = _members.StaticFields.GetObjectValue ("UTF8CHARSET.Ljava/nio/charset/Charset;");
			return global::Java.Lang.Object.GetObject<global::Java.Nio.Charset.Charset> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected JwtUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lanverix/logincenter/utils/JwtUtil", typeof (JwtUtil));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='JwtUtil']/constructor[@name='JwtUtil' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe JwtUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		JniArgumentValue* __args = stackalloc JniArgumentValue [0];
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='JwtUtil']/method[@name='getPublicKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("getPublicKey", "(Ljava/lang/String;Ljava/lang/String;)Ljava/security/PublicKey;", "")]
	public static unsafe global::Java.Security.IPublicKey? GetPublicKey (string? modulus, string? publicExponent)
	{
		// Both strings are converted before the try so that the finally block can delete both
		// references after the call.
		IntPtr native_modulus = global::Android.Runtime.JNIEnv.NewString (modulus);
		IntPtr native_publicExponent = global::Android.Runtime.JNIEnv.NewString (publicExponent);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_modulus);
			__args [1] = new JniArgumentValue (native_publicExponent);
			// The lookup key must match the Java method's name and full signature, including its
			// PublicKey return type.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getPublicKey.(Ljava/lang/String;Ljava/lang/String;)Ljava/security/PublicKey;", __args);
			// TransferLocalRef hands the returned reference to GetObject, which wraps it as
			// IPublicKey and takes over releasing it; a null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_modulus);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicExponent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='JwtUtil']/method[@name='jwtDecode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("jwtDecode", "(Ljava/lang/String;)Ljava/util/Map;", "")]
	public static unsafe global::System.Collections.Generic.IDictionary<string, string>? JwtDecode (string? jwtStr)
	{
		IntPtr native_jwtStr = global::Android.Runtime.JNIEnv.NewString (jwtStr);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_jwtStr);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("jwtDecode.(Ljava/lang/String;)Ljava/util/Map;", __args);
			// JavaDictionary wraps the returned Java Map as a string-to-string dictionary and
			// takes ownership of its local reference.
			return Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_jwtStr);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.utils']/class[@name='JwtUtil']/method[@name='verifyByPublicKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("verifyByPublicKey", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
	public static unsafe bool VerifyByPublicKey (string? jwt, string? publickeyStr)
	{
		IntPtr native_jwt = global::Android.Runtime.JNIEnv.NewString (jwt);
		IntPtr native_publickeyStr = global::Android.Runtime.JNIEnv.NewString (publickeyStr);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_jwt);
			__args [1] = new JniArgumentValue (native_publickeyStr);
			// A boolean result needs no reference handling, so only the two argument strings are
			// released afterwards.
			var __rm = _members.StaticMethods.InvokeBooleanMethod ("verifyByPublicKey.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
			return __rm;
		} finally {
			// The references are freed in finally, so a Java exception raised during the call,
			// which surfaces as a managed exception, does not leak them.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_jwt);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publickeyStr);
		}
	}
}
