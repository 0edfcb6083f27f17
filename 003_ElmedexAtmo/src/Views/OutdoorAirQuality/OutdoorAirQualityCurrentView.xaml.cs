using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Domain.Models.Geo;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.Atmo.Services.StudioApi;
using Elmedex.Atmo.Resources;
using Elmedex.Atmo.Services.Location;
using Elmedex.Atmo.Shared;
using Elmedex.Atmo.Shared.AppUsage.Trackors;
using Elmedex.Atmo.Shared.Models.County;
using Elmedex.Atmo.Shared.Models.Pm25.Outdoor;
using Elmedex.Atmo.Shared.Storage;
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
