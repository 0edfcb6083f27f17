/*
 * Builds the page and, on the country picker's first focus, asks the bound RegionSelectPageModel
 * to set its default option.
 */
using Xamarin.Forms;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.PageModels.Startup;

namespace Elmedex.Atmo.Pages.Startup
{
    public partial class RegionSelectPage : ContentPage
    {
        public RegionSelectPage()
        {
            InitializeComponent();

            _countryPicker.Focused += HandleFocus;
        }

        private void HandleFocus(object sender, FocusEventArgs e)
        {
            (BindingContext as RegionSelectPageModel).SetDefaultOption();

            // Unsubscribing makes the default apply once per page instance, so later focus events
            // leave the user's choice alone.
            _countryPicker.Focused -= HandleFocus;
        }
    }
}
