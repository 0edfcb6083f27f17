/*
 * Gives LaunchBackgroundView on Android the launch_background drawable as its background when the
 * renderer is created, with no other behavior.
 */
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(LaunchBackgroundView), typeof(LaunchBackgroundViewRenderer))]
namespace Elmedex.Atmo.Droid.Renderers
{
    public class LaunchBackgroundViewRenderer : VisualElementRenderer<LaunchBackgroundView>
    {
        public LaunchBackgroundViewRenderer(Android.Content.Context context)
        {
            // just include the drawable in the background prop
            SetBackgroundResource(Resource.Drawable.launch_background);
        }
    }
}
