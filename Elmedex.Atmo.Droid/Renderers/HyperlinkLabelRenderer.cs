/*
 * Makes a HyperlinkLabel's native TextView detect URLs, e-mail addresses, phone numbers and the
 * other patterns Linkify recognises, turning them into tappable links when the element is
 * attached.
 */
using Android.Text;
using Android.Text.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Elmedex.Atmo.Views.HyperlinkLabel), typeof(Elmedex.Atmo.Droid.Renderers.HyperlinkLabelRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class HyperlinkLabelRenderer : LabelRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                this.Control.AutoLinkMask = MatchOptions.All;
                Linkify.AddLinks(this.Control, MatchOptions.All);
            }
        }
    }
}
