
/*
 * Builds the compiled details layout in its constructor and has no other logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class OutdoorAirQualityDetailsView : ContentView
	{
		public OutdoorAirQualityDetailsView ()
		{
			InitializeComponent ();

		}
	}
}
