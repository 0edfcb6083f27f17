/*
 * Replaces the default Android renderer for every Xamarin.Forms Button. It applies a text color
 * set through the button's Style and clears the background of buttons that show an image.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Elmedex.Atmo.Droid.Renderers;
using System.Linq;

[assembly: ExportRenderer(typeof(Button), typeof(AtmoButtonRenderer))]
namespace Elmedex.Atmo.Droid.Renderers
{
    public class AtmoButtonRenderer : ButtonRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                if (e.NewElement.Style != null)
                {
                    // Only a TextColor setter listed directly in the Style's own setters is
                    // applied, and its value is cast to Color.
                    var textColorSetter = e.NewElement.Style.Setters.FirstOrDefault(x => x.Property == Button.TextColorProperty);

                    if (textColorSetter != null)
                    {
                        var textColor = (Color)textColorSetter.Value;
                        Control.SetTextColor(textColor.ToAndroid());
                    }
                }
                if (e.NewElement.Image != null)
                {
                    // Image buttons get a transparent background so that only the image shows.
                    Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
                }
            }
        }
    }
}
