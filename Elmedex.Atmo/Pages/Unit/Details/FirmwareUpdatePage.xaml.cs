/*
 * Code-behind for a Xamarin.Forms content page that only builds its layout from XAML.
 */
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class FirmwareUpdatePage : ContentPage
    {
        public FirmwareUpdatePage()
        {
            InitializeComponent();
        }
    }
}
