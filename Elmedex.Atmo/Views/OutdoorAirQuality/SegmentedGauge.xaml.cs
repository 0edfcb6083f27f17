/*
 * Linear segmented gauge that exposes its range, value, segment geometry, colours and marker as
 * bindable properties, with segment colours supplied as XAML content into Colors. The only logic
 * in this class is OnMeasure, which requests zero width and a height of one segment, plus 40
 * whenever Units is non-empty.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    [ContentProperty(nameof(Colors))]
    public partial class SegmentedGauge : ContentView
    {
        /// <summary>
        /// Minimum, Maximum and Value all default to 0.
        /// </summary>
        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(SegmentedGauge), default(double));

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double), typeof(SegmentedGauge), default(double));

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(SegmentedGauge), default(double));

        /// <summary>
        /// Default segment height of 3; OnMeasure builds its requested height from this value.
        /// </summary>
        public static readonly BindableProperty SegmentHeightProperty =
            BindableProperty.Create(nameof(SegmentHeight), typeof(double), typeof(SegmentedGauge), 3.0);

        /// <summary>
        /// Default gap of 4 between segments.
        /// </summary>
        public static readonly BindableProperty SegmentSpacingProperty =
            BindableProperty.Create(nameof(SegmentSpacing), typeof(double), typeof(SegmentedGauge), 4.0);

        /// <summary>
        /// Default colour for segments that are not active.
        /// </summary>
        public static readonly BindableProperty InactiveSegmentColorProperty =
            BindableProperty.Create(nameof(InactiveSegmentColor), typeof(Color), typeof(SegmentedGauge),
                Color.FromHex("#DBDBDB"));

        /// <summary>
        /// Default marker colour is AtmoColor.DarkBlue.
        /// </summary>
        public static readonly BindableProperty MarkerColorProperty =
            BindableProperty.Create(nameof(MarkerColor), typeof(Color), typeof(SegmentedGauge), AtmoColor.DarkBlue);

        /// <summary>
        /// Default marker radius of 3.5; it plays no part in OnMeasure.
        /// </summary>
        public static readonly BindableProperty MarkerRadiusProperty =
            BindableProperty.Create(nameof(MarkerRadius), typeof(double), typeof(SegmentedGauge), 3.5);

        /// <summary>
        /// Null by default, which keeps the measured height at SegmentHeight alone.
        /// </summary>
        public static readonly BindableProperty UnitsProperty =
            BindableProperty.Create(nameof(Units), typeof(string), typeof(SegmentedGauge), default(string));

        /// <summary>
        /// Created before InitializeComponent, so XAML content and bindings find an existing list.
        /// </summary>
        private readonly IList<Color> _colors;

        public SegmentedGauge()
        {
            _colors = new List<Color>();

            InitializeComponent();
        }

        /// <summary>
        /// Getter only: callers add colours to the existing list and cannot swap it for another.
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

        public double SegmentHeight
        {
            get => (double) GetValue(SegmentHeightProperty);
            set => SetValue(SegmentHeightProperty, value);
        }

        public double SegmentSpacing
        {
            get => (double) GetValue(SegmentSpacingProperty);
            set => SetValue(SegmentSpacingProperty, value);
        }

        public Color InactiveSegmentColor
        {
            get => (Color) GetValue(InactiveSegmentColorProperty);
            set => SetValue(InactiveSegmentColorProperty, value);
        }

        public Color MarkerColor
        {
            get => (Color) GetValue(MarkerColorProperty);
            set => SetValue(MarkerColorProperty, value);
        }

        public double MarkerRadius
        {
            get => (double) GetValue(MarkerRadiusProperty);
            set => SetValue(MarkerRadiusProperty, value);
        }

        public string Units
        {
            get => (string) GetValue(UnitsProperty);
            set => SetValue(UnitsProperty, value);
        }

        /// <summary>
        /// Ignores both constraints. With the default SegmentHeight of 3, a non-empty Units gives a
        /// requested height of 43 and null or empty Units gives 3. The requested width of 0 leaves
        /// the actual width to the surrounding layout.
        /// </summary>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var height = string.IsNullOrEmpty(Units)
                   ? SegmentHeight
                   : SegmentHeight + 40;

            return new SizeRequest(new Size(0, height));
        }
    }
}
