using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.Resx;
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
