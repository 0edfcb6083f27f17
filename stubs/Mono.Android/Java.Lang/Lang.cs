// Stands in for the Android host runtime: the java.lang types that bindings name (strings, boxes,
// classes, enums). A box or string peer reads its value from its Java object in JavaHost.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public partial interface ICharSequence : IJavaObject
	{
	}

	[Register ("java/lang/Runnable", "", "")]
	public partial interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value) : base (JavaHost.ToHandle (value), JniHandleOwnership.TransferLocalRef)
		{
			this.value = value;
		}

		internal String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			value = JavaHost.Get (handle)?.Value as string;
		}

		/// <summary>
		/// Returns the string kept when the peer was made; Mono.Android's Java.Lang.String reads
		/// the text from the Java object instead.
		/// </summary>
		public override string ToString () => value;
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		internal Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Name => JavaHost.ClassNameOf (Handle)?.Replace ('/', '.');

		public static Class FromType (Type type) => GetObject<Class> (JavaHost.FindClass (JavaHost.JniNameOf (type)), JniHandleOwnership.DoNotTransfer);

		public override string ToString () => "class " + Name;
	}

	/// A java.lang box: its value is the Java object's value.
	public abstract partial class Box<T> : Object where T : struct
	{
		protected Box (T value) : base (JavaHost.ToHandle (value), JniHandleOwnership.TransferLocalRef) { }
		protected Box (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public T Value => JavaHost.Result<T> (JavaHost.Get (Handle)?.Value);

		public override string ToString () => Value.ToString ();
		public override bool Equals (object obj) => obj is Box<T> other && Value.Equals (other.Value);
		public override int GetHashCode () => Value.GetHashCode ();
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed partial class Boolean : Box<bool>
	{
		public Boolean (bool value) : base (value) { }
		internal Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool BooleanValue () => Value;
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed partial class Float : Box<float>
	{
		/// <summary>
		/// Float and Integer derive from Box in this stub; in Mono.Android they derive from
		/// Java.Lang.Number.
		/// </summary>
		public Float (float value) : base (value) { }
		internal Float (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public float FloatValue () => Value;
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Box<int>
	{
		public Integer (int value) : base (value) { }
		internal Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int IntValue () => Value;
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
