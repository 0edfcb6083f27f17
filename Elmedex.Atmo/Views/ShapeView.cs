using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    /// <summary>
    /// A box or circle filled with a <see cref="ShapeFill"/>; as a circle indicator only <see cref="IndicatorPercentage"/> of it is filled. The platform renderer draws it.
    /// </summary>
    public class ShapeView : View
    {
        public static readonly BindableProperty ShapeTypeProperty = BindableProperty.Create(nameof(ShapeType), typeof(ShapeType), typeof(ShapeView), ShapeType.Circle, BindingMode.OneWay);

        public static readonly BindableProperty FillProperty = BindableProperty.Create(nameof(Fill), typeof(ShapeFill), typeof(ShapeView), null, BindingMode.OneWay);

        public static readonly BindableProperty IndicatorPercentageProperty = BindableProperty.Create(nameof(IndicatorPercentage), typeof(float), typeof(ShapeView), 1f, BindingMode.OneWay);

        public ShapeType ShapeType
        {
            get => (ShapeType)GetValue(ShapeTypeProperty);
            set => SetValue(ShapeTypeProperty, value);
        }

        public ShapeFill Fill
        {
            get => (ShapeFill)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }

        public float IndicatorPercentage
        {
            get => (float)GetValue(IndicatorPercentageProperty);
            set => SetValue(IndicatorPercentageProperty, value);
        }
    }
}
