// Stands in for the Android host runtime: android.graphics' shaders, matrices, colour filters,
// paths and rectangles, android.graphics.drawables' gradient and shape drawables, and
// android.content.res' colour state lists, as app renderers call them. Values are kept; a canvas
// draws nothing.
using System;
using System.Collections.Generic;

namespace Android.Graphics
{
	public class Shader : Java.Lang.Object
	{
		public sealed class TileMode : Java.Lang.Object
		{
			TileMode () { }
			public static TileMode Clamp { get; } = new TileMode ();
			public static TileMode Mirror { get; } = new TileMode ();
			public static TileMode Repeat { get; } = new TileMode ();
		}

		public Matrix LocalMatrix { get; private set; }

		public void SetLocalMatrix (Matrix localM) => LocalMatrix = localM;
	}

	public class LinearGradient : Shader
	{
		public LinearGradient (float x0, float y0, float x1, float y1, int [] colors, float [] positions, TileMode tile)
		{
			X0 = x0; Y0 = y0; X1 = x1; Y1 = y1;
			Colors = colors;
			Positions = positions;
			Tile = tile;
		}

		public LinearGradient (float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile)
			: this (x0, y0, x1, y1, new int [] { color0, color1 }, null, tile) { }

		public float X0 { get; }
		public float Y0 { get; }
		public float X1 { get; }
		public float Y1 { get; }
		public int [] Colors { get; }
		public float [] Positions { get; }
		public TileMode Tile { get; }
	}

	/// A 3x3 affine transform (scale, skew and translation).
	public partial class Matrix : Java.Lang.Object
	{
		float a = 1, b, c, d, e = 1, f;

		public Matrix () { }
		public Matrix (Matrix src) { if (src != null) Set (src); }

		public void Set (Matrix src) { a = src.a; b = src.b; c = src.c; d = src.d; e = src.e; f = src.f; }
		public void Reset () { a = e = 1; b = c = d = f = 0; }

		// this = this * other
		void Pre (float oa, float ob, float oc, float od, float oe, float of)
		{
			float na = a * oa + b * od, nb = a * ob + b * oe, nc = a * oc + b * of + c;
			float nd = d * oa + e * od, ne = d * ob + e * oe, nf = d * oc + e * of + f;
			a = na; b = nb; c = nc; d = nd; e = ne; f = nf;
		}

		// this = other * this
		void Post (float oa, float ob, float oc, float od, float oe, float of)
		{
			float na = oa * a + ob * d, nb = oa * b + ob * e, nc = oa * c + ob * f + oc;
			float nd = od * a + oe * d, ne = od * b + oe * e, nf = od * c + oe * f + of;
			a = na; b = nb; c = nc; d = nd; e = ne; f = nf;
		}

		public bool PreTranslate (float dx, float dy) { Pre (1, 0, dx, 0, 1, dy); return true; }
		public void PostConcat (Matrix other) => Post (other.a, other.b, other.c, other.d, other.e, other.f);
		public bool PostTranslate (float dx, float dy) { Post (1, 0, dx, 0, 1, dy); return true; }
		public bool PreScale (float sx, float sy) { Pre (sx, 0, 0, 0, sy, 0); return true; }
		public bool PostScale (float sx, float sy) { Post (sx, 0, 0, 0, sy, 0); return true; }
		public void SetTranslate (float dx, float dy) { Reset (); PreTranslate (dx, dy); }
		public void SetScale (float sx, float sy) { Reset (); PreScale (sx, sy); }

		public bool PostRotate (float degrees, float px, float py)
		{
			double r = degrees * Math.PI / 180;
			float cos = (float) Math.Cos (r), sin = (float) Math.Sin (r);
			PostTranslate (-px, -py);
			Post (cos, -sin, 0, sin, cos, 0);
			PostTranslate (px, py);
			return true;
		}

		public void MapPoints (float [] pts)
		{
			for (int i = 0; i + 1 < pts.Length; i += 2) {
				float x = pts [i], y = pts [i + 1];
				pts [i] = a * x + b * y + c;
				pts [i + 1] = d * x + e * y + f;
			}
		}
	}

	public class ColorFilter : Java.Lang.Object
	{
	}

	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
		public Color Color { get; }
		public PorterDuff.Mode Mode { get; }
	}

	public class RectF : Java.Lang.Object
	{
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
		public float Width () => Right - Left;
		public float Height () => Bottom - Top;
		public float CenterX () => (Left + Right) / 2;
		public float CenterY () => (Top + Bottom) / 2;
		public void Set (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	/// A path: the points it was built from, in order.
	public partial class Path : Java.Lang.Object
	{
		public enum Direction { Cw, Ccw }

		readonly List<PointF> points = new List<PointF> ();

		public IReadOnlyList<PointF> Points => points;
		public bool IsEmpty => points.Count == 0;

		public void MoveTo (float x, float y) => points.Add (new PointF (x, y));
		public void LineTo (float x, float y) => points.Add (new PointF (x, y));
		/// <summary>
		/// Only the end point is kept and the control point is dropped, unlike Android, whose path
		/// keeps the curve.
		/// </summary>
		public void QuadTo (float x1, float y1, float x2, float y2) => points.Add (new PointF (x2, y2));
		/// <summary>
		/// Only the end point is kept and both control points are dropped, unlike Android, whose
		/// path keeps the curve.
		/// </summary>
		public void CubicTo (float x1, float y1, float x2, float y2, float x3, float y3) => points.Add (new PointF (x3, y3));
		/// <summary>
		/// Close here appends a copy of the first point ever added, while Android's close joins the
		/// current contour back to its own start.
		/// </summary>
		public void Close () { if (points.Count > 0) points.Add (new PointF (points [0].X, points [0].Y)); }
		public void Reset () => points.Clear ();
		public void Transform (Matrix matrix)
		{
			var pts = new float [points.Count * 2];
			for (int i = 0; i < points.Count; i++) { pts [2 * i] = points [i].X; pts [2 * i + 1] = points [i].Y; }
			matrix.MapPoints (pts);
			for (int i = 0; i < points.Count; i++) { points [i].X = pts [2 * i]; points [i].Y = pts [2 * i + 1]; }
		}
	}
}

namespace Android.Graphics.Drawables
{
	public partial class Drawable
	{
		public abstract class ConstantState : Java.Lang.Object
		{
			public abstract Drawable NewDrawable ();
			public virtual Android.Content.PM.ConfigChanges ChangingConfigurations => 0;
		}

		public Rect Bounds { get; private set; } = new Rect ();
		public ColorFilter ColorFilter { get; private set; }
		public int Alpha { get; private set; } = 255;
		public virtual int Opacity => -3;

		public virtual void SetAlpha (int alpha) => Alpha = alpha;
		public virtual void SetColorFilter (ColorFilter colorFilter) => ColorFilter = colorFilter;
		public virtual ConstantState GetConstantState () => null;
		public virtual Drawable Mutate () => this;
		public void SetBounds (int left, int top, int right, int bottom) => Bounds = new Rect (left, top, right, bottom);
	}

	/// A rectangle or oval drawable with a fill colour, corner radius and stroke.
	public class GradientDrawable : Drawable
	{
		sealed class State : ConstantState
		{
			readonly GradientDrawable source;
			public State (GradientDrawable source) { this.source = source; }
			public override Drawable NewDrawable () => new GradientDrawable {
				Color = source.Color, CornerRadius = source.CornerRadius, StrokeWidth = source.StrokeWidth, StrokeColor = source.StrokeColor,
			};
		}

		public Color Color { get; private set; }
		public float CornerRadius { get; private set; }
		public int StrokeWidth { get; private set; }
		public Color StrokeColor { get; private set; }

		public void SetColor (int argb) => Color = new Color (argb);
		public void SetCornerRadius (float radius) => CornerRadius = radius;
		public void SetStroke (int width, Color color) { StrokeWidth = width; StrokeColor = color; }
		public override ConstantState GetConstantState () => new State (this);
	}
}

namespace Android.Content.Res
{
	/// Colours chosen by view state: the first state set a view's states match gives its colour.
	public class ColorStateList : Java.Lang.Object
	{
		readonly int [] [] states;
		readonly int [] colors;

		public ColorStateList (int [] [] states, int [] colors)
		{
			this.states = states;
			this.colors = colors;
		}

		/// <summary>
		/// This stub takes the last colour as the default, or 0 when there are none. Android takes
		/// the default from an entry whose state set is empty and falls back to the first colour.
		/// </summary>
		public int DefaultColor => colors.Length > 0 ? colors [colors.Length - 1] : 0;

		public int GetColorForState (int [] stateSet, int defaultColor)
		{
			for (int i = 0; i < states.Length && i < colors.Length; i++)
				if (Array.TrueForAll (states [i], s => s < 0 ? Array.IndexOf (stateSet, -s) < 0 : Array.IndexOf (stateSet, s) >= 0))
					return colors [i];
			return defaultColor;
		}
	}
}
