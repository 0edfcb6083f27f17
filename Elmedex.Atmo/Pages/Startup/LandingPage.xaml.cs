/*
 * Content page whose code-behind only loads its XAML-defined layout.
 */
using Xamarin.Forms;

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
