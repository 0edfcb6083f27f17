using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.ConEx.Services.Culture;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Outdoor air quality pollutant details.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PollutantCurrentDetails : StackLayout
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PollutantCurrentDetails"/> class.
        /// </summary>
        public PollutantCurrentDetails()
        {
            InitializeComponent();
        }
    }
}
