/*
 * Code-behind with no logic of its own; the constructor only loads the XAML-defined page.
 */
using Elmedex.Atmo.PageModels.Global;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class AppUpdateDetailsPage : ContentPage
    {
        public AppUpdateDetailsPage()
        {
            InitializeComponent();
        }
    }
}
