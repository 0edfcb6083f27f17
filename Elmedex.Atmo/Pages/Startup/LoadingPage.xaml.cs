/*
 * Content page code-behind that only loads the layout from XAML.
 */
using Elmedex.Atmo.Pages.Provisioning;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Startup
{
    public partial class LoadingPage : ContentPage
    {
        public LoadingPage()
        {
            InitializeComponent();
        }
    }
}
