using System;
using Elmedex.Atmo.Mvvm.Command;
using Elmedex.Atmo.PageModels.OutdoorAirQuality;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.ConEx.Services.MyEnvironment;
using Elmedex.ConEx.Services.MyEnvironment.Boundaries;
using Elmedex.ConEx.Services.MyEnvironment.Readings;
using Elmedex.ConEx.Services.Authentications;
using Elmedex.ConEx.Services.Api;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.Atmo.ViewModels.Home;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Domains;
using Elmedex.Atmo.Services.Domains;
using Elmedex.ConEx.Services;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.ConEx.Services.Views;
using Elmedex.Atmo.Views.ToggleMarker;
using Elmedex.ConEx.Domain.Environment;
using Elmedex.Atmo.Extention;
using Elmedex.Atmo.Pages.OutdoorAirQuality.AirPurifier;
using Elmedex.Atmo.Pages.Provisioning;
using Elmedex.Atmo.Services.Domains.StateStore;
using Elmedex.Atmo.Services.Localization;
using Elmedex.Atmo.Services.OutdoorAirQuality.Triggers;
using SkiaSharp;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Elmedex.Atmo.Domain.RemoteSettings;
using Elmedex.Atmo.Pages.Settings;
using Elmedex.Atmo.Services.Settings;

using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Cards;
using Elmedex.ConEx.Services.MapboxVisibility.ValueType;
using Elmedex.Atmo.Services.Api;
using Elmedex.Atmo.ZiplineFullSource.Models;
using Elmedex.Atmo.ViewModels.IndoorAirQuality;
using Elmedex.Atmo.ZiplineFullSource.Models.Lamp;
using Elmedex.Atmo.Domain.Exceptions;
using Elmedex.Atmo.Services.Localization.ReplicatedContent;
using Elmedex.Atmo.Services.HealthTips;
using Elmedex.Atmo.Domain.RemoteSettings.FeatureFlags;
using Xamarin.Essentials;
using Elmedex.ConEx.Services.MapboxVisibility;
using Elmedex.ConEx.Infrastructure;
using MapCameraTargetAndZoomLevel = Elmedex.ConEx.Services.Views.MapCameraTargetAndZoomLevel;
using Elmedex.ConEx.Services.MyEnvironment.Images;
using Geolocation = Elmedex.Atmo.Services.Api.Geolocation;
using Register = Elmedex.Atmo.Pages.Provisioning.Register;
using Elmedex.Atmo.Services.Analytics;
using Elmedex.Atmo.Pages.PurifierProvisioning.AddAPurifier;
using Elmedex.ConEx.Services.MapboxVisibility.ValueType.Position;
using SkiaSharp.Views.Forms;
using Elmedex.ConEx.Services.MapboxVisibility.ValueType.Marker;
using Elmedex.ConEx.Services.MapboxVisibility.ValueType.Feature;
using Elmedex.ConEx.Services.MapboxVisibility.ValueType.GeometryObject;
using Elmedex.Atmo.Services.Threading.Schedulers;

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
            _map.Center(1d / 3);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.COMMAND_ADD_MAP);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MapboxVisibilityService.GetInstance().ExecuteCommand(MapboxVisibilityService.Commands.COMMAND_REMOVE_MAP);
        }
    }
}
