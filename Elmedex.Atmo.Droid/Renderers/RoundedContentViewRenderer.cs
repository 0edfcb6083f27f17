/*
 * Gives the content view a rounded, bordered background from one GradientDrawable that is updated
 * in place, converting corner radius and border width from dp to pixels with
 * TypedValue.ApplyDimension. It is refreshed on attach and whenever background color, corner
 * radius, border width or border color changes; other properties leave it alone.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Elmedex.Atmo.Views;
using Xamarin.Forms.Platform.Android;
using VisualElement = Xamarin.Forms.VisualElement;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RoundedContentView), typeof(Elmedex.Atmo.Droid.Renderers.RoundedContentViewRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class RoundedContentViewRenderer : VisualElementRenderer<RoundedContentView>
    {
        /// <summary>
        /// Created once and reused, so each update changes this same drawable before assigning it
        /// as Background again.
        /// </summary>
        GradientDrawable _backgroundDrawable = new GradientDrawable();

        public RoundedContentViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<RoundedContentView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                UpdateBackgroundDrawable();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName ||
                e.PropertyName == RoundedContentView.CornerRadiusProperty.PropertyName ||
                e.PropertyName == RoundedContentView.BorderWidthProperty.PropertyName ||
                e.PropertyName == RoundedContentView.BorderColorProperty.PropertyName)
            {
                UpdateBackgroundDrawable();
            }
        }

        void UpdateBackgroundDrawable()
        {
            _backgroundDrawable.SetColor(Element.BackgroundColor.ToAndroid());
            var cornerRadius = TypedValue.ApplyDimension(ComplexUnitType.Dip, Element.CornerRadius, Context.Resources.DisplayMetrics);
            _backgroundDrawable.SetCornerRadius(cornerRadius);
            var borderWidth = TypedValue.ApplyDimension(ComplexUnitType.Dip, Element.BorderWidth, Context.Resources.DisplayMetrics);
            // Border width is truncated to whole pixels; for example, 1.5 dp at density 1.5 gives
            // 2.25, so the stroke is 2 px.
            _backgroundDrawable.SetStroke((int) borderWidth, Element.BorderColor.ToAndroid());
            Background = _backgroundDrawable;
            // Clips the view's children to the drawable's outline so content does not draw past
            // the rounded corners.
            ClipToOutline = true;
        }
    }
}
