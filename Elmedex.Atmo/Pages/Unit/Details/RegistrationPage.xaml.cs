/*
 * Xamarin.Forms page code-behind whose constructor only loads the XAML layout.
 */
using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class RegistrationPage : ContentPage
    {
        public RegistrationPage()
        {
            InitializeComponent();
        }
    }
}
