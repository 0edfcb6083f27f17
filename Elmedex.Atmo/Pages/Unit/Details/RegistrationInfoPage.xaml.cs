/*
 * Content page code-behind; the constructor only builds the XAML-defined layout.
 */
using Elmedex.Atmo.Pages.Startup;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class RegistrationInfoPage : ContentPage
    {
        public RegistrationInfoPage()
        {
            InitializeComponent();
        }
    }
}
