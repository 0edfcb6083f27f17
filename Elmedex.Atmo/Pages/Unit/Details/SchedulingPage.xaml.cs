using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class SchedulingPage : ContentPage
    {
        public SchedulingPage()
        {
            InitializeComponent();
            // remove back button text on this page
            NavigationPage.SetBackButtonTitle(this, string.Empty);
        }
    }
}
