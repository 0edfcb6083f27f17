using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Outdoor air quality pollutant circle.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PollutantQualityCircle : Grid
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PollutantQualityCircle"/> class.
        /// </summary>
        public PollutantQualityCircle()
        {
            InitializeComponent();
        }
    }
}
