/*
 * Removes all native padding from a LinkButton's Android button once the control exists, so its
 * text fills the view's bounds.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Elmedex.Atmo.Views.LinkButton), typeof(Elmedex.Atmo.Droid.Renderers.LinkButtonRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class LinkButtonRenderer : ButtonRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.SetPadding(0, 0, 0, 0);
            }
        }
    }
}
