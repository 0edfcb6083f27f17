/*
 * Code-behind for an alert view built from compiled XAML; construction only runs
 * InitializeComponent to load it.
 */
namespace Elmedex.Atmo.Views.Alerts
{
    using Elmedex.ConEx.Services.Views;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CloudUnitOfflineAlertView : AlertView
    {
        public CloudUnitOfflineAlertView()        
        {
            this.InitializeComponent();
        }
    }
}
