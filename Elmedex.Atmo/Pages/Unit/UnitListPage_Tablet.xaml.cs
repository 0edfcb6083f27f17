/*
 * After each property change, shows _spinner while _behavior.IsLoading is true and hides it
 * otherwise, doing nothing until both elements exist. While the spinner is visible, the same
 * property change is raised again one second later, so visibility is re-checked about once a
 * second until loading ends.
 */
using System;
using Elmedex.Atmo.Pages.Startup;
using Elmedex.Atmo.PageModels.Unit;
using Elmedex.Atmo.Pages.Provisioning;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.Atmo.Views;

namespace Elmedex.Atmo.Pages.Unit
{
    public partial class UnitListPage_Tablet : ContentPage
    {
        public UnitListPage_Tablet()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        { 
            base.OnPropertyChanged(propertyName);
            if (_behavior != null && _spinner != null)
            {
                // show the spinner while loading
                if (_behavior.IsLoading)
                {
                    _spinner.IsVisible = true;
                }
                else
                {
                    _spinner.IsVisible = false;
                }

                // While spinner should show, trigger binding on a timer to force a redraw
                if (_spinner.IsVisible)
                {
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        OnPropertyChanged(propertyName);
                        // Returning false stops this timer after a single tick; the repeat comes
                        // from the nested OnPropertyChanged call starting a new timer while the
                        // spinner stays visible.
                        return false;
                    });
                }
            }
        }
    }
}
