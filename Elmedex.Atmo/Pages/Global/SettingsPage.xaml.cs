/*
 * Code-behind for the settings page, which can rebuild its whole layout on demand through Redraw.
 */
using Elmedex.Atmo.PageModels;
using Elmedex.Atmo.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Pages.Global
{
    public partial class SettingsPage : ContentPage, IRedrawable
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        public void Redraw()
        {
            // The resources are cleared first so that the rebuilt XAML starts from an empty
            // resource dictionary.
            Resources?.Clear();
            InitializeComponent();
        }
    }
}
