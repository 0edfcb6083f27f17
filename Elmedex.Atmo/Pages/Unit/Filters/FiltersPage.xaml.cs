/*
 * Content page code-behind that only loads its XAML layout.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Pages.Unit.Filters
{
    public partial class FiltersPage : ContentPage
    {
        public FiltersPage()
        {
            InitializeComponent();
        }
    }
}
