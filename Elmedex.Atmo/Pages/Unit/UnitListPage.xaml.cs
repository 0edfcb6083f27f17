/*
 * Unit list page code-behind; the constructor only loads the XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Unit {
	public partial class UnitListPage : ContentPage{
		public UnitListPage () {
			InitializeComponent ();
		}
	}
}
