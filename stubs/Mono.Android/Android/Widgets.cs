// Stands in for the Android host runtime: android.widget (TextView, Button, EditText, ImageView,
// SeekBar, PopupMenu), android.text's input types and the android.graphics types renderers call
// (Color, Point, Rect, Canvas, Paint, Bitmap, PorterDuff, drawables). Widgets keep their
// settings; canvases draw nothing.
using System;
using Android.Content;
using Android.Views;

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		TextFlagMultiLine = 131072,
	}
}

namespace Android.Widget
{
	public partial class TextView : View
	{
		public TextView (Context context) : base (context) { }

		/// <summary>
		/// Null is kept as set here, while Android's TextView stores empty text for setText(null),
		/// so its getText never gives null.
		/// </summary>
		public string Text { get; set; }
		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
		public float LetterSpacing { get; set; }
		public bool AllCaps { get; private set; }
		public Android.Text.InputTypes InputType { get; private set; }
		public bool SingleLine { get; private set; }
		public int MaxLines { get; private set; } = int.MaxValue;
		/// The links Linkify found in the text.
		public System.Collections.Generic.IList<string> Links { get; set; }

		public void SetAllCaps (bool allCaps) => AllCaps = allCaps;
		public void SetRawInputType (Android.Text.InputTypes type) => InputType = type;

		public void SetSingleLine (bool singleLine)
		{
			SingleLine = singleLine;
			MaxLines = singleLine ? 1 : int.MaxValue;
		}

		public void SetMaxLines (int maxLines) => MaxLines = maxLines;
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
			Gravity = GravityFlags.Center;
			SetAllCaps (true);
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
	}

	public partial class SeekBar : View
	{
		public SeekBar (Context context) : base (context) { }

		public interface IOnSeekBarChangeListener : Android.Runtime.IJavaObject
		{
			void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser);
			void OnStartTrackingTouch (SeekBar seekBar);
			void OnStopTrackingTouch (SeekBar seekBar);
		}

		IOnSeekBarChangeListener listener;
		int progress;

		public int Max { get; set; } = 100;
		public int Progress {
			get => progress;
			set => SetProgress (value, false);
		}

		public void SetOnSeekBarChangeListener (IOnSeekBarChangeListener l) => listener = l;

		/// Moves the thumb (clamped to 0..Max); fromUser tells the listener whether the user dragged it.
		public void SetProgress (int value, bool fromUser)
		{
			// Android's setProgress(int, boolean) takes animate as its second argument, and its
			// listener then hears fromUser false. Here the flag goes to the listener as fromUser.
			value = System.Math.Max (0, System.Math.Min (Max, value));
			if (value == progress)
				return;
			progress = value;
			listener?.OnProgressChanged (this, value, fromUser);
		}
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }

		public sealed class ScaleType : Java.Lang.Object
		{
			ScaleType () { }
			public static ScaleType Center { get; } = new ScaleType ();
			public static ScaleType CenterCrop { get; } = new ScaleType ();
			public static ScaleType FitCenter { get; } = new ScaleType ();
		}

		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
		public ScaleType Scale { get; private set; } = ScaleType.FitCenter;

		public void SetImageDrawable (Android.Graphics.Drawables.Drawable drawable) => Drawable = drawable;
		public void SetScaleType (ScaleType scaleType) => Scale = scaleType;
	}

	public class PopupMenu : Java.Lang.Object
	{
		/// <summary>
		/// Context and anchor are ignored here, while Android's PopupMenu keeps the anchor to place
		/// the menu against.
		/// </summary>
		public PopupMenu (Context context, View anchor) { }
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color (int argb) { this.argb = argb; }
		public Color (int r, int g, int b, int a) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }

		public static Color Transparent => new Color (0);
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (-1);

		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;

		public int ToArgb () => argb;
		public static implicit operator int (Color c) => c.argb;
	}

	public class Point : Java.Lang.Object
	{
		public Point () { }
		public Point (int x, int y) { X = x; Y = y; }

		public int X { get; set; }
		public int Y { get; set; }
	}

	public partial class Rect : Java.Lang.Object
	{
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	public partial class Bitmap : Java.Lang.Object
	{
		Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }

		/// <summary>
		/// Any size is accepted here, zero and negative included, while Android's createBitmap
		/// throws IllegalArgumentException unless width and height are above 0.
		/// </summary>
		public static Bitmap CreateBitmap (int width, int height) => new Bitmap (width, height);
		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap (dstWidth, dstHeight);
	}

	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Object
		{
			Mode () { }
			public static Mode Multiply { get; } = new Mode ();
			public static Mode SrcIn { get; } = new Mode ();
			public static Mode SrcOver { get; } = new Mode ();
		}
	}

	public class Xfermode : Java.Lang.Object
	{
	}

	public class PorterDuffXfermode : Xfermode
	{
		public PorterDuffXfermode (PorterDuff.Mode mode) { Mode = mode; }
		public PorterDuff.Mode Mode { get; }
	}

	public partial class Paint : Java.Lang.Object
	{
		public Xfermode Xfermode { get; private set; }

		public Xfermode SetXfermode (Xfermode xfermode) => Xfermode = xfermode;
	}

	/// A canvas over a bitmap (or of a size); drawing on it changes nothing.
	public partial class Canvas : Java.Lang.Object
	{
		public Canvas (Bitmap bitmap)
		{
			Width = bitmap.Width;
			Height = bitmap.Height;
		}

		public int Width { get; }
		public int Height { get; }

		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint) { }
	}
}

namespace Android.Graphics.Drawables
{
	public interface IAnimatable : Android.Runtime.IJavaObject
	{
		bool IsRunning { get; }
		void Start ();
		void Stop ();
	}

	public abstract partial class Drawable : Java.Lang.Object
	{
		public int Level { get; set; }

		public virtual void Draw (Canvas canvas) { }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; }
	}

	public class RotateDrawable : Drawable
	{
		public Drawable Drawable { get; set; }
		public float FromDegrees { get; set; }
		public float ToDegrees { get; set; }

		public override void Draw (Canvas canvas) => Drawable?.Draw (canvas);
	}
}

namespace Android.Graphics.Drawables
{
	public partial class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
	}
}
