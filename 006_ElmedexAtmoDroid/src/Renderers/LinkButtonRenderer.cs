using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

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
