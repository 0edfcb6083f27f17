using System;

using Elmedex.Atmo.Domain.Enums;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Outdoor air quality pollutant circle.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PollutantDominantCircle : RelativeLayout
    {
        /// <summary>
        /// Gets or sets the pollutant concentration.
        /// </summary>
        /// <value>The pollutant concentration.</value>
        public double? Concentration
        {
            get
            {
                return (double?)this.GetValue(ConcentrationProperty);
            }

            set
            {
                SetValue(ConcentrationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pollutant level.
        /// </summary>
        /// <value>The pollutant level.</value>
        public PollutantLevel PollutantLevel
        {
            get
            {
                return (PollutantLevel)GetValue(PollutantLevelProperty);
            }

            set
            {
                SetValue(PollutantLevelProperty, value);
            }
        }
        
        /// <summary>
        /// The concentration property.
        /// </summary>
        public static readonly BindableProperty ConcentrationProperty = BindableProperty.Create(
            "Concentration",
            typeof(double?),
            declaringType: typeof(PollutantDominantCircle),
            defaultValue: 0.0,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The pollutant level property.
        /// </summary>
        public static readonly BindableProperty PollutantLevelProperty = BindableProperty.Create(
            "PollutantLevel",
            typeof(PollutantLevel),
            declaringType: typeof(PollutantDominantCircle),
            defaultValue: PollutantLevel.Excellent,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Creates instance of dominant pollutant circle.
        /// </summary>
        public PollutantDominantCircle()
        {
            InitializeComponent();
        }
    }
}
