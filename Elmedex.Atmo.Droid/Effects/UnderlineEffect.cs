/*
 * Underlines a label's native text by toggling the underline paint flag. The flag is set on
 * attach, cleared on detach, and set again whenever Text or FormattedText changes.
 */
using System;
using System.ComponentModel;
using Elmedex.Atmo.Views;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using Exception = System.Exception;

namespace Elmedex.Atmo.Droid.Effects
{
    public class UnderlineEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            SetUnderline(true);
        }

        protected override void OnDetached()
        {
            SetUnderline(false);
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            // Reapplying the flag after each text change keeps the underline whenever the label's
            // content is replaced.
            if (args.PropertyName == Xamarin.Forms.Label.TextProperty.PropertyName ||
                args.PropertyName == Xamarin.Forms.Label.FormattedTextProperty.PropertyName)
            {
                SetUnderline(true);
            }
        }

        private void SetUnderline(bool underlined)
        {
            try
            {
                // A control that is not a TextView makes this cast throw; the catch logs the error
                // and the view is left unchanged.
                var control = (TextView)Control;

                if (underlined)
                {
                    control.PaintFlags |= PaintFlags.UnderlineText;
                }
                else
                {
                    // Only the underline bit is cleared; all other paint flags keep their values.
                    control.PaintFlags &= ~PaintFlags.UnderlineText;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot underline Label. Error: {0}", ex.Message);
            }
        }
    }
}
