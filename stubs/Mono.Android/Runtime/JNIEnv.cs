// Stands in for the Android host runtime: Android.Runtime's JNIEnv, JValue, handle ownership and
// the attributes generated bindings carry. JNI calls reach the in-process JavaHost.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; set; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] sbyte b;
		[FieldOffset (0)] char c;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (sbyte value) : this () { b = value; }
		public JValue (char value) : this () { c = value; }
		public JValue (short value) : this () { s = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		/// <summary>
		/// The isInterface argument is ignored here, where Android's XAPeerMembers passes it on to
		/// JniPeerMembers.
		/// </summary>
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper
	{
		// Java calls managed code straight through the delegate; there is no native frame to wrap.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static partial class JNIEnv
	{
		static readonly List<(string Class, string Name, string Signature)> methods = new List<(string, string, string)> ();

		public static IntPtr NewString (string text) => JavaHost.ToHandle (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var i = JavaHost.Get (value);
			var s = i == null ? null : i.Value as string ?? i.Peer?.ToString ();
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaHost.Release (value);
			return s;
		}

		public static IntPtr NewArray (Array array) => JavaHost.ToHandle (array);

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var source = JavaHost.Get (array_ptr)?.Value as Array;
			if (source == null)
				return null;
			var result = Array.CreateInstance (element_type, source.Length);
			CopyInto (source, result);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaHost.Release (array_ptr);
			return result;
		}

		public static IntPtr NewArray<T> (T [] array) => NewArray ((Array) array);
		public static void CopyArray<T> (IntPtr src, T [] dest) => CopyArray (src, (Array) dest);
		public static void CopyArray<T> (T [] src, IntPtr dest) => CopyArray ((Array) src, dest);

		public static void CopyArray (IntPtr src, Array dest)
		{
			if (JavaHost.Get (src)?.Value is Array source && dest != null)
				CopyInto (source, dest);
		}

		public static void CopyArray (Array src, IntPtr dest)
		{
			if (JavaHost.Get (dest)?.Value is Array target && src != null)
				CopyInto (src, target);
		}

		static void CopyInto (Array source, Array dest)
		{
			for (int n = 0; n < Math.Min (source.Length, dest.Length); n++) {
				var v = source.GetValue (n);
				var t = dest.GetType ().GetElementType ();
				dest.SetValue (v == null || t.IsInstanceOfType (v) ? v : Convert.ChangeType (v, t), n);
			}
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static void DeleteLocalRef (IntPtr jobject) => JavaHost.Release (jobject);
		public static void DeleteGlobalRef (IntPtr jobject) => JavaHost.Release (jobject);
		/// <summary>
		/// Returns the same handle instead of a new global reference, so for a string, array or
		/// box, deleting either one frees both, where in JNI the two references are separate.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;

		public static IntPtr FindClass (string classname) => JavaHost.FindClass (classname);

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject) => FindClass (JavaHost.Get (jobject).ClassName);

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => JavaHost.IsInstanceOf (obj, JavaHost.ClassNameOf (clazz));

		public static string GetClassNameFromInstance (IntPtr jobject) => JavaHost.Get (jobject)?.ClassName.Replace ('/', '.');

		public static string GetJniName (Type type) => JavaHost.JniNameOf (type);

		/// <summary>
		/// Every call appends a new entry and returns its 1-based position, so the same method
		/// asked for twice gets two ids, and a name the class lacks still gets one; JNI gives one
		/// id per method and fails for a method that does not exist.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			lock (methods) {
				methods.Add ((JavaHost.ClassNameOf (kls), name, signature));
				return new IntPtr (methods.Count);
			}
		}

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			(string Class, string Name, string Signature) m;
			lock (methods)
				m = methods [(int) jmethod - 1];
			var args = JavaHost.DecodeArguments (m.Signature, (JniArgumentValue*) parms);
			return JavaHost.Call (JavaHost.Get (jobject), m.Class, m.Name, args);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null);
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaHost.ToHandle (Call (jobject, jmethod, parms));
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaHost.Result<bool> (Call (jobject, jmethod, parms));
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => JavaHost.Result<bool> (Call (jobject, jmethod, null));

		/// <summary>
		/// The signature and arguments are ignored and FinishCreateInstance does nothing, so no
		/// Java constructor runs and the instance has no Java code; on Android the pair allocates
		/// the object and then calls the matching constructor.
		/// </summary>
		public static unsafe IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] constructorParameters)
		{
			return JavaHost.Add (new JavaInstance (jniClassName));
		}

		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue [] constructorParameters)
		{
		}
	}

	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle (string value) => JNIEnv.NewString (value);
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value) => value == null ? IntPtr.Zero : JNIEnv.NewString (value.ToString ());
	}

	public static class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (System.IO.Stream value) => JavaHost.ToHandle (value == null ? null : new JavaInstance ("java/io/InputStream", value));
	}
}

namespace Android.Runtime
{
	/// Names the Java int constants a parameter takes.
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue | AttributeTargets.Method)]
	public sealed class IntDefAttribute : Attribute
	{
		public string Type { get; set; }
		public string [] Fields { get; set; }
	}
}
