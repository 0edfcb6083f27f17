/*
 * Xamarin.Forms page code-behind whose constructor only calls InitializeComponent to build the
 * XAML-declared view.
 */
using Elmedex.Atmo.Pages.Startup;
using Xamarin.Forms;
using Elmedex.Atmo.Views;
using Elmedex.Atmo.PageModels.Provisioning;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class BluetoothOnlyPage : ContentPage
    {
        public BluetoothOnlyPage()
        {
            InitializeComponent();
        }
    }
}
