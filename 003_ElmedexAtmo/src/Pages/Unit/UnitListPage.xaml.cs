using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Unit {
	[XamlFilePath("Pages/Unit/UnitListPage.xaml")]
	public partial class UnitListPage : ContentPage{
		public UnitListPage () {
			InitializeComponent ();
		}
	}
}
