/*
 * Content page code-behind; the constructor only builds the XAML layout.
 */
using Xamarin.Forms;
using Elmedex.Atmo.PageModels.Startup;

namespace Elmedex.Atmo.Pages.Startup
{
    public partial class LearnMorePage : ContentPage
    {
        public LearnMorePage()
        {
            InitializeComponent();
        }
    }
}
