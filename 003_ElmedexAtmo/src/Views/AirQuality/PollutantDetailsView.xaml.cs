using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.AirQuality {
	[XamlFilePath("Views/AirQuality/PollutantDetailsPage.xaml")]
	public partial class PollutantDetailsView : ContentView {
        public PollutantDetailsView() {
            InitializeComponent();
        }
    }
}
