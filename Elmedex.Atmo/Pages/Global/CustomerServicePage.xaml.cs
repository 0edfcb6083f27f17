/*
 * Content page with no code-behind logic beyond loading its XAML in the constructor.
 */
using Elmedex.Atmo.ViewModels.Global;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class CustomerServicePage : ContentPage
    {
        public CustomerServicePage()
        {
            InitializeComponent();
        }
    }
}
