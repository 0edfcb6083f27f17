// Stands in for the Android host runtime: java.util's UUID, Locale and Calendar, java.lang.reflect
// fields, the boxing of ints into Java objects, and the Android.Runtime attributes and resource id
// table that generated app code names.
using System;
using System.Globalization;
using System.Reflection;
using Android.Runtime;

namespace Java.Util
{
	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid value;

		UUID (Guid value) { this.value = value; }

		public static UUID FromString (string name) => new UUID (Guid.Parse (name));
		public static UUID RandomUUID () => new UUID (Guid.NewGuid ());

		public override bool Equals (object obj) => obj is UUID other && other.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public override string ToString () => value.ToString ("D");
	}

	public sealed class Locale : Java.Lang.Object
	{
		public Locale (string language) : this (language, "") { }

		/// As Java does, the old ISO codes stand for Hebrew, Yiddish and Indonesian.
		public Locale (string language, string country)
		{
			language = (language ?? "").ToLowerInvariant ();
			Language = language == "he" ? "iw" : language == "yi" ? "ji" : language == "id" ? "in" : language;
			Country = (country ?? "").ToUpperInvariant ();
		}

		public string Language { get; }
		public string Country { get; }

		/// The locale of a .NET culture; the invariant culture reads as a phone's default, en-US.
		public static Locale FromCulture (CultureInfo culture)
		{
			if (culture == null || string.IsNullOrEmpty (culture.Name))
				return new Locale ("en", "US");
			var parts = culture.Name.Split ('-');
			var country = parts.Length > 1 && parts [parts.Length - 1].Length == 2 ? parts [parts.Length - 1] : "";
			return new Locale (culture.TwoLetterISOLanguageName, country);
		}

		public override string ToString () => Country.Length == 0 ? Language : Language + "_" + Country;
	}

	public enum CalendarField
	{
		Year = 1,
		Month = 2,
		DayOfMonth = 5,
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14,
	}

	public class Calendar : Java.Lang.Object
	{
		DateTimeOffset time;

		Calendar (DateTimeOffset time) { this.time = time; }

		public static Calendar Instance => new Calendar (DateTimeOffset.Now);

		public long TimeInMillis {
			get => time.ToUnixTimeMilliseconds ();
			set => time = DateTimeOffset.FromUnixTimeMilliseconds (value).ToLocalTime ();
		}

		public void Add (CalendarField field, int amount)
		{
			time = field switch {
				CalendarField.Year => time.AddYears (amount),
				CalendarField.Month => time.AddMonths (amount),
				CalendarField.DayOfMonth => time.AddDays (amount),
				CalendarField.HourOfDay => time.AddHours (amount),
				CalendarField.Minute => time.AddMinutes (amount),
				CalendarField.Second => time.AddSeconds (amount),
				CalendarField.Millisecond => time.AddMilliseconds (amount),
				_ => throw new Java.Lang.IllegalArgumentException (field.ToString ()),
			};
		}
	}
}

namespace Java.Lang.Reflect
{
	public sealed partial class Field
	{
		readonly FieldInfo field;

		internal Field (FieldInfo field) { this.field = field; }

		public bool Accessible { get; set; }

		public Java.Lang.Object Get (Java.Lang.Object obj)
		{
			if (!Accessible && !field.IsPublic)
				throw new Java.Lang.IllegalArgumentException ("Field " + field.Name + " is not accessible");
			return field.GetValue (obj) as Java.Lang.Object;
		}
	}
}

namespace Java.Lang
{
	public partial class Object
	{
		public static implicit operator Object (int value) => new Integer (value);
	}

	public sealed partial class Class
	{
		/// A field the class itself declares, read from the managed peer type of the Java class.
		public Java.Lang.Reflect.Field GetDeclaredField (string name)
		{
			var type = JavaHost.PeerTypeFor (JavaHost.ClassNameOf (Handle));
			var field = type?.GetField (name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (field == null)
				throw new NoSuchFieldException (name);
			return new Java.Lang.Reflect.Field (field);
		}
	}
}

namespace Android.Runtime
{
	/// Marks a parameter or result whose int values the binding turned into an enum.
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	/// On a phone, library resource ids are rewritten to the app's merged ids at start. Here the
	/// libraries and the app share one id table, so there is nothing to rewrite.
	public static class ResourceIdManager
	{
		public static bool Updated { get; private set; }

		public static void UpdateIdValues () => Updated = true;
	}
}
