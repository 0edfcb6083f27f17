/*
 * Turns a Xamarin.Forms element into a sized and laid-out Android view group.
 */
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.ConEx.Services.Droid.Helpers
{
    public static class Extensions
    {
        public static ViewGroup GetNativeView(this VisualElement visualElement, Rectangle size)
        {
            IVisualElementRenderer renderer = Platform.CreateRenderer(visualElement);
            ViewGroup nativeView = renderer.ViewGroup;
            renderer.Tracker.UpdateLayout();

            var layoutParams = new ViewGroup.LayoutParams((int)size.Width, (int)size.Height);
            nativeView.LayoutParameters = layoutParams;
            visualElement.Layout(size);
            // The native bounds follow the given rectangle, as do the
            // layout parameters above.
            nativeView.Layout(0, 0, (int)size.Width, (int)size.Height);
            return nativeView;
        }

    }
}
