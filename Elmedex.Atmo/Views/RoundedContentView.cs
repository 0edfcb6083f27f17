/*
 * Adds bindable corner radius, border width and border color values to a ContentView; the class
 * only stores them and draws nothing itself.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class RoundedContentView : ContentView
    {
        /// <summary>
        /// Declared with new and typed as float, with a default of 4.
        /// </summary>
        public new static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(RoundedContentView), 4f);

        /// <summary>
        /// Defaults to 0, so there is no border width unless one is set.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create(nameof(BorderWidth), typeof(float), typeof(RoundedContentView), 0f);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RoundedContentView), Color.Default);

        public new float CornerRadius
        {
            get => (float)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public float BorderWidth
        {
            get => (float)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }
    }
}
