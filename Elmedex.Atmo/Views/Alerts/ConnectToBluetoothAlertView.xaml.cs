/*
 * Code-behind for an alert view whose layout is compiled XAML; the constructor only loads that
 * markup.
 */
namespace Elmedex.Atmo.Views.Alerts
{
    using Xamarin.Forms.Xaml;
    using Elmedex.ConEx.Services.Views;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectToBluetoothAlertView : AlertView
    {
        public ConnectToBluetoothAlertView()
        {
            this.InitializeComponent();
        }
    }
}
