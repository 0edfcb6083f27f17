/*
 * Air-quality bar with five segments, driven by DustLevel. Each time the level changes, a static
 * callback picks a band and repaints all five segments, giving the unfilled ones DefaultColor.
 * Segments fill from _greatView toward _badView as the level rises, and the filled color goes from
 * green to yellow to red. Painting happens only on a DustLevel change, so a later change to
 * DefaultColor has no effect until the level changes again.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views {
    public partial class SkyAirQualityView : ContentView {

        /// <summary>
        /// The callback does not run for the 0 default, so the segments keep their markup colors
        /// until DustLevel is first set to a different value.
        /// </summary>
        public static readonly BindableProperty DustLevelProperty =
            BindableProperty.Create(
                nameof(DustLevel),
                typeof(double),
                typeof(SkyAirQualityView),
                0d,
                BindingMode.TwoWay,
                propertyChanged: OnDustLevelChanged);

        /// <summary>
        /// Read at repaint time for every segment outside the filled band.
        /// </summary>
        public static readonly BindableProperty DefaultColorProperty =
            BindableProperty.Create(
                nameof(DefaultColor),
                typeof(Color),
                typeof(SkyAirQualityView),
                AtmoColor.White,
                BindingMode.TwoWay);

        public double DustLevel {
            get => (double) GetValue(DustLevelProperty);
            set => SetValue(DustLevelProperty, value);
        }

        public Color DefaultColor {
            get => (Color) GetValue(DefaultColorProperty);
            set => SetValue(DefaultColorProperty, value);
        }

        /// <summary>
        /// The callback is static and shared by all instances, so it checks that the sender is this
        /// view before touching its segment fields.
        /// </summary>
        private static void OnDustLevelChanged(BindableObject bindable, object oldValue, object newValue) {
            if (!(bindable is SkyAirQualityView view)) {
                return;
            }

            // The property is typed double, so newValue is always a boxed double and the unboxing
            // cast holds.
            var level = (double) newValue;
            
            // Thresholds are tested from high to low and the first match wins. Example: 3.7 fails
            // the 5 and 4 tests and passes the 3 test, so _okView, _goodView and _greatView turn
            // yellow while _poorView and _badView take DefaultColor.
            if (level >= 5) {
                view._badView.BackgroundColor = AtmoColor.Red;
                view._poorView.BackgroundColor = AtmoColor.Red;
                view._okView.BackgroundColor = AtmoColor.Red;
                view._goodView.BackgroundColor = AtmoColor.Red;
                view._greatView.BackgroundColor = AtmoColor.Red;
            } else if (level >= 4) {
                view._badView.BackgroundColor = view.DefaultColor;
                view._poorView.BackgroundColor = AtmoColor.Red;
                view._okView.BackgroundColor = AtmoColor.Red;
                view._goodView.BackgroundColor = AtmoColor.Red;
                view._greatView.BackgroundColor = AtmoColor.Red;
            } else if (level >= 3) {
                view._badView.BackgroundColor = view.DefaultColor;
                view._poorView.BackgroundColor = view.DefaultColor;
                view._okView.BackgroundColor = AtmoColor.Yellow;
                view._goodView.BackgroundColor = AtmoColor.Yellow;
                view._greatView.BackgroundColor = AtmoColor.Yellow;
            } else if (level >= 2) {
                view._badView.BackgroundColor = view.DefaultColor;
                view._poorView.BackgroundColor = view.DefaultColor;
                view._okView.BackgroundColor = view.DefaultColor;
                view._goodView.BackgroundColor = AtmoColor.Yellow;
                view._greatView.BackgroundColor = AtmoColor.Yellow;
            } else if (level > 0) {
                view._badView.BackgroundColor = view.DefaultColor;
                view._poorView.BackgroundColor = view.DefaultColor;
                view._okView.BackgroundColor = view.DefaultColor;
                view._goodView.BackgroundColor = view.DefaultColor;
                view._greatView.BackgroundColor = AtmoColor.Green;
            } else {
                view._badView.BackgroundColor = view.DefaultColor;
                view._poorView.BackgroundColor = view.DefaultColor;
                view._okView.BackgroundColor = view.DefaultColor;
                view._goodView.BackgroundColor = view.DefaultColor;
                view._greatView.BackgroundColor = view.DefaultColor;
            }
        }

        public SkyAirQualityView() {
            InitializeComponent();
        }
    }
}
