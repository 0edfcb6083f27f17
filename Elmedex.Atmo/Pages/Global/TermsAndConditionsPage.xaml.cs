/*
 * Code-behind for the terms and conditions page; the constructor only builds the XAML-defined
 * layout.
 */
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Notifications;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class TermsAndConditionsPage : ContentPage
    {
        public TermsAndConditionsPage()
        {
            InitializeComponent();
        }
    }
}
