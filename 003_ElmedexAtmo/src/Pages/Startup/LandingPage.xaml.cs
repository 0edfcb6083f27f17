using Xamarin.Forms;
using Elmedex.Atmo.Localization;

namespace Elmedex.Atmo.Pages.Startup
{
    public partial class LandingPage : ContentPage
    {
        public LandingPage()
        {
            InitializeComponent();
        }
    }
}
