/*
 * Content page code-behind that only loads its XAML layout.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class FirmwarePage : ContentPage
    {
        public FirmwarePage()
        {
            InitializeComponent();

        }
    }
}
