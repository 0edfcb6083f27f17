/*
 * Content page code-behind whose constructor only loads the XAML layout.
 */
using Elmedex.Atmo.Views;
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Filters
{
    public partial class PrefilterCleaningPage : ContentPage
    {
        public PrefilterCleaningPage()
        {
            InitializeComponent();
        }
    }
}
