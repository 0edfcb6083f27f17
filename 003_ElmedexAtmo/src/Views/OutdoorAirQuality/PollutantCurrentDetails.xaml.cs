using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Interfaces;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Services.AirQuality;
using Elmedex.Atmo.Services.Extensions;
using Elmedex.Atmo.ViewModels.Theming;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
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
