// Stands in for the Android host runtime: the app's compiled resources, read at run time. The app's
// Resource class (written from aapt's R.java) names each id; the values come from the app's
// res/ folder (Android.Host.AppResources.Directory, by default "Resources" beside the app):
// strings and dimensions from values/*.xml, drawables from drawable/ (a <shape> is a gradient
// drawable, an image a bitmap drawable).
using System;
using System.Collections.Generic;
using System.Globalization;
using Path = System.IO.Path;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Host
{
	public static class AppResources
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		static readonly object gate = new object ();
		static Dictionary<int, (string Kind, string Name)> names;
		static Dictionary<string, string> values;

		public static string Directory { get; set; } = Path.Combine (AppContext.BaseDirectory, "Resources");

		static readonly Dictionary<string, string> kinds = new Dictionary<string, string> {
			["Animation"] = "anim", ["Color"] = "color", ["Dimension"] = "dimen", ["Drawable"] = "drawable",
			["Id"] = "id", ["Layout"] = "layout", ["String"] = "string", ["Style"] = "style",
		};

		/// The kind and name of a resource id, from the app's Resource class.
		public static (string Kind, string Name) NameOf (int id)
		{
			lock (gate) {
				if (names == null || !names.ContainsKey (id)) {
					names = new Dictionary<int, (string, string)> ();
					foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
						Type [] types;
						try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
						foreach (var t in types.Where (t => t.Name == "Resource" && !t.IsNested))
							foreach (var nested in t.GetNestedTypes ())
								if (kinds.TryGetValue (nested.Name, out var kind))
									foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int)))
										names [(int) f.GetValue (null)] = (kind, f.Name);
					}
				}
				if (!names.TryGetValue (id, out var n))
					throw new Android.Content.Res.Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x"));
				return n;
			}
		}

		/// A value from values/*.xml: kind/name → text.
		public static string Value (string kind, string name)
		{
			lock (gate) {
				if (values == null) {
					values = new Dictionary<string, string> ();
					var dir = Path.Combine (Directory, "values");
					if (System.IO.Directory.Exists (dir))
						foreach (var file in System.IO.Directory.GetFiles (dir, "*.xml"))
							foreach (var e in XDocument.Load (file).Root.Elements ())
								if (e.Attribute ("name") is XAttribute a)
									values [e.Name.LocalName + "/" + a.Value] = e.Value;
				}
				if (!values.TryGetValue (kind + "/" + name, out var v))
					throw new Android.Content.Res.Resources.NotFoundException (kind + "/" + name);
				return ResolveReference (v);
			}
		}

		static string ResolveReference (string v)
		{
			if (v.StartsWith ("@") && v.IndexOf ('/') > 1 && !v.StartsWith ("@android:")) {
				var parts = v.Substring (1).Split ('/');
				return Value (parts [0], parts [1]);
			}
			return v;
		}

		public static string File (string kind, string name)
		{
			var dir = Path.Combine (Directory, kind);
			return System.IO.Directory.Exists (dir) ? System.IO.Directory.GetFiles (dir, name + ".*").FirstOrDefault () : null;
		}

		/// A dimension in pixels ("16dp", "14sp", "3px").
		public static float Dimension (string text, float density)
		{
			text = text.Trim ();
			var unit = new string (text.SkipWhile (c => char.IsDigit (c) || c == '.' || c == '-').ToArray ());
			var number = float.Parse (text.Substring (0, text.Length - unit.Length), CultureInfo.InvariantCulture);
			// Units other than dp, dip, sp and pt, such as in and mm, come back as the bare
			// number, and sp ignores the font scale, where Android converts in and mm and scales
			// sp by the font scale.
			return unit switch {
				"dp" or "dip" or "sp" => number * density,
				"pt" => number * 160f * density / 72f,
				_ => number,
			};
		}

		public static int ParseColor (string text)
		{
			text = text.Trim ().TrimStart ('#');
			var argb = Convert.ToUInt32 (text, 16);
			if (text.Length <= 6)
				argb |= 0xFF000000;
			return unchecked ((int) argb);
		}

		public static Drawable Drawable (string kind, string name, float density)
		{
			var file = File (kind, name) ?? throw new Android.Content.Res.Resources.NotFoundException (kind + "/" + name);
			if (!file.EndsWith (".xml"))
				return new BitmapDrawable (null, PngBitmap (file));
			var root = XDocument.Load (file).Root;
			var d = new GradientDrawable ();
			// Only solid and gradient colors, corner radius and stroke are read, and a gradient
			// fills with its start color alone, where Android blends it toward its end color.
			foreach (var e in root.DescendantsAndSelf ()) {
				var color = e.Attribute (android + "color")?.Value ?? e.Attribute (android + "startColor")?.Value;
				if (color != null && (e.Name.LocalName == "solid" || e.Name.LocalName == "gradient"))
					d.SetColor (ParseColor (ResolveReference (color)));
				if (e.Name.LocalName == "corners" && e.Attribute (android + "radius") is XAttribute r)
					d.SetCornerRadius (Dimension (ResolveReference (r.Value), density));
				if (e.Name.LocalName == "stroke" && e.Attribute (android + "width") is XAttribute w)
					d.SetStroke ((int) Dimension (ResolveReference (w.Value), density), new Color (ParseColor (ResolveReference (e.Attribute (android + "color")?.Value ?? "#0000")))); 
			}
			return d;
		}

		static Bitmap PngBitmap (string file)
		{
			// Only the width and height are read, always from PNG header offsets whatever the
			// image format, where Android decodes the pixels.
			var header = new byte [24];
			using (var s = System.IO.File.OpenRead (file))
				s.Read (header, 0, header.Length);
			int W (int o) => header [o] << 24 | header [o + 1] << 16 | header [o + 2] << 8 | header [o + 3];
			return Bitmap.CreateBitmap (W (16), W (20));
		}
	}
}

namespace Android.Content.Res
{
	using Android.Host;

	public partial class Resources
	{
		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string message) : base (message) { }
		}

		public virtual string GetString (int id)
		{
			var (kind, name) = AppResources.NameOf (id);
			return AppResources.Value (kind, name);
		}

		public virtual float GetDimension (int id)
		{
			var (kind, name) = AppResources.NameOf (id);
			return AppResources.Dimension (AppResources.Value (kind, name), DisplayMetrics.Density);
		}

		/// <summary>
		/// Math.Round rounds halves to even and lets small positive sizes become 0, so 2.5 gives 2
		/// and 0.3 gives 0, where Android rounds halves up and gives at least 1 for a nonzero size,
		/// so 3 and 1.
		/// </summary>
		public virtual int GetDimensionPixelSize (int id) => (int) Math.Round (GetDimension (id));

		public virtual int GetColor (int id, Theme theme)
		{
			var (kind, name) = AppResources.NameOf (id);
			return AppResources.ParseColor (AppResources.Value (kind, name));
		}

		public Drawable GetDrawable (int id) => GetDrawable (id, null);

		public virtual Drawable GetDrawable (int id, Theme theme)
		{
			var (kind, name) = AppResources.NameOf (id);
			return AppResources.Drawable (kind, name, DisplayMetrics.Density);
		}
	}
}

namespace Android.Host
{
	using System.Xml.Linq;
	using Android.Content;
	using Android.Views;

	/// Builds views from the app's layout resources: each element a view of the class it names
	/// (android.widget/android.view classes by their short name, others by their full Java name),
	/// made with its context, given its @+id, and put under its parent element's view.
	public static class LayoutInflater
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		public static View Inflate (Context context, int resource, ViewGroup root)
		{
			var (kind, name) = AppResources.NameOf (resource);
			var file = AppResources.File (kind, name) ?? throw new Android.Content.Res.Resources.NotFoundException (kind + "/" + name);
			var view = Create (context, XDocument.Load (file).Root);
			if (root == null)
				return view;
			root.AddView (view);
			return root;
		}

		static View Create (Context context, XElement e)
		{
			var type = TypeOf (e.Name.LocalName) ?? throw new Android.Views.InflateException ("Binary XML file: Error inflating class " + e.Name.LocalName);
			var view = (View) Activator.CreateInstance (type, context);
			// Of the element's attributes only android:id is applied, where Android also applies
			// layout parameters, text and the rest.
			if (e.Attribute (android + "id")?.Value is string id && id.Contains ('/'))
				view.Id = IdOf (id.Substring (id.IndexOf ('/') + 1));
			if (view is ViewGroup group)
				foreach (var child in e.Elements ())
					group.AddView (Create (context, child));
			return view;
		}

		static int IdOf (string name)
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ())
				foreach (var t in SafeTypes (asm).Where (t => t.Name == "Id" && t.DeclaringType?.Name == "Resource"))
					if (t.GetField (name, BindingFlags.Public | BindingFlags.Static) is FieldInfo f)
						return (int) f.GetValue (null);
			return -1;
		}

		static Type [] SafeTypes (Assembly asm)
		{
			try { return asm.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null).ToArray (); }
		}

		static Type TypeOf (string name)
		{
			var candidates = name.Contains ('.')
				? new [] { name }
				: new [] { "android.widget." + name, "android.view." + name };
			foreach (var javaName in candidates) {
				var dotnetName = string.Join (".", javaName.Split ('.').Select (p => char.ToUpperInvariant (p [0]) + p.Substring (1)));
				foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ())
					foreach (var t in SafeTypes (asm))
						if (typeof (View).IsAssignableFrom (t) && !t.IsAbstract && string.Equals (t.FullName, dotnetName, StringComparison.OrdinalIgnoreCase))
							return t;
			}
			return null;
		}
	}
}

namespace Android.Views
{
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
	}
}
