using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Outdoor air quality pollutant gauge.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PollutantScale : StackLayout
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PollutantScale"/> class.
        /// </summary>
        public PollutantScale()
        {
            InitializeComponent();
        }
    }
}
