/*
 * Code-behind for a Xamarin.Forms content page; its constructor only builds the page from its XAML
 * markup.
 */
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.PageModels.Provisioning;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class BluetoothConnectedPage : ContentPage
    {
        public BluetoothConnectedPage()
        {
            InitializeComponent();
        }
    }
}
