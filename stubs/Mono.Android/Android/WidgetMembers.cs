// Stands in for the Android host runtime: more members of android.widget's TextView and SeekBar,
// and android.graphics.drawables' layer and clip drawables and pixel formats, as app renderers
// call them. Widgets keep their settings; nothing draws.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Graphics
{
	public enum Format
	{
		Unknown = 0,
		Translucent = -3,
		Transparent = -2,
		Opaque = -1,
	}
}

namespace Android.Widget
{
	public partial class TextView
	{
		Java.Lang.ICharSequence formatted;

		/// Text size in pixels (set in scaled pixels by callers, as on a phone with font scale 1 at density 1).
		public float TextSize { get; set; } = 14;
		public PaintFlags PaintFlags { get; set; }
		public float LineSpacingExtra { get; private set; }
		public float LineSpacingMultiplier { get; private set; } = 1;
		public Typeface Typeface { get; set; } = Typeface.Default;

		public Java.Lang.ICharSequence TextFormatted {
			get => formatted ?? (Text == null ? null : new Java.Lang.String (Text));
			set {
				formatted = value;
				Text = value?.ToString ();
			}
		}

		public Color CurrentTextColor { get; private set; } = Color.Black;
		public Android.Text.Util.MatchOptions AutoLinkMask { get; set; }
		public Drawable [] CompoundDrawablesRelative { get; private set; } = new Drawable [4];

		public void SetTextColor (Color color) => CurrentTextColor = color;

		public void SetCompoundDrawablesRelativeWithIntrinsicBounds (Drawable start, Drawable top, Drawable end, Drawable bottom)
			=> CompoundDrawablesRelative = new [] { start, top, end, bottom };

		public void SetLineSpacing (float add, float mult)
		{
			LineSpacingExtra = add;
			LineSpacingMultiplier = mult;
		}
	}

	public partial class SeekBar
	{
		public Drawable ProgressDrawable { get; set; }
		public Drawable Thumb { get; private set; }
		public bool SplitTrack { get; set; } = true;

		public void SetThumb (Drawable thumb) => Thumb = thumb;
	}
}

namespace Android.Graphics.Drawables
{
	public partial class Drawable
	{
		public bool IsInvalidated { get; private set; }
		public void InvalidateSelf () => IsInvalidated = true;
	}

	/// Drawables stacked in layers, each findable by the id given to it.
	public class LayerDrawable : Drawable
	{
		readonly Drawable [] layers;
		readonly int [] ids;

		public LayerDrawable (Drawable [] layers)
		{
			this.layers = layers.ToArray ();
			ids = new int [layers.Length];
		}

		public int NumberOfLayers => layers.Length;

		public void SetId (int index, int id) => ids [index] = id;

		public bool SetDrawableByLayerId (int id, Drawable drawable)
		{
			var i = Array.IndexOf (ids, id);
			// An unknown id takes over the first layer whose id is still 0 and returns true.
			// Android returns false and changes nothing when no layer has the id.
			if (i < 0)
				i = Array.IndexOf (ids, 0);
			if (i < 0)
				return false;
			ids [i] = id;
			layers [i] = drawable;
			return true;
		}

		public Drawable FindDrawableByLayerId (int id)
		{
			var i = Array.IndexOf (ids, id);
			return i < 0 ? null : layers [i];
		}

		public override void Draw (Canvas canvas)
		{
			foreach (var d in layers)
				d?.Draw (canvas);
		}
	}

	public enum ClipDrawableOrientation
	{
		Horizontal = 1,
		Vertical = 2,
	}

	/// Shows part of its drawable: Level out of 10000.
	public class ClipDrawable : Drawable
	{
		public ClipDrawable (Drawable drawable, Android.Views.GravityFlags gravity, ClipDrawableOrientation orientation)
		{
			Drawable = drawable;
			Gravity = gravity;
			Orientation = orientation;
		}

		public Drawable Drawable { get; }
		public Android.Views.GravityFlags Gravity { get; }
		public ClipDrawableOrientation Orientation { get; }

		public override void Draw (Canvas canvas)
		{
			// Any Level above 0 draws the whole drawable, while Android draws only the Level/10000
			// share along Orientation, placed by Gravity.
			if (Level > 0)
				Drawable?.Draw (canvas);
		}
	}

	public partial class BitmapDrawable
	{
		public BitmapDrawable (Bitmap bitmap) : this (null, bitmap) { }
	}
}

namespace Android.Graphics
{
	public class SweepGradient : Shader
	{
		public SweepGradient (float cx, float cy, Color color0, Color color1)
		{
			Cx = cx; Cy = cy; Color0 = color0; Color1 = color1;
		}

		public float Cx { get; }
		public float Cy { get; }
		public Color Color0 { get; }
		public Color Color1 { get; }
	}
}
