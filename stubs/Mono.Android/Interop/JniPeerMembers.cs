// Stands in for the Android host runtime: Java.Interop's JNI references, argument values and the
// per-class member tables that generated bindings call. Calls go to the in-process JavaHost.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		/// <summary>
		/// The type argument is ignored in this stub, unlike Java.Interop, which keeps it as the
		/// reference's Type; here a reference is only its handle.
		/// </summary>
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type) { Handle = handle; }
		public IntPtr Handle { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] public bool Z;
		[FieldOffset (0)] public sbyte B;
		[FieldOffset (0)] public char C;
		[FieldOffset (0)] public short S;
		[FieldOffset (0)] public int I;
		[FieldOffset (0)] public long J;
		[FieldOffset (0)] public float F;
		[FieldOffset (0)] public double D;
		[FieldOffset (0)] public IntPtr L;

		public JniArgumentValue (bool value) : this () { Z = value; }
		public JniArgumentValue (sbyte value) : this () { B = value; }
		public JniArgumentValue (char value) : this () { C = value; }
		public JniArgumentValue (short value) : this () { S = value; }
		public JniArgumentValue (int value) : this () { I = value; }
		public JniArgumentValue (long value) : this () { J = value; }
		public JniArgumentValue (float value) : this () { F = value; }
		public JniArgumentValue (double value) : this () { D = value; }
		public JniArgumentValue (IntPtr value) : this () { L = value; }
		public JniArgumentValue (JniObjectReference value) : this () { L = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) : this () { L = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
		public string [] TypeParameters { get; }
	}

	public sealed class JniType
	{
		internal JniType (string name) { Name = name; }
		public string Name { get; }
		public JniObjectReference PeerReference => new JniObjectReference (JavaHost.FindClass (Name));
	}

	public class JniPeerMembers
	{
		/// <summary>
		/// Unlike Java.Interop, this stub also passes the JNI name and managed type to
		/// JavaHost.RegisterPeerType each time a member table is constructed.
		/// </summary>
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
			JavaHost.RegisterPeerType (jniPeerTypeName, managedPeerType);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			/// <summary>
			/// This stub builds the whole object through JavaHost.Create here, and
			/// FinishCreateInstance has an empty body; Java.Interop can leave the object only
			/// allocated here and run its Java constructor in FinishCreateInstance.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> new JniObjectReference (JavaHost.Create (members, constructorSignature, declaringType, parameters));

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			object Call (string member, IJavaPeerable self, JniArgumentValue* args) => JavaHost.Invoke (members, member, self, args);
			JniObjectReference Ref (string member, IJavaPeerable self, JniArgumentValue* args) => new JniObjectReference (JavaHost.ToHandle (Call (member, self, args)));

			/// <summary>
			/// Virtual, nonvirtual and abstract forms all reach JavaHost.Invoke the same way in
			/// this stub, whereas in Java.Interop a nonvirtual call runs this class's own method
			/// rather than an override.
			/// </summary>
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			/// <summary>
			/// The result is a reference to whatever handle JavaHost.ToHandle gives for the managed
			/// result, not a JNI local reference as in Java.Interop.
			/// </summary>
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (encodedMember, self, parameters);
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (encodedMember, self, parameters);
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (encodedMember, self, parameters);
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<bool> (Call (encodedMember, self, parameters));
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<bool> (Call (encodedMember, self, parameters));
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<bool> (Call (encodedMember, self, parameters));
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<int> (Call (encodedMember, self, parameters));
			public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<int> (Call (encodedMember, self, parameters));
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<int> (Call (encodedMember, self, parameters));
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<long> (Call (encodedMember, self, parameters));
			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<float> (Call (encodedMember, self, parameters));
			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaHost.Result<double> (Call (encodedMember, self, parameters));
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers members;
			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			object Call (string member, JniArgumentValue* args) => JavaHost.Invoke (members, member, null, args);

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Call (encodedMember, parameters);
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new JniObjectReference (JavaHost.ToHandle (Call (encodedMember, parameters)));
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => JavaHost.Result<bool> (Call (encodedMember, parameters));
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => JavaHost.Result<int> (Call (encodedMember, parameters));
			public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) => JavaHost.Result<long> (Call (encodedMember, parameters));
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;
			internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

			object Get (string member, IJavaPeerable self) => JavaHost.GetField (members, member, self);

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => new JniObjectReference (JavaHost.ToHandle (Get (encodedMember, self)));
			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => JavaHost.Result<bool> (Get (encodedMember, self));
			public int GetInt32Value (string encodedMember, IJavaPeerable self) => JavaHost.Result<int> (Get (encodedMember, self));
			public long GetInt64Value (string encodedMember, IJavaPeerable self) => JavaHost.Result<long> (Get (encodedMember, self));
			public float GetSingleValue (string encodedMember, IJavaPeerable self) => JavaHost.Result<float> (Get (encodedMember, self));

			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => JavaHost.SetField (members, encodedMember, self, JavaHost.FromHandle (value.Handle));
			public void SetValue (string encodedMember, IJavaPeerable self, IntPtr value) => JavaHost.SetField (members, encodedMember, self, JavaHost.FromHandle (value));
			public void SetValue (string encodedMember, IJavaPeerable self, bool value) => JavaHost.SetField (members, encodedMember, self, value);
			public void SetValue (string encodedMember, IJavaPeerable self, int value) => JavaHost.SetField (members, encodedMember, self, value);
			public void SetValue (string encodedMember, IJavaPeerable self, long value) => JavaHost.SetField (members, encodedMember, self, value);
			public void SetValue (string encodedMember, IJavaPeerable self, float value) => JavaHost.SetField (members, encodedMember, self, value);
			public void SetValue (string encodedMember, IJavaPeerable self, double value) => JavaHost.SetField (members, encodedMember, self, value);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;
			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			object Get (string member) => JavaHost.GetField (members, member, null);

			public JniObjectReference GetObjectValue (string encodedMember) => new JniObjectReference (JavaHost.ToHandle (Get (encodedMember)));
			public bool GetBooleanValue (string encodedMember) => JavaHost.Result<bool> (Get (encodedMember));
			public int GetInt32Value (string encodedMember) => JavaHost.Result<int> (Get (encodedMember));
			public long GetInt64Value (string encodedMember) => JavaHost.Result<long> (Get (encodedMember));

			public void SetValue (string encodedMember, JniObjectReference value) => JavaHost.SetField (members, encodedMember, null, JavaHost.FromHandle (value.Handle));
			public void SetValue (string encodedMember, IntPtr value) => JavaHost.SetField (members, encodedMember, null, JavaHost.FromHandle (value));
			public void SetValue (string encodedMember, bool value) => JavaHost.SetField (members, encodedMember, null, value);
			public void SetValue (string encodedMember, int value) => JavaHost.SetField (members, encodedMember, null, value);
			public void SetValue (string encodedMember, long value) => JavaHost.SetField (members, encodedMember, null, value);
		}
	}
}
