/*
 * Adds an Android shadow to CardView on top of the rounded content view renderer. It sets the
 * native view's elevation from the element's HasShadow flag, both when an element is attached and
 * when HasShadow changes.
 */
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using Android.Content;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CardView), typeof(CardViewRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class CardViewRenderer : RoundedContentViewRenderer
    {
        public CardViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<RoundedContentView> e)
        {
            base.OnElementChanged(e);
            // Elements of the base RoundedContentView type that are not CardView get no shadow
            // handling.
            var cardView = e.NewElement as CardView;
            if (cardView != null)
            {
                UpdateShadow(cardView);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == CardView.HasShadowProperty.PropertyName)
            {
                var cardView = Element as CardView;
                if (cardView != null)
                {
                    UpdateShadow(cardView);
                }
            }
        }

        private void UpdateShadow(CardView cardView)
        {
            if (cardView.HasShadow)
            {
                // 6 dp converted to pixels for the current screen, for example 18 px at density 3;
                // an elevation of 0 removes the shadow.
                Elevation = Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 6, Context.Resources.DisplayMetrics);
            }
            else
            {
                Elevation = 0;
            }
        }
    }
}
