/*
 * Declares the bindable properties a platform renderer reads to draw an arc: sweep, stroke width,
 * stroke colours and padding. Every property is one-way, and each CLR wrapper only reads or writes
 * its BindableProperty.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    /// <summary>
    /// An arc of a circle, <see cref="Degrees"/> long from <see cref="VisualElement.Rotation"/>; the platform renderer draws it.
    /// </summary>
    public class ArcView : View
    {
        /// <summary>
        /// The default is given as 0f to match the declared float type, which the getter unboxes;
        /// stroke width likewise defaults to 4f.
        /// </summary>
        public static readonly BindableProperty DegreesProperty = BindableProperty.Create(nameof(Degrees), typeof(float), typeof(ArcView), 0f, BindingMode.OneWay);

        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(ArcView), 4f, BindingMode.OneWay);

        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(ArcView), Color.White, BindingMode.OneWay);

        /// <summary>
        /// Color.Default is the unset marker rather than a concrete colour, unlike the white
        /// default of the main stroke.
        /// </summary>
        public static readonly BindableProperty StrokeTailColorProperty = BindableProperty.Create(nameof(StrokeTailColor), typeof(Color), typeof(ArcView), Color.Default, BindingMode.OneWay);

        /// <summary>
        /// default(Thickness) gives zero on all four sides.
        /// </summary>
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(ArcView), default(Thickness), BindingMode.OneWay);

        public float Degrees
        {
            get => (float)GetValue(DegreesProperty);
            // SetValue notifies only when the value actually changes, so setting the same degrees
            // twice raises nothing.
            set => SetValue(DegreesProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public Color StrokeTailColor
        {
            get => (Color)GetValue(StrokeTailColorProperty);
            set => SetValue(StrokeTailColorProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }
    }
}
