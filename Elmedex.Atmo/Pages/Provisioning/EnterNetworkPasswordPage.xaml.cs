/*
 * Page whose constructor just runs InitializeComponent; every control and binding comes from the
 * XAML file.
 */
using Xamarin.Forms;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Views;

using Elmedex.Atmo.Views.Behaviors;
using Elmedex.ConEx.Services.Internationalization;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class EnterNetworkPasswordPage : ContentPage
    {
        public EnterNetworkPasswordPage()
        {
            InitializeComponent();
        }
    }
}
