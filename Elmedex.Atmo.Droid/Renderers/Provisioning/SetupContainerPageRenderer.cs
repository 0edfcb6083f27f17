/*
 * Renders the setup carousel with a gradient background and blocks swiping. A touch listener on
 * its ViewPager consumes every touch event, so the pager never sees the gestures that would change
 * page.
 */
using Android.Content;
using Android.Views;
using Elmedex.Atmo.Droid;
using AndroidX.ViewPager.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

[assembly: ExportRenderer(typeof(Elmedex.Atmo.Pages.Provisioning.SetupContainerPage), typeof(Elmedex.Atmo.Droid.Renderers.Provisioning.SetupContainerPageRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.Provisioning
{
    public class SetupContainerPageRenderer : CarouselPageRenderer, View.IOnTouchListener
    {
        public SetupContainerPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<CarouselPage> e)
        {
            base.OnElementChanged(e);
            SetBackgroundResource(Resource.Drawable.gradient_background);
            // Only direct children are searched; if no ViewPager is present yet, no listener is
            // attached.
            FindViewPager()?.SetOnTouchListener(this);

        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // Returning true marks every touch event as handled.
            return true;
        }

        private ViewPager FindViewPager()
        {
            for (int i = 0; i < ChildCount; i++)
            {
                if (GetChildAt(i) is ViewPager vp)
                {
                    return vp;
                }
            }

            return null;
        }
    }
}
