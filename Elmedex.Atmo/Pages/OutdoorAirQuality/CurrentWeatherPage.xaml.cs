/*
 * Code-behind whose only job is loading the page's XAML-defined layout when constructed.
 */
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.OutdoorAirQuality
{
    public partial class CurrentWeatherPage : ContentPage
    {
        public CurrentWeatherPage()
        {
            InitializeComponent();
        }
    }
}
