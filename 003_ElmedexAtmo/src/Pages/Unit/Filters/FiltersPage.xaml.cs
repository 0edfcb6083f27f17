using Elmedex.Atmo.Localization;
using Elmedex.Atmo.Extensions;
using Elmedex.Atmo.Views.AnimatedCircle;
using Elmedex.Atmo.Pages.Settings;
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
