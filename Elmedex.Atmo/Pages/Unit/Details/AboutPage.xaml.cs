/*
 * Content page code-behind whose constructor only builds the layout from XAML.
 */
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.PageModels.Unit.Details;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }
    }
}
