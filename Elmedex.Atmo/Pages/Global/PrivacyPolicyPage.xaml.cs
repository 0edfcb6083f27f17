/*
 * Code-behind for the privacy policy page; the constructor only builds the XAML layout, and the
 * page holds no state of its own.
 */
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Services.Notifications;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class PrivacyPolicyPage : ContentPage
    {
        public PrivacyPolicyPage()
        {
            InitializeComponent();
        }
    }
}
