/*
 * Extends the Android picker renderer for BindablePicker. The native control takes the element's
 * FontSize and shows a double-arrow drawable at its end, and the size is applied again whenever
 * FontSize changes.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(BindablePicker), typeof(BindablePickerRenderer))]
namespace Elmedex.Atmo.Droid.Renderers
{
    public class BindablePickerRenderer : PickerRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            // Plain Picker elements pass through unchanged, since the cast yields null for them.
            BindablePicker label = this.Element as BindablePicker;

            if (label == null)
            {
                return;
            }
            // The FontSize value goes to TextSize, which Android reads in scaled pixels.
            Control.TextSize = (float)label.FontSize;
            Drawable drawable = Resources.GetDrawable(Resource.Drawable.double_arrow);
            drawable.SetBounds(0, 0, 0, 0);
            // Places the arrow in the end slot (the right side in left-to-right layouts), sized to
            // its intrinsic dimensions.
            Control.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, drawable, null);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            BindablePicker label = this.Element as BindablePicker;

            if (label == null)
            {
                return;
            }
            if (e.PropertyName == BindablePicker.FontSizeProperty.PropertyName)
            {
                Control.TextSize = (float)label.FontSize;
            }
        }
    }
}
