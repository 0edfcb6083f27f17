/*
 * A content view drawn as a card with a white background and a set of bindable shadow settings:
 * whether to show it, its color, opacity, X and Y offset, and blur. Nothing in this class reads
 * the shadow values; it only stores them so that XAML, styles or bindings can set them and other
 * code can look them up.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class CardView : RoundedContentView
    {
        /// <summary>
        /// The last argument of each Create call is the default, so a card that sets nothing gets a
        /// shadow that is on and black, at half opacity, with no horizontal offset, 1 unit
        /// downward, and a blur of 4.
        /// </summary>
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(CardView), true);
        public static readonly BindableProperty ShadowColorProperty = BindableProperty.Create(nameof(ShadowColor), typeof(Color), typeof(CardView), Color.Black);
        public static readonly BindableProperty ShadowOpacityProperty = BindableProperty.Create(nameof(ShadowOpacity), typeof(float), typeof(CardView), 0.5f);
        public static readonly BindableProperty ShadowXOffsetProperty = BindableProperty.Create(nameof(ShadowXOffset), typeof(float), typeof(CardView), 0.0f);
        public static readonly BindableProperty ShadowYOffsetProperty = BindableProperty.Create(nameof(ShadowYOffset), typeof(float), typeof(CardView), 1.0f);
        public static readonly BindableProperty ShadowBlurProperty = BindableProperty.Create(nameof(ShadowBlur), typeof(float), typeof(CardView), 4f);

        public bool HasShadow
        {
            get => (bool)GetValue(HasShadowProperty);
            set => SetValue(HasShadowProperty, value);
        }
        
        public Color ShadowColor
        {
            get => (Color)GetValue(ShadowColorProperty);
            set => SetValue(ShadowColorProperty, value);
        }
        
        public float ShadowOpacity
        {
            get => (float)GetValue(ShadowOpacityProperty);
            set => SetValue(ShadowOpacityProperty, value);
        }
        
        public float ShadowXOffset
        {
            get => (float)GetValue(ShadowXOffsetProperty);
            set => SetValue(ShadowXOffsetProperty, value);
        }
        
        public float ShadowYOffset
        {
            get => (float)GetValue(ShadowYOffsetProperty);
            set => SetValue(ShadowYOffsetProperty, value);
        }
        
        public float ShadowBlur
        {
            get => (float)GetValue(ShadowBlurProperty);
            set => SetValue(ShadowBlurProperty, value);
        }

        /// <summary>
        /// White is set here as a local value, so a BackgroundColor attribute in XAML, which is
        /// applied after construction, replaces it.
        /// </summary>
        public CardView()
        {
            BackgroundColor = Color.White;
        }
    }
}
