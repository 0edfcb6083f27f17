/*
 * Builds the compiled layout for the current outdoor air-quality view; the constructor's
 * InitializeComponent call is its only behaviour.
 */
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.Atmo.Shared;
using Autofac;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutdoorAirQualityCurrentView : ContentView
    {
        public OutdoorAirQualityCurrentView()
        {
            InitializeComponent();
        }
    }
}
