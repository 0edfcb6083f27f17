/*
 * Code-behind for a compiled XAML alert view; the constructor only loads its markup through
 * InitializeComponent.
 */
namespace Elmedex.Atmo.Views.Alerts
{
    using Elmedex.ConEx.Services.Views;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommandAlertView : AlertView
    {
        public CommandAlertView()
        {
            this.InitializeComponent();
        }
    }
}
