/*
 * Code-behind for a Xamarin.Forms ContentPage whose only logic is loading its XAML-defined layout
 * in the constructor.
 */
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.PageModels.Provisioning;
using Xamarin.Forms;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class BluetoothConnectingPage : ContentPage
    {
        public BluetoothConnectingPage()
        {
            InitializeComponent();
        }
    }
}
