/*
 * Sets a label's line height from the Height of its shared LineHeightEffect, once on attach, and
 * only when the native control is a TextView.
 */
using System.Linq;
using Elmedex.Atmo.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.Atmo.Droid.Effects
{
    public class LineHeightEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            if (Element.Effects.FirstOrDefault(e => e is Elmedex.Atmo.LineHeightEffect) is not Elmedex.Atmo.LineHeightEffect effect)
                return;

            if (Control is not TextView control)
                return;

            if (Element is not Label label)
                return;

            var fontSize = (float)label.FontSize;
            // TextSize is in pixels and FontSize in Forms units, so their ratio converts Height to
            // pixels. FontSize 16, TextSize 32 and Height 24 give 48, and 48 minus 32, which is 16
            // pixels, is added to each line.
            var unscaled = control.TextSize / fontSize * (float)effect.Height;
            control.SetLineSpacing(unscaled - control.TextSize, 1f);
        }

        protected override void OnDetached()
        {
        }
    }
}
