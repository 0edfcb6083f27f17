/*
 * Label renderer for MaxLinesLabel that, when the element is attached, makes the native TextView
 * multi-line and caps it at MaxNumberOfLines. Other labels are left to the base renderer, and the
 * cap is only set in OnElementChanged.
 */
using Android.Text;
using Elmedex.ConEx.Services.Droid;
using Elmedex.ConEx.Services.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Label = Xamarin.Forms.Label;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Elmedex.ConEx.Services.Views.MaxLinesLabel), typeof(MaxLinesLabelRenderer))]
namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public class MaxLinesLabelRenderer : LabelRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (Control != null && e.NewElement != null)
            {
                if (e.NewElement is Services.Views.MaxLinesLabel maxLinesLabel)
                {
                    Control.SetRawInputType(InputTypes.TextFlagMultiLine);
                    Control.SetSingleLine(false);
                    Control.SetMaxLines(maxLinesLabel.MaxNumberOfLines);
                }
            }
        }
    }
}
