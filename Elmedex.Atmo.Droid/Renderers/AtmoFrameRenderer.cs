/*
 * Gives every Xamarin.Forms Frame on Android a background built from the frame_background gradient
 * resource, tinted with the frame's own outline and background colours. The drawable is first set
 * up when an element is attached, and again whenever either of those two colours changes, so the
 * native view keeps matching the Forms properties.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using Elmedex.ConEx.Services.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Frame), typeof(Elmedex.Atmo.Droid.Renderers.AtmoFrameRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class AtmoFrameRenderer : VisualElementRenderer<Frame>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);

            if ((e.NewElement != null))
            {
                SetBackground();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName ||
                e.PropertyName == Frame.OutlineColorProperty.PropertyName)
            {
                SetBackground();
            }
        }

        private void SetBackground()
        {
            // The resource drawable comes from the shared resource cache. It is cloned through its
            // constant state and then mutated, so the stroke and colour set below change only this
            // frame and not other frames loaded from the same resource.
            GradientDrawable gradientDrawable =
                (GradientDrawable)ContextCompat.GetDrawable(Context, Resource.Drawable.frame_background);
            gradientDrawable = (GradientDrawable)gradientDrawable.GetConstantState().NewDrawable().Mutate();
            // Draws a 1-pixel stroke in OutlineColor and fills with BackgroundColor. Replacing
            // Background discards whatever the base renderer set.
            gradientDrawable.SetStroke(1, Element.OutlineColor.ToAndroid());
            gradientDrawable.SetColor(Element.BackgroundColor.ToAndroid().ToArgb());
            Background = gradientDrawable;
        }
    }
}
