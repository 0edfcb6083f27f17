/*
 * Code-behind for a compiled XAML alert view; its constructor does nothing except load the markup.
 */
namespace Elmedex.Atmo.Views.Alerts
{
    using Elmedex.ConEx.Services.Views;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckboxAlertView : AlertView
    {
        public CheckboxAlertView()
        {
            this.InitializeComponent();
        }
    }
}
