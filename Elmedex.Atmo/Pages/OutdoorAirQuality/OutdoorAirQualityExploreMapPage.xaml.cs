/*
 * Page holding an expanded map, with a handler that re-centres that map. While the page is shown
 * it tells the shared MapboxVisibilityService singleton the outdoor map is expanded, and when it
 * leaves it says the map is collapsed.
 */
using System;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.ConEx.Services.Views;
using Elmedex.Atmo.Pages.Provisioning;
using SkiaSharp;
using Elmedex.Atmo.Views.OutdoorAirQuality;

using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.Domain.Exceptions;
using Xamarin.Essentials;
using SkiaSharp.Views.Forms;

namespace Elmedex.Atmo.Pages.OutdoorAirQuality
{
    public partial class OutdoorAirQualityExploreMapPage : ContentPage
    {
        public OutdoorAirQualityExploreMapPage()
        {
            InitializeComponent();
        }
		
	    void ReturnToLocation(object sender, EventArgs e)
        {
            // 1d keeps the division in floating point, passing one third; integer 1 / 3 would give
            // 0.
            _map.Center(1d / 3);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Paired with the collapsed command in OnDisappearing, so the service always sees the
            // two states alternate.
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.OutdoorMapExpanded);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.OutdoorMapCollapsed);
        }
    }
}
