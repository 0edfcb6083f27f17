/*
 * Content page code-behind whose constructor only loads the XAML layout.
 */
using Elmedex.Atmo.Pages.Startup;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class CertificationsPage : ContentPage
    {
        public CertificationsPage()
        {
            InitializeComponent();
        }
    }
}
