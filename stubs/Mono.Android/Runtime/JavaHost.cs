// Stands in for the Android host runtime: the Java VM that JNI reaches. There is no JVM here, so
// Java objects live in an in-process table: a handle names a JavaInstance (its class, its fields,
// the value of a string/array/box, its managed peer, and the object that stands in for its Java
// code). Java classes of bound libraries get Java-side code from stand-in assemblies that a binding
// names with [assembly: JavaLibrary("...")] (as a binding embeds its jar); a member with no Java
// code answers with Java's default value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
	public sealed class JavaInstance
	{
		public JavaInstance (string className, object value = null)
		{
			ClassName = className;
			Value = value;
		}

		public string ClassName { get; }
		// java/lang/String, arrays, boxes, lists and maps hold their content here.
		public object Value { get; set; }
		// The object standing in for this instance's Java code, when its class has one.
		public object Impl { get; set; }
		public IJavaPeerable Peer { get; set; }
		public Dictionary<string, object> Fields { get; } = new Dictionary<string, object> ();
	}

	public static class JavaHost
	{
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, JavaInstance> byHandle = new Dictionary<IntPtr, JavaInstance> ();
		static readonly Dictionary<JavaInstance, IntPtr> byInstance = new Dictionary<JavaInstance, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<object, JavaInstance> byImpl = new Dictionary<object, JavaInstance> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<string, Type> javaCode = new Dictionary<string, Type> ();
		static readonly Dictionary<string, Type> peerTypes = new Dictionary<string, Type> ();
		static readonly Dictionary<string, Dictionary<string, object>> staticFields = new Dictionary<string, Dictionary<string, object>> ();
		static readonly HashSet<Assembly> loaded = new HashSet<Assembly> ();
		static long next = 0x1000;

		public static IntPtr Add (JavaInstance instance)
		{
			if (instance == null)
				return IntPtr.Zero;
			lock (gate) {
				if (byInstance.TryGetValue (instance, out var h))
					return h;
				next += 8;
				h = new IntPtr (next);
				byHandle [h] = instance;
				byInstance [instance] = h;
				if (instance.Impl != null)
					byImpl [instance.Impl] = instance;
				return h;
			}
		}

		public static JavaInstance Get (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate)
				return byHandle.TryGetValue (handle, out var i) ? i : throw new ArgumentException ($"0x{handle:x} is not a live Java reference.", nameof (handle));
		}

		/// Drops a handle. Strings, arrays and boxes are values: dropping their handle frees them.
		/// Objects keep their one handle for their life; Remove frees it.
		public static void Release (IntPtr handle)
		{
			lock (gate) {
				if (handle != IntPtr.Zero && byHandle.TryGetValue (handle, out var i) && i.Peer == null && i.Impl == null && i.Value != null && !(i.Value is ClassName))
					Forget (handle, i);
			}
		}

		public static void Remove (IntPtr handle)
		{
			lock (gate) {
				if (handle != IntPtr.Zero && byHandle.TryGetValue (handle, out var i) && !(i.Value is ClassName))
					Forget (handle, i);
			}
		}

		static void Forget (IntPtr handle, JavaInstance i)
		{
			byHandle.Remove (handle);
			byInstance.Remove (i);
			if (i.Impl != null)
				byImpl.Remove (i.Impl);
		}

		public static int Count {
			get { lock (gate) return byHandle.Count; }
		}

		sealed class ClassName
		{
			public ClassName (string name) { Name = name; }
			public string Name { get; }
		}

		/// <summary>
		/// Any name gets a class handle, made on first request and reused after, with dots read as
		/// slashes; unlike JNI's FindClass, a class that does not exist does not fail.
		/// </summary>
		public static IntPtr FindClass (string name)
		{
			name = name.Replace ('.', '/');
			lock (gate) {
				if (!classes.TryGetValue (name, out var h))
					classes [name] = h = Add (new JavaInstance ("java/lang/Class", new ClassName (name)));
				return h;
			}
		}

		public static string ClassNameOf (IntPtr classHandle) => (Get (classHandle)?.Value as ClassName)?.Name;

		/// Called as a binding type builds its member table: records the managed peer type of the
		/// Java class and loads the Java-side code its assembly names.
		public static void RegisterPeerType (string jniName, Type managedType)
		{
			lock (gate) {
				if (!peerTypes.ContainsKey (jniName) && !managedType.Name.EndsWith ("Invoker", StringComparison.Ordinal))
					peerTypes [jniName] = managedType;
			}
			LoadLibraries (managedType.Assembly);
		}

		static void LoadLibraries (Assembly assembly)
		{
			lock (gate) {
				if (!loaded.Add (assembly))
					return;
			}
			foreach (var lib in assembly.GetCustomAttributes<JavaLibraryAttribute> ())
				AddJavaCode (Assembly.Load (lib.AssemblyName));
		}

		/// Adds the Java-side classes ([JavaClass]) that an assembly holds.
		public static void AddJavaCode (Assembly assembly)
		{
			foreach (var t in assembly.GetTypes ()) {
				var names = t.GetCustomAttributes<JavaClassAttribute> (false).ToList ();
				if (names.Count > 0)
					lock (gate) javaCode [names [0].Name] = t;
			}
		}

		static Type JavaCodeFor (string className)
		{
			lock (gate)
				return className != null && javaCode.TryGetValue (className, out var t) ? t : null;
		}

		/// The managed binding type of a Java class: recorded as bindings build their member
		/// tables, else found by its [Register] name in the loaded assemblies.
		public static Type PeerTypeFor (string className)
		{
			if (className == null)
				return null;
			lock (gate) {
				if (peerTypes.TryGetValue (className, out var t))
					return t;
			}
			var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
			lock (gate) {
				if (scannedAssemblies == assemblies.Length)
					return null;
				scannedAssemblies = assemblies.Length;
				foreach (var a in assemblies) {
					Type [] types;
					try {
						types = a.GetTypes ();
					} catch (ReflectionTypeLoadException e) {
						types = e.Types.Where (x => x != null).ToArray ();
					}
					foreach (var type in types) {
						var reg = type.IsInterface || type.ContainsGenericParameters || type.Name.EndsWith ("Invoker", StringComparison.Ordinal) ? null : type.GetCustomAttribute<RegisterAttribute> (false);
						if (reg != null && reg.DoNotGenerateAcw && !peerTypes.ContainsKey (reg.Name))
							peerTypes [reg.Name] = type;
					}
				}
				return peerTypes.TryGetValue (className, out var found) ? found : null;
			}
		}

		static int scannedAssemblies;

		public static string JniNameOf (Type type)
		{
			for (var t = type; t != null; t = t.BaseType) {
				var reg = t.GetCustomAttribute<RegisterAttribute> (false);
				if (reg != null)
					return t == type || reg.DoNotGenerateAcw ? reg.Name : "mono/" + type.FullName.Replace ('.', '/');
			}
			return "mono/" + type.FullName.Replace ('.', '/');
		}

		public static IntPtr NewObject (IJavaPeerable peer, string className)
		{
			return Add (new JavaInstance (className) { Peer = peer });
		}

		/// The Java object behind a managed peer, made on first use for peers built without one.
		public static void Attach (IntPtr handle, IJavaPeerable peer)
		{
			var i = Get (handle);
			if (i != null && i.Peer == null)
				i.Peer = peer;
		}

		public static bool IsInstanceOf (IntPtr handle, string className)
		{
			var i = Get (handle);
			if (i == null)
				return false;
			// Java's instanceof follows the Java class hierarchy; here, past an exact name or
			// java/lang/Object, the answer comes from the JavaClass names on the object's code and
			// from managed type assignability, so a class with no managed peer type is never a
			// match.
			if (className == "java/lang/Object" || i.ClassName == className)
				return true;
			if (i.Impl != null && i.Impl.GetType ().GetCustomAttributes<JavaClassAttribute> (true).Any (a => a.Name == className))
				return true;
			var target = PeerTypeFor (className);
			if (target == null)
				return false;
			var own = i.Peer?.GetType () ?? PeerTypeFor (i.ClassName);
			return own != null && target.IsAssignableFrom (own);
		}

		// ---- values crossing the boundary ----

		public static IntPtr ToHandle (object value)
		{
			switch (value) {
			case null:
				return IntPtr.Zero;
			case IJavaPeerable peer:
				return peer.PeerReference.Handle;
			case JavaInstance i:
				return Add (i);
			case string s:
				return Add (new JavaInstance ("java/lang/String", s));
			case Array a:
				return Add (new JavaInstance ("[" + JniTypeOf (a.GetType ().GetElementType ()), a.Clone ()));
			case IList l:
				return Add (new JavaInstance ("java/util/ArrayList", l));
			case IDictionary d:
				return Add (new JavaInstance ("java/util/HashMap", d));
			case bool or int or long or float or double or short or char or sbyte or byte:
				return Add (new JavaInstance (BoxClass (value.GetType ()), value));
			}
			lock (gate) {
				if (byImpl.TryGetValue (value, out var known))
					return Add (known);
			}
			var name = value.GetType ().GetCustomAttributes<JavaClassAttribute> (true).FirstOrDefault ()?.Name ?? "java/lang/Object";
			return Add (new JavaInstance (name) { Impl = value });
		}

		static string BoxClass (Type t) => t == typeof (bool) ? "java/lang/Boolean" : t == typeof (int) ? "java/lang/Integer" :
			t == typeof (long) ? "java/lang/Long" : t == typeof (float) ? "java/lang/Float" : t == typeof (double) ? "java/lang/Double" :
			t == typeof (short) ? "java/lang/Short" : t == typeof (char) ? "java/lang/Character" : "java/lang/Byte";

		static string JniTypeOf (Type t) => t == typeof (bool) ? "Z" : t == typeof (byte) || t == typeof (sbyte) ? "B" : t == typeof (char) ? "C" :
			t == typeof (short) ? "S" : t == typeof (int) ? "I" : t == typeof (long) ? "J" : t == typeof (float) ? "F" : t == typeof (double) ? "D" :
			t == typeof (string) ? "Ljava/lang/String;" : "L" + JniNameOf (t) + ";";

		/// What Java code sees for a reference: a string/array/box value, the object standing in
		/// for its Java code, or the instance itself.
		public static object FromHandle (IntPtr handle)
		{
			var i = Get (handle);
			return i == null ? null : i.Value ?? i.Impl ?? (object) i.Peer ?? i;
		}

		static object Decode (char kind, JniArgumentValue v)
		{
			switch (kind) {
			case 'Z': return v.Z;
			case 'B': return v.B;
			case 'C': return v.C;
			case 'S': return v.S;
			case 'I': return v.I;
			case 'J': return v.J;
			case 'F': return v.F;
			case 'D': return v.D;
			default: return FromHandle (v.L);
			}
		}

		static List<char> ParameterKinds (string signature)
		{
			var kinds = new List<char> ();
			int p = signature.IndexOf ('(') + 1;
			while (p > 0 && p < signature.Length && signature [p] != ')') {
				char c = signature [p];
				if (c == '[') {
					while (signature [p] == '[') p++;
					if (signature [p] == 'L') p = signature.IndexOf (';', p);
					kinds.Add ('[');
				} else if (c == 'L') {
					p = signature.IndexOf (';', p);
					kinds.Add ('L');
				} else {
					kinds.Add (c);
				}
				p++;
			}
			return kinds;
		}

		public static unsafe object [] DecodeArguments (string signature, JniArgumentValue* args)
		{
			var kinds = ParameterKinds (signature);
			var values = new object [kinds.Count];
			for (int n = 0; n < values.Length && args != null; n++)
				values [n] = Decode (kinds [n], args [n]);
			return values;
		}

		// ---- calls ----

		static string ClassOf (IJavaPeerable self, JniPeerMembers members)
		{
			return self == null ? members.JniPeerTypeName : Get (self.PeerReference.Handle)?.ClassName ?? members.JniPeerTypeName;
		}

		/// Runs the Java code of "name.(signature)" on self (null for a static member); a member
		/// with no Java code here returns null.
		public static unsafe object Invoke (JniPeerMembers members, string encodedMember, IJavaPeerable self, JniArgumentValue* args)
		{
			int dot = encodedMember.IndexOf ('.');
			string name = encodedMember.Substring (0, dot), signature = encodedMember.Substring (dot + 1);
			return Call (self == null ? null : Get (self.PeerReference.Handle), members.JniPeerTypeName, name, DecodeArguments (signature, args));
		}

		public static object Call (JavaInstance self, string declaringClass, string name, object [] args)
		{
			object target = self?.Impl;
			Type code = target?.GetType () ?? JavaCodeFor (declaringClass);
			if (code == null)
				return null;
			var flags = BindingFlags.Public | BindingFlags.NonPublic | (target == null ? BindingFlags.Static : BindingFlags.Instance | BindingFlags.Static);
			// The first method in reflection order with the right name and count whose arguments
			// all fit is called, and Fit converts any IConvertible to a primitive parameter; JNI
			// names one exact signature and throws NoSuchMethodError where this returns null.
			foreach (var m in code.GetMethods (flags)) {
				if (m.Name != name || m.GetParameters ().Length != args.Length)
					continue;
				var ps = m.GetParameters ();
				var actual = new object [args.Length];
				bool fits = true;
				for (int n = 0; n < args.Length && fits; n++)
					fits = Fit (args [n], ps [n].ParameterType, out actual [n]);
				if (fits)
					return m.Invoke (m.IsStatic ? null : target, actual);
			}
			return null;
		}

		static bool Fit (object value, Type type, out object result)
		{
			result = null;
			if (value == null)
				return !type.IsValueType;
			if (type.IsInstanceOfType (value)) {
				result = value;
				return true;
			}
			if (value is JavaInstance i) {
				foreach (var v in new object [] { i.Peer, i.Impl })
					if (v != null && type.IsInstanceOfType (v)) {
						result = v;
						return true;
					}
			}
			if (value is IJavaPeerable p) {
				var pi = Get (p.PeerReference.Handle);
				if (pi != null && pi.Impl != null && type.IsInstanceOfType (pi.Impl)) {
					result = pi.Impl;
					return true;
				}
				if (pi != null && type == typeof (JavaInstance)) {
					result = pi;
					return true;
				}
			}
			if (value is IConvertible && type.IsPrimitive) {
				result = Convert.ChangeType (value, type);
				return true;
			}
			return false;
		}

		public static T Result<T> (object value)
		{
			if (value == null)
				return default;
			return value is T t ? t : (T) Convert.ChangeType (value, typeof (T));
		}

		public static unsafe IntPtr Create (JniPeerMembers members, string signature, Type managedType, JniArgumentValue* args)
		{
			string name = managedType == members.ManagedPeerType ? members.JniPeerTypeName : JniNameOf (managedType);
			var instance = new JavaInstance (name);
			var code = JavaCodeFor (members.JniPeerTypeName);
			if (code != null) {
				var values = DecodeArguments (signature, args);
				// The constructor is the first with as many parameters as the signature has, with
				// no type check, and an argument that does not fit is passed as null; with no such
				// constructor the instance is still made, without code; Java picks the constructor
				// by its exact signature.
				var ctor = code.GetConstructors ().FirstOrDefault (c => c.GetParameters ().Length == values.Length);
				if (ctor != null) {
					var ps = ctor.GetParameters ();
					for (int n = 0; n < values.Length; n++)
						Fit (values [n], ps [n].ParameterType, out values [n]);
					instance.Impl = ctor.Invoke (values);
				}
			}
			return Add (instance);
		}

		// ---- fields ----

		static Dictionary<string, object> StaticFieldsOf (string className)
		{
			lock (gate) {
				if (!staticFields.TryGetValue (className, out var f))
					staticFields [className] = f = new Dictionary<string, object> ();
				return f;
			}
		}

		static MemberInfo CodeField (Type code, string name, bool isStatic)
		{
			if (code == null)
				return null;
			var flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			return (MemberInfo) code.GetField (name, flags) ?? code.GetProperty (name, flags);
		}

		/// <summary>
		/// A field that no code declares and nobody set reads as null, and SetField on it just
		/// stores the value, whereas JNI fails to find a field the class does not declare.
		/// </summary>
		public static object GetField (JniPeerMembers members, string encodedMember, IJavaPeerable self)
		{
			string name = encodedMember.Substring (0, encodedMember.IndexOf ('.'));
			var i = self == null ? null : Get (self.PeerReference.Handle);
			var member = CodeField (i != null ? i.Impl?.GetType () : JavaCodeFor (members.JniPeerTypeName), name, i == null);
			if (member is FieldInfo f)
				return f.GetValue (i?.Impl);
			if (member is PropertyInfo p)
				return p.GetValue (i?.Impl);
			var fields = i?.Fields ?? StaticFieldsOf (members.JniPeerTypeName);
			lock (fields)
				return fields.TryGetValue (name, out var v) ? v : null;
		}

		public static void SetField (JniPeerMembers members, string encodedMember, IJavaPeerable self, object value)
		{
			string name = encodedMember.Substring (0, encodedMember.IndexOf ('.'));
			var i = self == null ? null : Get (self.PeerReference.Handle);
			var member = CodeField (i != null ? i.Impl?.GetType () : JavaCodeFor (members.JniPeerTypeName), name, i == null);
			object fitted;
			if (member is FieldInfo f && Fit (value, f.FieldType, out fitted)) {
				f.SetValue (i?.Impl, fitted);
				return;
			}
			if (member is PropertyInfo p && Fit (value, p.PropertyType, out fitted)) {
				p.SetValue (i?.Impl, fitted);
				return;
			}
			var fields = i?.Fields ?? StaticFieldsOf (members.JniPeerTypeName);
			lock (fields)
				fields [name] = value;
		}
	}

	/// On a binding assembly: the assembly holding the Java-side code of the library it binds.
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class JavaLibraryAttribute : Attribute
	{
		public JavaLibraryAttribute (string assemblyName) { AssemblyName = assemblyName; }
		public string AssemblyName { get; }
	}

	/// On a class standing in for Java code: the Java class it is, then the Java types it can be
	/// taken as.
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name) { Name = name; }
		public string Name { get; }
	}
}
