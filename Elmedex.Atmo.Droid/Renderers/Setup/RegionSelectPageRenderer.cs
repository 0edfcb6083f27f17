/*
 * Android page renderer for RegionSelectPage that keeps the standard page rendering and only sets
 * the onboarding_bg drawable as the background of the renderer's view.
 */
using Elmedex.Atmo.Droid.Renderers.Setup;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Elmedex.Atmo.Pages.Startup.RegionSelectPage), typeof(RegionSelectPageRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.Setup
{
    public class RegionSelectPageRenderer : PageRenderer
    {
        public RegionSelectPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            // Set Background Image
            SetBackgroundResource(Resource.Drawable.onboarding_bg);
        }
    }
}
