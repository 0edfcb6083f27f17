/*
 * Renders a text view's content as styled HTML when the whole text is wrapped in html tags,
 * drawing superscripts and subscripts at two thirds size. OnAttached converts the current text and
 * subscribes to PropertyChanged so that every later Text change is converted again; OnDetached
 * removes that handler. TryParseHtml does the parsing and span replacement, and the two nested
 * span classes set the size and vertical position of the affected characters.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Java.Lang;
using Xamarin.Forms.Platform.Android;
using Exception = System.Exception;
using Object = Java.Lang.Object;

namespace Elmedex.Atmo.Droid.Effects
{
    public class HtmlTextEffect : PlatformEffect
    {
        /// <summary>
        /// Singleline lets the dot match newlines, so a multi-line
        /// "&lt;html&gt;CO&lt;sub&gt;2&lt;/sub&gt;&lt;/html&gt;" still matches. Text that does not
        /// begin and end with both tags stays plain.
        /// </summary>
        private const string HtmlRegexPattern = "^<html>(.*)<\\/html>$";

        protected override void OnAttached()
        {
            UpdateText();

            Element.PropertyChanged += Element_PropertyChanged;
        }

        protected override void OnDetached()
        {
            Element.PropertyChanged -= Element_PropertyChanged;
        }

        private void UpdateText()
        {
            try
            {
                if (Control is not TextView textView)
                    return;

                // Regex.Match throws on null text; that exception, like any other here, is
                // swallowed by the catch and the text stays as it was.
                if (TryParseHtml(textView.Text, out ICharSequence charSequence))
                {
                    textView.TextFormatted = charSequence;
                }
            }
            catch
            {
                // ignored
            }
        }

        private bool TryParseHtml(string text, out ICharSequence charSequence)
        {
            var matchResult = Regex.Match(text, HtmlRegexPattern, RegexOptions.Singleline);

            if (!matchResult.Success)
            {
                charSequence = null;
                return false;
            }

            var ssb = SpannableStringBuilder.ValueOf(Html.FromHtml(text));

            // GetSpans returns an array, so spans can be replaced and removed while the loop runs
            // over it.
            Object[] ssSpans = ssb.GetSpans(0, ssb.Length(), Class.FromType(typeof(SuperscriptSpan)));
            foreach (Object ssSpan in ssSpans)
            {
                int start = ssb.GetSpanStart(ssSpan);
                int end = ssb.GetSpanEnd(ssSpan);

                // ExclusiveExclusive keeps text inserted later at either edge out of the new span.
                ssb.SetSpan(new TopAlignSuperscriptSpan(2f / 3, 0), start, end, SpanTypes.ExclusiveExclusive);
                ssb.RemoveSpan(ssSpan);
            }

            Object[] subSpans = ssb.GetSpans(0, ssb.Length(), Class.FromType(typeof(SubscriptSpan)));
            foreach (Object subSpan in subSpans)
            {
                int start = ssb.GetSpanStart(subSpan);
                int end = ssb.GetSpanEnd(subSpan);

                ssb.SetSpan(new BottomAlignSubscriptSpan(2f / 3), start, end, SpanTypes.ExclusiveExclusive);
                ssb.RemoveSpan(subSpan);
            }

            charSequence = ssb;
            return true;
        }

        private void Element_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                UpdateText();
            }
        }

        private class TopAlignSuperscriptSpan : SuperscriptSpan
        {
            private readonly float _fontScale;
            private readonly float _shiftPercentage;

            /// <summary>
            /// A shift that is not above zero and at most one is ignored and stays zero.
            /// </summary>
            public TopAlignSuperscriptSpan(float fontScale, float shiftPercentage = 0)
            {
                _fontScale = fontScale;
                if (shiftPercentage > 0 && shiftPercentage <= 1)
                {
                    _shiftPercentage = shiftPercentage;
                }
            }

            public override void UpdateDrawState(TextPaint tp)
            {
                var ascent = tp.Ascent();

                tp.TextSize = _fontScale * tp.TextSize;
                var currentAscent = tp.GetFontMetrics().Ascent;

                // Ascents are negative. With a shift of zero, an ascent of -30 before scaling and
                // -20 after gives a shift of -10, which lifts the smaller glyphs so their tops
                // line up with full-size text. A shift percentage cuts that lift by its own
                // fraction.
                tp.BaselineShift += (int)System.Math.Floor(ascent - (ascent * _shiftPercentage) - (currentAscent - (currentAscent * _shiftPercentage)));
            }

            public override void UpdateMeasureState(TextPaint tp)
            {
                // Measuring with the same scaled paint keeps the measured line size in step with
                // how the line is drawn.
                UpdateDrawState(tp);
            }
        }

        private class BottomAlignSubscriptSpan : SubscriptSpan
        {
            private readonly float _fontScale;

            public BottomAlignSubscriptSpan(float fontScale)
            {
                _fontScale = fontScale;
            }

            /// <summary>
            /// Unlike the superscript span, this leaves the baseline where it is, so the smaller
            /// glyphs stay on the normal baseline.
            /// </summary>
            public override void UpdateDrawState(TextPaint tp)
            {
                tp.Ascent();

                tp.TextSize = _fontScale * tp.TextSize;
            }

            public override void UpdateMeasureState(TextPaint tp)
            {
                UpdateDrawState(tp);
            }
        }
    }
}
