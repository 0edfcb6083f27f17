using Elmedex.Atmo.Pages.Startup;
using Xamarin.Forms;
using Elmedex.Atmo.Resx;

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
