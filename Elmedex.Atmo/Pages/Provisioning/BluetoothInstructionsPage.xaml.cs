/*
 * Code-behind for a content page with no logic of its own beyond loading the XAML layout.
 */
using Elmedex.Atmo.Pages.Startup;
using Xamarin.Forms;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class BluetoothInstructionsPage : ContentPage
    {
        public BluetoothInstructionsPage()
        {
            InitializeComponent();
        }
    }
}
