/*
 * Dashboard page code-behind: loads the XAML and, on iOS only, binds the page Title to the binding
 * context's Name property.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Unit {
	public partial class DashboardPage : ContentPage{
		public DashboardPage () {
			InitializeComponent ();

			if(Device.RuntimePlatform == "iOS")
			{
				SetBinding(TitleProperty, new Binding("Name"));
            }
		}
	}
}
