/*
 * Button renderer that applies an EnhancedButton's Padding to the native Android button, once when
 * the element is attached and again whenever a property named "Padding" changes. Each side is cast
 * straight to int and passed to SetPadding without density scaling, so a left padding of 10.7
 * becomes 10 pixels.
 */
using System.ComponentModel;
using Elmedex.ConEx.Services.Droid;
using Elmedex.ConEx.Services.Droid.Renderers;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(EnhancedButton), typeof(EnhancedButtonRenderer))]
namespace Elmedex.ConEx.Services.Droid.Renderers
{
    public class EnhancedButtonRenderer : ButtonRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            UpdatePadding();
        }

        private void UpdatePadding()
        {
            if (Element is EnhancedButton button)
            {
                Control.SetPadding((int) button.Padding.Left, (int) button.Padding.Top, (int) button.Padding.Right,
                    (int) button.Padding.Bottom);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == "Padding")
            {
                UpdatePadding();
            }
        }
    }
}
