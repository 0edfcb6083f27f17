/*
 * Draws a ShapeView with a native Shape view. The Shape is created on the first attachment and
 * receives the screen density and the Forms element it reads from. When IndicatorPercentage or
 * Fill changes, the Shape is invalidated so Android redraws it with the new values.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Elmedex.Atmo.Views;

[assembly: ExportRenderer(typeof(ShapeView), typeof(Elmedex.Atmo.Droid.Renderers.ShapeRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class ShapeRenderer : ViewRenderer<ShapeView, Shape>
    {
        public ShapeRenderer() : base()
        { }

        protected override void OnElementChanged(ElementChangedEventArgs<ShapeView> e)
        {
            base.OnElementChanged(e);

            // A native control is built only for a fresh attachment. Re-targeting from an old
            // element, or a detach with a null element, creates nothing.
            if (e.OldElement != null || this.Element == null)
                return;

            SetNativeControl(new Shape(Resources.DisplayMetrics.Density, Context)
            {
                ShapeView = Element
            });
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == ShapeView.IndicatorPercentageProperty.PropertyName ||
                e.PropertyName == ShapeView.FillProperty.PropertyName)
            {
                this.Control.Invalidate();
            }
        }
    }
}
