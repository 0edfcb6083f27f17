/*
 * Code-behind for a content page that only loads its XAML-defined layout.
 */
using Elmedex.Atmo.Pages.Startup;
using Xamarin.Forms;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Unit.AirQuality
{
    public partial class IndoorAirQualityPage : ContentPage
    {
        public IndoorAirQualityPage()
        {
            InitializeComponent();
        }
    }
}
