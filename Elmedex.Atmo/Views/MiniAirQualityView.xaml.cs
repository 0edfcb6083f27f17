/*
 * Small dot whose background colour follows a dust level. Only changes to DustLevel recolour
 * _cirleView, so a new DefaultColor shows only after the next level change. The initial 0 raises
 * no callback, leaving the XAML colour in place until a level is set.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public partial class MiniAirQualityView : ContentView
    {
        public static readonly BindableProperty DustLevelProperty =
            BindableProperty.Create(
                propertyName: "DustLevel",
                returnType: typeof(double),
                declaringType: typeof(MiniAirQualityView),
                defaultValue: 0d,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnDustLevelChanged);

        public static readonly BindableProperty DefaultColorProperty =
            BindableProperty.Create(
                propertyName: "DefaultColor",
                returnType: typeof(Color),
                declaringType: typeof(MiniAirQualityView),
                defaultValue: AtmoColor.White,
                defaultBindingMode: BindingMode.TwoWay);

        public double DustLevel
        {
            get { return (double)GetValue(DustLevelProperty); }
            set { SetValue(DustLevelProperty, value); }
        }

        public Color DefaultColor
        {
            get { return (Color)GetValue(DefaultColorProperty); }
            set { SetValue(DefaultColorProperty, value); }
        }

        private static void OnDustLevelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (bindable as MiniAirQualityView);
            if (ctrl == null)
            {
                return;
            }

            var dustLevel = (double)newValue;

            // The bands are: 4 and above red, from 3 up to 4 yellow, and above 0 but below 3
            // green. Zero, negatives and NaN (every comparison false) take DefaultColor. Example:
            // 3.5 is yellow and 0.1 is green.
            if (dustLevel >= 5)
            {
                ctrl._cirleView.BackgroundColor = AtmoColor.Red;
            }
            else if (dustLevel >= 4)
            {
                ctrl._cirleView.BackgroundColor = AtmoColor.Red;
            }
            else if (dustLevel >= 3)
            {
                ctrl._cirleView.BackgroundColor = AtmoColor.Yellow;
            }
            else if (dustLevel >= 2)
            {
                ctrl._cirleView.BackgroundColor = AtmoColor.Green;
            }
            else if (dustLevel > 0)
            {
                ctrl._cirleView.BackgroundColor = AtmoColor.Green;
            }
            else
            {
                // DefaultColor is read from the control at change time, so the fallback follows
                // whatever value it holds then.
                ctrl._cirleView.BackgroundColor = ctrl.DefaultColor;
            }
        }

        public MiniAirQualityView()
        {
            InitializeComponent();
        }
    }
}
