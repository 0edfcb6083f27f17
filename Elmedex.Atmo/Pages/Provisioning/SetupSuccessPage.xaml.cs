/*
 * Code-behind with no behavior beyond building the page's XAML layout and bindings in its
 * constructor.
 */
using Xamarin.Forms;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.Atmo.PageModels.Provisioning;

using Elmedex.Atmo.Views.Behaviors;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class SetupSuccessPage : ContentPage
    {
        public SetupSuccessPage()
        {
            InitializeComponent();
        }
    }
}
