/*
 * Code-behind holding no logic; the constructor's InitializeComponent call creates all controls
 * and bindings from the page's XAML.
 */
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.Services;
using Elmedex.Atmo.Pages.Provisioning;
using Xamarin.Forms;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.ConEx.Services.Internationalization;

using Elmedex.Atmo.Views.Behaviors;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class NetworkSelectionInstructionsPage : ContentPage
    {
        public NetworkSelectionInstructionsPage()
        {
            InitializeComponent();
        }
    }
}
