using System.Runtime.CompilerServices;

using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Pollen Circle Gauge.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PollenCircleGauge : RoundedContentView
    {
        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get
            {
                return (int)GetValue(CountProperty);
            }

            set
            {
                SetValue(CountProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pollen quality.
        /// </summary>
        /// <value>The pollen quality.</value>
        public PollenQuality PollenQuality
        {
            get
            {
                return (PollenQuality)GetValue(PollenQualityProperty);
            }

            set
            {
                SetValue(PollenQualityProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is available.
        /// </summary>
        /// <value><c>true</c> if this instance is available; otherwise, <c>false</c>.</value>
        public bool IsAvailable
        {
            get
            {
                return (bool)GetValue(IsAvailableProperty);
            }

            set
            {
                SetValue(IsAvailableProperty, value);
            }
        }

        /// <summary>
        /// The count property.
        /// </summary>
        public static readonly BindableProperty CountProperty = BindableProperty.Create(
            "Count",
            typeof(int),
            typeof(PollenCircleGauge),
            defaultValue: 0,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The pollen quality property.
        /// </summary>
        public static readonly BindableProperty PollenQualityProperty = BindableProperty.Create(
            "PollenQuality",
            typeof(PollenQuality),
            typeof(PollenCircleGauge),
            defaultValue: PollenQuality.Unavailable,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The is available property.
        /// </summary>
        public static readonly BindableProperty IsAvailableProperty = BindableProperty.Create(
            "IsAvailable", // PropertyName
            typeof(bool), // return type
            typeof(PollenCircleGauge), // declaring type
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Initializes a new instance of the <see cref="PollenCircleGauge"/> class.
        /// </summary>
        public PollenCircleGauge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when a property has changed.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (this.Count >= 0 && this.PollenQuality != PollenQuality.Unavailable)
            {
                this.IsAvailable = true;
            }
            else
            {
                this.IsAvailable = false;
            }

            base.OnPropertyChanged(propertyName);
        }
    }
}
