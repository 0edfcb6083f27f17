using System.Collections.Generic;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    [ContentProperty(nameof(Colors))]
    public partial class SegmentedArcGauge : ContentView
    {
        /// <summary>
        /// Bindable arc gauge with Minimum, Maximum, Value and Units properties, plus a Colors list
        /// that receives XAML content because of the ContentProperty attribute. The change
        /// callbacks for Value and Units have empty bodies, so setting these in the code here only
        /// stores the value. Minimum, Maximum and Value default to 0 and Units to null.
        /// </summary>
        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(SegmentedArcGauge), default(double));

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double), typeof(SegmentedArcGauge), default(double));

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(SegmentedArcGauge), default(double),
                propertyChanged: OnValueChanged);

        public static readonly BindableProperty UnitsProperty =
            BindableProperty.Create(nameof(Units), typeof(string), typeof(SegmentedArcGauge), default(string),
                propertyChanged: OnUnitsChanged);

        /// <summary>
        /// Created before InitializeComponent, so the list already exists when the XAML loads.
        /// </summary>
        private readonly IList<Color> _colors;

        public SegmentedArcGauge()
        {
            _colors = new List<Color>();

            InitializeComponent();
        }

        /// <summary>
        /// Getter only: callers add to the existing list and cannot replace it, and a plain List
        /// raises no change notifications.
        /// </summary>
        public IList<Color> Colors => _colors;

        public double Minimum
        {
            get => (double) GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double Maximum
        {
            get => (double) GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public double Value
        {
            get => (double) GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>
        /// Empty, so a Value change triggers no work from this class.
        /// </summary>
        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {

        }

        public string Units
        {
            get => (string) GetValue(UnitsProperty);
            set => SetValue(UnitsProperty, value);
        }

        /// <summary>
        /// Empty, so a Units change triggers no work from this class.
        /// </summary>
        private static void OnUnitsChanged(BindableObject bindable, object oldValue, object newValue)
        {

        }
    }
}
