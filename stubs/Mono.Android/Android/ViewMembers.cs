// Stands in for the Android host runtime: more members of android.view's View and ViewGroup
// (background, ids, drawing cache, screen location, drag and drop, overlays, measure specs,
// accessibility importance), android.widget's relative-layout rules, android.util's TypedValue,
// android.text's spans and HTML, android.content's ClipData and the framework's own resource ids,
// as app renderers call them. Views keep their settings; nothing draws.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
	public enum ImportantForAccessibility
	{
		Auto = 0,
		Yes = 1,
		No = 2,
		NoHideDescendants = 4,
		NoExcludeDescendants = 4,
	}

	public partial class View
	{
		public static class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int) mode;
			public static int GetSize (int measureSpec) => measureSpec & 0x3FFFFFFF;
			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & ~0x3FFFFFFF);
		}

		public class DragShadowBuilder : Java.Lang.Object
		{
			public DragShadowBuilder (View view) { View = view; }
			public View View { get; }
		}

		public int Id { get; set; } = -1;
		public Drawable Background { get; set; }
		public float Elevation { get; set; }
		public ImportantForAccessibility ImportantForAccessibility { get; set; }
		/// <summary>
		/// Starts true for every view here, where in Android only view groups start with it set.
		/// </summary>
		public bool WillNotDraw { get; private set; } = true;
		public bool DrawingCacheEnabled { get; set; }
		public Bitmap DrawingCache { get; private set; }
		/// The drag this view started and has not ended: its data and local state.
		public (ClipData Data, Java.Lang.Object LocalState)? CurrentDrag { get; private set; }
		public Android.Content.Res.Resources Resources => Context.Resources;
		public bool ClipToOutline { get; set; }
		public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
		public Android.Content.Res.ColorStateList ForegroundTintList { get; set; }

		IOnClickListener clickListener;

		public void SetOnClickListener (IOnClickListener l) => clickListener = l;

		/// Clicks the view: its click listener runs; true when it had one.
		public bool PerformClick ()
		{
			if (clickListener == null)
				return false;
			clickListener.OnClick (this);
			return true;
		}

		/// Inflates the app's layout resource into views (under root when given).
		public static View Inflate (Context context, int resource, ViewGroup root) => Android.Host.LayoutInflater.Inflate (context, resource, root);

		public void SetBackground (Drawable background) => Background = background;
		public void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);
		public void SetBackgroundResource (int resid) => Background = resid == 0 ? null : Context.Resources.GetDrawable (resid, null);
		public void SetWillNotDraw (bool willNotDraw) => WillNotDraw = willNotDraw;

		public void BuildDrawingCache (bool autoScale)
		{
			if (DrawingCacheEnabled && Width > 0 && Height > 0) {
				DrawingCache = Bitmap.CreateBitmap (Width, Height);
				Draw (new Canvas (DrawingCache));
			}
		}

		/// The view's top-left corner on the screen: its position within each parent, added up.
		public void GetLocationOnScreen (int [] outLocation)
		{
			// No window offset is added here, unlike Android, which adds the window's position on
			// the screen.
			int x = 0, y = 0;
			for (var v = this; v != null; v = v.Parent as View) {
				x += (int) v.GetX () - (v.Parent as View)?.ScrollX ?? 0;
				y += (int) v.GetY () - (v.Parent as View)?.ScrollY ?? 0;
			}
			outLocation [0] = x;
			outLocation [1] = y;
		}

		public bool StartDragAndDrop (ClipData data, DragShadowBuilder shadowBuilder, Java.Lang.Object myLocalState, int flags)
		{
			if (!IsAttachedToWindow)
				return false;
			// The shadow builder and flags are not used here.
			CurrentDrag = (data, myLocalState);
			DispatchDragEvent (new DragEvent (DragAction.Started, 0, 0, myLocalState));
			return true;
		}

		public bool StartDrag (ClipData data, DragShadowBuilder shadowBuilder, Java.Lang.Object myLocalState, int flags)
			=> StartDragAndDrop (data, shadowBuilder, myLocalState, flags);

		public View FindViewById (int id)
		{
			// With id -1 this matches the first view that has no id, where Android returns null
			// for that id.
			if (Id == id)
				return this;
			if (this is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++)
					if (g.GetChildAt (i).FindViewById (id) is View found)
						return found;
			return null;
		}

		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;
	}

	public class ViewGroupOverlay : Java.Lang.Object
	{
		readonly List<View> views = new List<View> ();

		public IReadOnlyList<View> Views => views;

		public void Add (View view) => views.Add (view);
		public void Remove (View view) => views.Remove (view);
		public void Clear () => views.Clear ();
	}

	public abstract partial class ViewGroup
	{
		ViewGroupOverlay overlay;

		public bool DisallowInterceptTouchEvent { get; private set; }

		public void RequestDisallowInterceptTouchEvent (bool disallowIntercept)
		{
			DisallowInterceptTouchEvent = disallowIntercept;
			Parent?.RequestDisallowInterceptTouchEvent (disallowIntercept);
		}

		public bool ClipChildren { get; private set; } = true;
		public ViewGroupOverlay Overlay => overlay ??= new ViewGroupOverlay ();

		public void SetClipChildren (bool clipChildren) => ClipChildren = clipChildren;

		public void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView (child);
		}

		public void AddView (View child, int index)
		{
			AddView (child);
			// An index past the child count appends here, where Android throws
			// IndexOutOfBoundsException.
			if (index >= 0 && index < children.Count - 1) {
				children.Remove (child);
				children.Insert (index, child);
			}
		}
	}

	public partial class MotionEvent
	{
		/// <summary>
		/// Gives the view-relative position, unlike Android, where the raw coordinates are on the
		/// screen.
		/// </summary>
		public float RawX => GetX ();
		public float RawY => GetY ();
	}

	public abstract partial class Window
	{
		public Color StatusBarColor { get; private set; }
		public void SetStatusBarColor (Color color) => StatusBarColor = color;
	}
}

namespace Android.Widget
{
	public enum LayoutRules
	{
		CenterHorizontal = 14,
		CenterVertical = 15,
		CenterInParent = 13,
		AlignParentTop = 10,
		AlignParentBottom = 12,
	}

	public partial class RelativeLayout
	{
		public new class LayoutParams : Android.Views.ViewGroup.LayoutParams
		{
			readonly HashSet<LayoutRules> rules = new HashSet<LayoutRules> ();

			public LayoutParams (int width, int height) : base (width, height) { }

			public IReadOnlyCollection<LayoutRules> Rules => rules;
			public void AddRule (LayoutRules verb) => rules.Add (verb);
		}
	}
}

namespace Android.Util
{
	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
		Pt = 3,
	}

	public static class TypedValue
	{
		/// <summary>
		/// Pt uses density times 160 where Android uses the screen's xdpi, and in and mm fall to
		/// the bare value, which Android converts.
		/// </summary>
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch {
			ComplexUnitType.Dip => value * metrics.Density,
			ComplexUnitType.Sp => value * metrics.ScaledDensity,
			ComplexUnitType.Pt => value * metrics.Density * 160f / 72f,
			_ => value,
		};
	}

	public partial class DisplayMetrics
	{
		/// Density for text: the screen's density times the user's font scale (1 here).
		public float ScaledDensity => Density;
	}
}

namespace Android.Content
{
	public class ClipData : Java.Lang.Object
	{
		ClipData (string label, string text) { Label = label; Text = text; }

		public string Label { get; }
		public string Text { get; }

		public static ClipData NewPlainText (string label, string text) => new ClipData (label, text);
	}
}

namespace Android.Text
{
	public enum SpanTypes
	{
		ExclusiveExclusive = 33,
		ExclusiveInclusive = 34,
		InclusiveExclusive = 17,
		InclusiveInclusive = 18,
	}

	/// Text with spans (styles over character ranges).
	public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence
	{
		readonly System.Text.StringBuilder text;
		readonly List<(Java.Lang.Object What, int Start, int End, SpanTypes Flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)> ();

		public SpannableStringBuilder (string text) { this.text = new System.Text.StringBuilder (text ?? ""); }

		public Java.Lang.Object [] GetSpans (int queryStart, int queryEnd, Java.Lang.Class kind)
		{
			var found = new List<Java.Lang.Object> ();
			foreach (var s in spans)
				if (s.Start < queryEnd && s.End > queryStart && (kind == null || Java.Lang.Class.FromType (s.What.GetType ()).Name == kind.Name || IsKind (s.What.GetType (), kind)))
					found.Add (s.What);
			return found.ToArray ();
		}

		static bool IsKind (Type t, Java.Lang.Class kind)
		{
			for (; t != null; t = t.BaseType)
				if (Java.Lang.Class.FromType (t).Name == kind.Name)
					return true;
			return false;
		}

		public int GetSpanStart (Java.Lang.Object what) => spans.FindIndex (s => s.What == what) is int i && i >= 0 ? spans [i].Start : -1;
		public int GetSpanEnd (Java.Lang.Object what) => spans.FindIndex (s => s.What == what) is int i && i >= 0 ? spans [i].End : -1;
		public void RemoveSpan (Java.Lang.Object what) => spans.RemoveAll (s => s.What == what);

		public static SpannableStringBuilder ValueOf (Java.Lang.ICharSequence source) => new SpannableStringBuilder (source?.ToString ());

		public int Length () => text.Length;
		public IReadOnlyList<(Java.Lang.Object What, int Start, int End, SpanTypes Flags)> Spans => spans;

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > text.Length || start > end)
				throw new Java.Lang.IllegalArgumentException ("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
			spans.Add ((what, start, end, flags));
		}

		public override string ToString () => text.ToString ();
	}

	/// HTML to text: tags dropped (line and paragraph breaks kept as new lines), entities decoded.
	public static class Html
	{
		public static Java.Lang.ICharSequence FromHtml (string source)
		{
			// Formatting tags such as b and i leave no spans here, unlike Android, which turns
			// them into style spans.
			var s = Regex.Replace (source ?? "", @"<\s*br\s*/?>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, @"</\s*p\s*>", "\n\n", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, "<[^>]*>", "");
			return new Java.Lang.String (WebUtility.HtmlDecode (s));
		}
	}
}

namespace Android
{
	/// The framework's own resource ids (android.R).
	public static class Resource
	{
		public static class Attribute
		{
			public const int StateChecked = 16842912;
			public const int StateEnabled = 16842910;
			public const int StatePressed = 16842919;
		}

		public static class Id
		{
			public const int Background = 16908288;
			public const int Progress = 16908301;
		}
	}
}
