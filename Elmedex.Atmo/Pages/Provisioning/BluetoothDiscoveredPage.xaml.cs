/*
 * Xamarin.Forms page code-behind; the constructor calls InitializeComponent to build the layout
 * declared in its XAML file.
 */
using Elmedex.Atmo.Pages.Startup;
using Xamarin.Forms;
using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class BluetoothDiscoveredPage : ContentPage
    {
        public BluetoothDiscoveredPage()
        {
            InitializeComponent();
        }
    }
}
