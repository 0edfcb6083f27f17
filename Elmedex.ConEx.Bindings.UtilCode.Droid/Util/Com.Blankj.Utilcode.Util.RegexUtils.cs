/*
 * Exposes a Java class's static methods for checking, matching, splitting and replacing text to
 * .NET as static C# methods, each forwarding its call through JNI. Every call takes the same path.
 * The arguments become JNI local references, which are packed in signature order into an argument
 * block on the stack. A static Java method is then looked up by name and descriptor through the
 * shared _members table and invoked, and the local references are deleted in a finally block. Each
 * method that takes a Java character sequence also has a string overload, which wraps the text in
 * a temporary Java string, calls the sequence version and disposes the wrapper.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Blankj.Utilcode.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']"
	[global::Android.Runtime.Register ("com/blankj/utilcode/util/RegexUtils", DoNotGenerateAcw=true)]
	public sealed class RegexUtils : global::Java.Lang.Object {
		/// <summary>
		/// Gives other code in this assembly the JNI handle of the bound Java class, read from the
		/// shared _members table rather than looked up by name here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object machinery the same static _members instance that the static
		/// methods use, so both work from one description of the Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming style inherited from Java.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
		/// The only constructor is internal and wraps an existing Java reference, with a flag that
		/// tells the base class who owns that handle; .NET callers therefore cannot create
		/// instances and use the static methods instead.
		/// </summary>
		internal RegexUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='getMatches' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("getMatches", "(Ljava/lang/String;Ljava/lang/CharSequence;)Ljava/util/List;", "")]
		public unsafe static global::System.Collections.Generic.IList<string> GetMatches (string? p0, global::Java.Lang.ICharSequence? p1)
		{
			// The first argument becomes a new JNI local reference that this method owns and must
			// delete in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The sequence is turned into its own local reference, which is released below
			// separately from the managed object p1.
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			try {
				// The argument block lives on the stack and holds exactly two slots, matching the
				// two parameters in the descriptor. It is freed when the method returns, so no
				// managed allocation happens per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The key is the Java method name, a dot, then its JNI descriptor. It must match
				// the Java declaration exactly, otherwise the method lookup fails when the call is
				// made. Here it reads (String, CharSequence) returning java.util.List.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMatches.(Ljava/lang/String;Ljava/lang/CharSequence;)Ljava/util/List;", __args);
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// is why __rm is not deleted in the finally block.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether the call returns or throws, so local references do not pile up in
				// the current JNI frame over repeated calls.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p1 reachable until the Java call has finished, so the collector cannot
				// finalize it while its handle is still in use.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Overload for plain .NET strings: the second argument is wrapped in a Java string because
		/// the Java method expects a CharSequence.
		/// </summary>
		public static global::System.Collections.Generic.IList<string> GetMatches (string? p0, string? p1)
		{
			// A null argument is passed on as null instead of being wrapped.
			global::Java.Lang.String? lp1 = p1 == null ? null : new global::Java.Lang.String (p1);
			global::System.Collections.Generic.IList<string> __result = GetMatches (p0, (global::Java.Lang.ICharSequence?) lp1);
			// Disposing the temporary wrapper releases its Java object now instead of leaving it
			// to garbage collection.
			lp1?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='getReplaceAll' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getReplaceAll", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string? GetReplaceAll (string? p0, string? p1, string? p2)
		{
			// All three strings become local references in parameter order, and each is deleted in
			// the finally block below.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The descriptor has three java.lang.String parameters and a java.lang.String
				// result, so the object invoker is used and the result arrives as a JNI reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getReplaceAll.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString reads the Java string into a .NET string. Through TransferLocalRef it
				// also takes over the returned local reference, so that reference needs no
				// separate delete.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// There is no GC.KeepAlive here, because every argument is a .NET string turned
				// into a fresh local reference rather than an existing Java peer.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='getReplaceFirst' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getReplaceFirst", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string? GetReplaceFirst (string? p0, string? p1, string? p2)
		{
			// Marshals arguments exactly as GetReplaceAll does; only the Java method named in the
			// key differs.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Calls getReplaceFirst with the same three-String-to-String descriptor, so the
				// result is read the same way.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getReplaceFirst.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='getSplits' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getSplits", "(Ljava/lang/String;Ljava/lang/String;)[Ljava/lang/String;", "")]
		public unsafe static string? []? GetSplits (string? p0, string? p1)
		{
			// Both arguments are .NET strings, so both become local references owned here and
			// deleted in finally.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The return part of the descriptor, [Ljava/lang/String;, means a Java array of
				// strings.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSplits.(Ljava/lang/String;Ljava/lang/String;)[Ljava/lang/String;", __args);
				// GetArray with typeof(string) turns the returned Java array into a managed string
				// array and takes over the local reference. The cast only narrows the static type,
				// because GetArray is declared to return a general array.
				return (string?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isDate' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isDate", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsDate (global::Java.Lang.ICharSequence? p0)
		{
			// The single sequence argument becomes a local reference. The result is a JNI boolean,
			// so no returned reference has to be released.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The boolean invoker matches the Z return in the descriptor, and its value is
				// returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isDate.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable through the Java call, after its local reference has been
				// deleted.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String overload: wraps p0 in a temporary Java string, calls the sequence version and
		/// disposes the wrapper before returning the result.
		/// </summary>
		public static bool IsDate (string? p0)
		{
			// Null input reaches the sequence overload as null rather than as a wrapped empty
			// object.
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsDate ((global::Java.Lang.ICharSequence?) lp0);
			// The bool has already been read, so releasing the wrapper here cannot change the
			// result.
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isEmail' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isEmail", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsEmail (global::Java.Lang.ICharSequence? p0)
		{
			// Same single-argument pattern as IsDate: one local reference, a boolean call to
			// isEmail and cleanup in finally.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isEmail.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Mirrors IsDate(string); the temporary Java string exists only for the duration of the
		/// call.
		/// </summary>
		public static bool IsEmail (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsEmail ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isIDCard15' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isIDCard15", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsIDCard15 (global::Java.Lang.ICharSequence? p0)
		{
			// Forwards to isIDCard15 with the usual single CharSequence argument; which inputs
			// pass is decided entirely by the Java method.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isIDCard15.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Wraps the text so the CharSequence overload can be used, and forwards null as null.
		/// </summary>
		public static bool IsIDCard15 (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsIDCard15 ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isIDCard18' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isIDCard18", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsIDCard18 (global::Java.Lang.ICharSequence? p0)
		{
			// Same flow as IsIDCard15 but keyed to isIDCard18; the two differ only in the Java
			// method each key names.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isIDCard18.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsIDCard18, disposing its wrapper once the bool is in hand.
		/// </summary>
		public static bool IsIDCard18 (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsIDCard18 ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isIP' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isIP", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsIP (global::Java.Lang.ICharSequence? p0)
		{
			// Boolean check through isIP. The finally block deletes the handle and keeps p0 alive
			// even if the Java call throws.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isIP.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsIP, following the same wrap, call and dispose order.
		/// </summary>
		public static bool IsIP (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsIP ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isMatch' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isMatch", "(Ljava/lang/String;Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsMatch (string? p0, global::Java.Lang.ICharSequence? p1)
		{
			// Mixes the two conversions used above: NewString for the plain string and
			// ToLocalJniHandle for the sequence.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The descriptor is (String, CharSequence) returning Z, so the block must carry
				// the string in slot 0 and the sequence in slot 1.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isMatch.(Ljava/lang/String;Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Only p1 needs keeping alive, because p0 is a .NET string whose Java counterpart
				// is the local reference already deleted above.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Only the second argument is wrapped, because only it is a CharSequence on the Java side;
		/// the first is passed through unchanged.
		/// </summary>
		public static bool IsMatch (string? p0, string? p1)
		{
			global::Java.Lang.String? lp1 = p1 == null ? null : new global::Java.Lang.String (p1);
			bool __result = IsMatch (p0, (global::Java.Lang.ICharSequence?) lp1);
			lp1?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isMobileExact' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isMobileExact", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsMobileExact (global::Java.Lang.ICharSequence? p0)
		{
			// Calls isMobileExact. The two mobile checks share identical plumbing and differ only
			// in the Java method named.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isMobileExact.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsMobileExact.
		/// </summary>
		public static bool IsMobileExact (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsMobileExact ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isMobileSimple' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isMobileSimple", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsMobileSimple (global::Java.Lang.ICharSequence? p0)
		{
			// Same as IsMobileExact except for the key, which names isMobileSimple.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isMobileSimple.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsMobileSimple, with the same null handling as the other
		/// overloads.
		/// </summary>
		public static bool IsMobileSimple (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsMobileSimple ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isTel' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isTel", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsTel (global::Java.Lang.ICharSequence? p0)
		{
			// Checks through isTel using the standard one-argument boolean path.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isTel.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsTel.
		/// </summary>
		public static bool IsTel (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsTel ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isURL' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isURL", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsURL (global::Java.Lang.ICharSequence? p0)
		{
			// Forwards to isURL; the result is whatever that Java method returns, with no further
			// checks on this side.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isURL.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsURL.
		/// </summary>
		public static bool IsURL (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsURL ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isUsername' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isUsername", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsUsername (global::Java.Lang.ICharSequence? p0)
		{
			// Forwards to isUsername. In finally the local reference is deleted first, then the
			// argument is kept alive up to that point.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isUsername.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsUsername.
		/// </summary>
		public static bool IsUsername (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsUsername ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.blankj.utilcode.util']/class[@name='RegexUtils']/method[@name='isZh' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isZh", "(Ljava/lang/CharSequence;)Z", "")]
		public unsafe static bool IsZh (global::Java.Lang.ICharSequence? p0)
		{
			// Forwards to isZh, the last one-argument check, using the same key format of
			// name.(Ljava/lang/CharSequence;)Z.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isZh.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String entry point for IsZh, disposing the wrapper after the call.
		/// </summary>
		public static bool IsZh (string? p0)
		{
			global::Java.Lang.String? lp0 = p0 == null ? null : new global::Java.Lang.String (p0);
			bool __result = IsZh ((global::Java.Lang.ICharSequence?) lp0);
			lp0?.Dispose ();
			return __result;
		}

		/// <summary>
		/// Every member shares this field. It binds the Java class path, which must match the
		/// Register attribute on the class, to RegexUtils, and the static methods are found through
		/// it by the keys used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/blankj/utilcode/util/RegexUtils", typeof (RegexUtils));

	}
}
#pragma warning restore 1591
