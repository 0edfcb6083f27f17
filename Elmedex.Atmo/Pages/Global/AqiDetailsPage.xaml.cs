/*
 * Page whose constructor only runs InitializeComponent, so all its controls and bindings come from
 * XAML.
 */
using Elmedex.Atmo.PageModels.Global;
using Elmedex.Atmo.ViewModels.Global;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class AqiDetailsPage : ContentPage
    {
        public AqiDetailsPage()
        {
            InitializeComponent();
        }
        
    }
}
