// Stands in for the Android host runtime: Android.Runtime's JavaList and JavaDictionary, the
// bridges between java.util lists/maps and .NET IList/IDictionary. A Java list or map here holds
// the .NET collection itself, so both sides see one content.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList : Java.Lang.Object
	{
		/// <summary>
		/// Returns the .NET list the instance holds, shared with it, not a JavaList wrapping the
		/// Java object as Android does; transfer is ignored, and an instance with no value is given
		/// an empty List&lt;object&gt;.
		/// </summary>
		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var i = JavaHost.Get (handle);
			if (i == null)
				return null;
			if (i.Value == null)
				i.Value = new List<object> ();
			return (IList) i.Value;
		}

		public static IntPtr ToLocalJniHandle (IList items) => JavaHost.ToHandle (items);
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : JavaList
	{
		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = JavaList.FromJniHandle (handle, transfer);
			if (items == null)
				return null;
			if (items is IList<T> typed)
				return typed;
			var copy = new List<T> ();
			foreach (var item in items)
				copy.Add ((T) item);
			return copy;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaHost.ToHandle (items == null ? null : items as IList ?? new List<T> (items));
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public partial class JavaDictionary : Java.Lang.Object
	{
		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var i = JavaHost.Get (handle);
			if (i == null)
				return null;
			if (i.Value == null)
				i.Value = new Dictionary<object, object> ();
			return (IDictionary) i.Value;
		}

		public static IntPtr ToLocalJniHandle (IDictionary dictionary) => JavaHost.ToHandle (dictionary);
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public class JavaDictionary<K, V> : JavaDictionary
	{
		public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = JavaDictionary.FromJniHandle (handle, transfer);
			if (items == null)
				return null;
			if (items is IDictionary<K, V> typed)
				return typed;
			var copy = new Dictionary<K, V> ();
			foreach (DictionaryEntry e in items)
				copy [(K) e.Key] = (V) e.Value;
			return copy;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items) => JavaHost.ToHandle (items == null ? null : items as IDictionary ?? new Dictionary<K, V> (items));
	}

	/// A Java array seen as an IList.
	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (T []) JNIEnv.GetArray (handle, transfer, typeof (T));
		public static IntPtr ToLocalJniHandle (IList<T> value) => value == null ? IntPtr.Zero : JNIEnv.NewArray (value as T [] ?? new List<T> (value).ToArray ());
	}
}
