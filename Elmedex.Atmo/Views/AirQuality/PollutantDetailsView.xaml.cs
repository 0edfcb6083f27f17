/*
 * Pollutant details view code-behind; the constructor only loads the XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.AirQuality {
	public partial class PollutantDetailsView : ContentView {
        public PollutantDetailsView() {
            InitializeComponent();
        }
    }
}
