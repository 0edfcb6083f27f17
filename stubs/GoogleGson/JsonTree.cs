// Stands in for Google Gson's JSON tree (com.google.gson.JsonElement, JsonObject, JsonPrimitive):
// the members that bindings and their callers use.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace GoogleGson
{
	[Register ("com/google/gson/JsonElement", DoNotGenerateAcw = true)]
	public abstract partial class JsonElement : Java.Lang.Object
	{
		protected JsonElement () { }
		protected JsonElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public JsonObject AsJsonObject => this as JsonObject ?? throw new InvalidOperationException ("Not a JSON Object: " + this);

		public virtual string AsString => throw new InvalidOperationException (GetType ().Name);
	}

	[Register ("com/google/gson/JsonObject", DoNotGenerateAcw = true)]
	public sealed partial class JsonObject : JsonElement
	{
		readonly Dictionary<string, JsonElement> members = new Dictionary<string, JsonElement> ();

		public JsonObject () { }

		/// <summary>
		/// A null value is stored as null, so Get then returns null. Gson stores JsonNull there,
		/// and Get returns that instead.
		/// </summary>
		public void AddProperty (string property, string value) => members [property] = value == null ? null : new JsonPrimitive (value);

		public JsonElement Get (string memberName) => members.TryGetValue (memberName, out var e) ? e : null;
	}

	[Register ("com/google/gson/JsonPrimitive", DoNotGenerateAcw = true)]
	public sealed partial class JsonPrimitive : JsonElement
	{
		readonly string value;

		public JsonPrimitive (string value) { this.value = value ?? throw new ArgumentNullException (nameof (value)); }

		public override string AsString => value;

		public override string ToString () => "\"" + value + "\"";
	}
}
