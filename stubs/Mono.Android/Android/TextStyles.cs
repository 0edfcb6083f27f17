// Stands in for the Android host runtime: android.text's TextPaint and the super/subscript spans,
// android.text.util's Linkify and android.view.inputmethod's input method manager, as app code
// calls them. Spans adjust a paint as the real ones do; linkify finds links in the text.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Graphics;

namespace Android.Graphics
{
	public partial class Paint
	{
		public class FontMetrics : Java.Lang.Object
		{
			public float Ascent { get; set; }
			public float Descent { get; set; }
			public float Top { get; set; }
			public float Bottom { get; set; }
			public float Leading { get; set; }
		}

		public float TextSize { get; set; } = 12;

		/// Metrics of a plain sans-serif face at the paint's size.
		public FontMetrics GetFontMetrics () => new FontMetrics { Ascent = -0.928f * TextSize, Descent = 0.244f * TextSize, Top = -1.056f * TextSize, Bottom = 0.271f * TextSize };
		public float Ascent () => GetFontMetrics ().Ascent;
		public float Descent () => GetFontMetrics ().Descent;
	}
}

namespace Android.Text
{
	public class TextPaint : Paint
	{
		public int BaselineShift { get; set; }
	}
}

namespace Android.Text.Style
{
	public abstract class CharacterStyle : Java.Lang.Object
	{
		public abstract void UpdateDrawState (TextPaint tp);
	}

	public abstract class MetricAffectingSpan : CharacterStyle
	{
		public abstract void UpdateMeasureState (TextPaint textPaint);
	}

	public class SuperscriptSpan : MetricAffectingSpan
	{
		public override void UpdateDrawState (TextPaint tp) => tp.BaselineShift += (int) (tp.Ascent () / 2);
		public override void UpdateMeasureState (TextPaint textPaint) => textPaint.BaselineShift += (int) (textPaint.Ascent () / 2);
	}

	public class SubscriptSpan : MetricAffectingSpan
	{
		public override void UpdateDrawState (TextPaint tp) => tp.BaselineShift -= (int) (tp.Ascent () / 2);
		public override void UpdateMeasureState (TextPaint textPaint) => textPaint.BaselineShift -= (int) (textPaint.Ascent () / 2);
	}
}

namespace Android.Text.Util
{
	[Flags]
	public enum MatchOptions
	{
		WebUrls = 1,
		EmailAddresses = 2,
		PhoneNumbers = 4,
		All = 15,
	}

	public static class Linkify
	{
		static readonly Regex web = new Regex (@"\b(?:https?://|www\.)[^\s<>""]+", RegexOptions.IgnoreCase);
		static readonly Regex email = new Regex (@"\b[\w.+-]+@[\w-]+(?:\.[\w-]+)+\b");
		static readonly Regex phone = new Regex (@"\+?\d[\d\s().-]{6,}\d");

		/// Finds the links in the view's text and keeps them on the view; true when any were found.
		public static bool AddLinks (Android.Widget.TextView text, MatchOptions mask)
		{
			var links = new List<string> ();
			var s = text.Text ?? "";
			if (mask.HasFlag (MatchOptions.WebUrls))
				foreach (Match m in web.Matches (s)) links.Add (m.Value);
			if (mask.HasFlag (MatchOptions.EmailAddresses))
				foreach (Match m in email.Matches (s)) links.Add ("mailto:" + m.Value);
			if (mask.HasFlag (MatchOptions.PhoneNumbers))
				foreach (Match m in phone.Matches (s)) links.Add ("tel:" + m.Value);
			text.Links = links;
			return links.Count > 0;
		}
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}

	/// The keyboard: shown for a view, hidden from a window.
	public class InputMethodManager : Java.Lang.Object
	{
		public static bool IsKeyboardShown { get; private set; }

		public bool ShowSoftInput (Android.Views.View view, Android.Views.InputMethods.ShowFlags flags) { IsKeyboardShown = true; return true; }
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) { var was = IsKeyboardShown; IsKeyboardShown = false; return was; }
	}

	[Flags]
	public enum ShowFlags
	{
		None = 0,
		Implicit = 1,
		Forced = 2,
	}
}
