// Stands in for the Android host runtime: the members of android.graphics' Paint, Canvas, Path,
// Rect, Bitmap, BitmapFactory and Typeface that app renderers call. A paint keeps its settings and
// measures text by its size; a canvas keeps its transform and save stack and draws nothing.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Graphics
{
	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		FilterBitmap = 2,
		Dither = 4,
		UnderlineText = 8,
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	public class Typeface : Java.Lang.Object
	{
		Typeface (string family, TypefaceStyle style) { Family = family; Style = style; }

		public string Family { get; }
		public TypefaceStyle Style { get; }

		public static Typeface Default { get; } = new Typeface ("sans-serif", TypefaceStyle.Normal);
		public static Typeface SansSerif { get; } = new Typeface ("sans-serif", TypefaceStyle.Normal);
		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface (family?.Family ?? "sans-serif", style);
		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface (familyName, style);
	}

	public partial class Paint
	{
		public sealed class Style : Java.Lang.Object
		{
			Style () { }
			public static Style Fill { get; } = new Style ();
			public static Style Stroke { get; } = new Style ();
			public static Style FillAndStroke { get; } = new Style ();
		}

		public sealed class Cap : Java.Lang.Object
		{
			Cap () { }
			public static Cap Butt { get; } = new Cap ();
			public static Cap Round { get; } = new Cap ();
			public static Cap Square { get; } = new Cap ();
		}

		public Paint () { }
		public Paint (PaintFlags flags) { Flags = flags; }

		public PaintFlags Flags { get; set; }
		public Color Color { get; set; } = Color.Black;
		public int Alpha { get => Color.A; set => Color = new Color (Color.R, Color.G, Color.B, value); }
		public bool AntiAlias { get => Flags.HasFlag (PaintFlags.AntiAlias); set => Flags = value ? Flags | PaintFlags.AntiAlias : Flags & ~PaintFlags.AntiAlias; }
		public bool Dither { get => Flags.HasFlag (PaintFlags.Dither); set => Flags = value ? Flags | PaintFlags.Dither : Flags & ~PaintFlags.Dither; }
		public float StrokeWidth { get; set; }
		public Cap StrokeCap { get; set; } = Cap.Butt;
		public Style PaintStyle { get; private set; } = Style.Fill;
		public Shader Shader { get; private set; }
		public Typeface Typeface { get; private set; } = Typeface.Default;
		public (float Radius, float Dx, float Dy, Color Color) ShadowLayer { get; private set; }

		public void SetStyle (Style style) => PaintStyle = style;
		public Shader SetShader (Shader shader) => Shader = shader;
		public Typeface SetTypeface (Typeface typeface) => Typeface = typeface;
		public void SetShadowLayer (float radius, float dx, float dy, Color shadowColor) => ShadowLayer = (radius, dx, dy, shadowColor);

		/// The bounds of the text's characters start..end, from the baseline, at the paint's size.
		public void GetTextBounds (string text, int start, int end, Rect bounds)
		{
			float advance = 0;
			for (int i = start; i < end && i < text.Length; i++)
				advance += char.IsUpper (text [i]) || char.IsDigit (text [i]) ? 0.6f : char.IsWhiteSpace (text [i]) ? 0.28f : 0.52f;
			var m = GetFontMetrics ();
			bounds.Left = 0;
			bounds.Top = (int) Math.Floor (m.Ascent * 0.78f);
			bounds.Right = (int) Math.Ceiling (advance * TextSize * (Typeface.Style.HasFlag (TypefaceStyle.Bold) ? 1.05f : 1f));
			bounds.Bottom = (int) Math.Ceiling (m.Descent * 0.2f);
		}

		/// <summary>
		/// Returns the rounded-up width of the estimated bounds, unlike Android's measureText,
		/// which returns the float advance width of the glyphs.
		/// </summary>
		public float MeasureText (string text)
		{
			var r = new Rect ();
			GetTextBounds (text, 0, text.Length, r);
			return r.Width ();
		}
	}

	public partial class Rect
	{
		public int Width () => Right - Left;
		public int Height () => Bottom - Top;
		public int CenterX () => (Left + Right) / 2;
		public int CenterY () => (Top + Bottom) / 2;
	}

	public partial class Path
	{
		public void AddCircle (float x, float y, float radius, Direction dir) => AddOval (new RectF (x - radius, y - radius, x + radius, y + radius), dir);

		/// <summary>
		/// Traces the oval as 36 straight segments here, where Android adds curves.
		/// </summary>
		public void AddOval (RectF oval, Direction dir)
		{
			for (int i = 0; i <= 36; i++) {
				double a = (dir == Direction.Cw ? 1 : -1) * i * Math.PI / 18;
				var p = new PointF (oval.CenterX () + (float) Math.Cos (a) * oval.Width () / 2, oval.CenterY () + (float) Math.Sin (a) * oval.Height () / 2);
				if (i == 0) MoveTo (p.X, p.Y); else LineTo (p.X, p.Y);
			}
		}

		public void AddRect (float left, float top, float right, float bottom, Direction dir)
		{
			MoveTo (left, top);
			if (dir == Direction.Cw) { LineTo (right, top); LineTo (right, bottom); LineTo (left, bottom); }
			else { LineTo (left, bottom); LineTo (right, bottom); LineTo (right, top); }
			LineTo (left, top);
		}

		/// <summary>
		/// Ignores rx and ry and adds a plain rectangle, unlike Android, which rounds the corners.
		/// </summary>
		public void AddRoundRect (RectF rect, float rx, float ry, Direction dir) => AddRect (rect.Left, rect.Top, rect.Right, rect.Bottom, dir);
	}

	public partial class Matrix
	{
		public bool PreRotate (float degrees, float px, float py)
		{
			var m = new Matrix ();
			m.PostRotate (degrees, px, py);
			var pre = new Matrix (this);
			Set (m);
			PostConcat (pre);
			return true;
		}
	}

	public partial class Canvas
	{
		readonly Stack<Matrix> saved = new Stack<Matrix> ();

		public Canvas () { }

		public Matrix Matrix { get; private set; } = new Matrix ();
		public int SaveCount => saved.Count + 1;

		public int Save () { saved.Push (new Matrix (Matrix)); return saved.Count; }
		public void Restore () { if (saved.Count == 0) throw new Java.Lang.IllegalStateException ("Underflow in restore"); Matrix = saved.Pop (); }
		public void Translate (float dx, float dy) => Matrix.PreTranslate (dx, dy);
		public void Scale (float sx, float sy) => Matrix.PreScale (sx, sy);
		/// <summary>
		/// Keeps no clip and only reports whether the path is non-empty, where Android intersects
		/// the path with the current clip and returns whether the result is non-empty.
		/// </summary>
		public bool ClipPath (Path path) => !path.IsEmpty;

		/// <summary>
		/// Every draw call below has an empty body and changes no pixels, unlike Android, which
		/// renders into the canvas's bitmap.
		/// </summary>
		public void DrawPaint (Paint paint) { }
		public void DrawPath (Path path, Paint paint) { }
		public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint) { }
		public void DrawRect (float left, float top, float right, float bottom, Paint paint) { }
		public void DrawRect (RectF rect, Paint paint) { }
		public void DrawRect (Rect rect, Paint paint) { }
		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint) { }
		public void DrawCircle (float cx, float cy, float radius, Paint paint) { }
		public void DrawOval (RectF oval, Paint paint) { }
		public void DrawArc (RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) { }
		public void DrawText (string text, float x, float y, Paint paint) { }
		public void DrawBitmap (Bitmap bitmap, Matrix matrix, Paint paint) { }
	}

	public partial class Bitmap
	{
		public sealed class Config : Java.Lang.Object
		{
			Config () { }
			public static Config Argb8888 { get; } = new Config ();
			public static Config Rgb565 { get; } = new Config ();
		}

		/// <summary>
		/// The config is ignored here, where Android uses it as the pixel format.
		/// </summary>
		public static Bitmap CreateBitmap (int width, int height, Config config) => CreateBitmap (width, height);
		public static Bitmap CreateBitmap (Bitmap source) => CreateBitmap (source.Width, source.Height);
	}

	/// Reads images: PNG and JPEG sizes from their headers; other data gives no bitmap.
	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}

		public static Bitmap DecodeByteArray (byte [] data, int offset, int length)
		{
			if (data == null || length < 24)
				return null;
			int W (int o) => data [offset + o] << 24 | data [offset + o + 1] << 16 | data [offset + o + 2] << 8 | data [offset + o + 3];
			if (data [offset] == 0x89 && data [offset + 1] == 'P' && data [offset + 2] == 'N' && data [offset + 3] == 'G')
				return Bitmap.CreateBitmap (W (16), W (20));
			if (data [offset] == 0xFF && data [offset + 1] == 0xD8) {
				for (int i = offset + 2; i + 9 < offset + length;) {
					if (data [i] != 0xFF) return null;
					int marker = data [i + 1], len = data [i + 2] << 8 | data [i + 3];
					if (marker >= 0xC0 && marker <= 0xC3)
						return Bitmap.CreateBitmap (data [i + 7] << 8 | data [i + 8], data [i + 5] << 8 | data [i + 6]);
					i += 2 + len;
				}
			}
			return null;
		}

		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id)
			=> (res.GetDrawable (id, null) as Android.Graphics.Drawables.BitmapDrawable)?.Bitmap;
	}
}
