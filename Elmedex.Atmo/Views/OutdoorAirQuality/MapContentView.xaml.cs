/*
 * Defines two map hosts for outdoor air-quality locations and the bindable properties a page binds
 * to them. MapboxAirQualityMap holds its settings as bindable properties. It asks to be recentred
 * by raising CenterMapRequested with the current pin's coordinates. MapContentView shows either
 * that map or an AirQualityMap, chosen through AddMap. It recentres whichever map it holds when
 * Center is called or its own Location changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Shared;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Map element whose settings are bindable properties; centring is only requested through
    /// CenterMapRequested, so the map moves only if a subscriber handles that event.
    /// </summary>
    public class MapboxAirQualityMap : Xamarin.Forms.View
    {
        public event EventHandler<CenterMapEventArgs> CenterMapRequested;

        public static readonly BindableProperty DownloadTileProperty =
            BindableProperty.Create(nameof(DownloadTile), typeof(OnDownloadTile), typeof(MapboxAirQualityMap));

        public OnDownloadTile DownloadTile
        {
            get => (OnDownloadTile)GetValue(DownloadTileProperty);
            set => SetValue(DownloadTileProperty, value);
        }

        public static readonly BindableProperty LocationsProperty =
            BindableProperty.Create(nameof(Locations), typeof(IList<LocationPin>), typeof(MapboxAirQualityMap));

        public IList<LocationPin> Locations
        {
            get => (IList<LocationPin>)GetValue(LocationsProperty);
            set => SetValue(LocationsProperty, value);
        }

        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create(nameof(Location), typeof(LocationPin), typeof(MapboxAirQualityMap), null, BindingMode.OneWay, null, OnLocationChanged);
        private static void OnLocationChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }
        public LocationPin Location
        {
            get => (LocationPin)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        public static readonly BindableProperty SelectLocationCommandProperty =
            BindableProperty.Create(nameof(SelectLocationCommand), typeof(ICommand), typeof(MapboxAirQualityMap));
        public ICommand SelectLocationCommand
        {
            get => (ICommand)GetValue(SelectLocationCommandProperty);
            set => SetValue(SelectLocationCommandProperty, value);
        }
        /// <summary>
        /// Defaults to true, so a map that never sets this is treated as true.
        /// </summary>
        public static readonly BindableProperty IsChineseProperty = BindableProperty.Create(nameof(IsChinese), typeof(bool), typeof(MapboxAirQualityMap), true);
        public bool IsChinese
        {
            get => (bool)GetValue(IsChineseProperty);
            set => SetValue(IsChineseProperty, value);
        }
        public static readonly BindableProperty IdentifierProperty = BindableProperty.Create(nameof(Identifier), typeof(string), typeof(MapboxAirQualityMap));
        public string Identifier
        {
            get => (string)GetValue(IdentifierProperty);
            set => SetValue(IdentifierProperty, value);
        }
        /// <summary>
        /// With no Location set this returns without raising the event. Otherwise zoom is passed
        /// through unchanged: 0 by default here, but MapContentView.Center passes 1/3.
        /// </summary>
        public void Center(double zoom = 0)
        {
            if (this.Location == null)
                return;
            CenterMapRequested?.Invoke(this, new CenterMapEventArgs(this.Location, zoom));

        }
        /// <summary>
        /// Event payload carrying a latitude, a longitude and a zoom; the zoom is -1 when the
        /// caller gives none.
        /// </summary>
        public class CenterMapEventArgs : EventArgs
        {
            public readonly double Latitude;

            public readonly double Longitude;

            public readonly double Zoom;

            public CenterMapEventArgs(double latitude, double longitude, double zoom = -1)
            {
                try
                {
                    Latitude = latitude;
                    Longitude = longitude;
                    Zoom = zoom;
                }
                catch
                {
                }
            }
            /// <summary>
            /// If location is null, reading Latitude throws and the catch absorbs it. All three
            /// fields then stay 0, including Zoom, because it is assigned last.
            /// </summary>
            public CenterMapEventArgs(LocationPin location, double zoom = -1)
            {
                try
                {
                    Latitude = location.Latitude;
                    Longitude = location.Longitude;
                    Zoom = zoom;
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// Shows one map at a time as its Content and forwards centring to it. Until AddMap is called
    /// both map fields are null, and Center does nothing.
    /// </summary>
    public class MapContentView : ContentView
    {
        /// <summary>
        /// After AddMap exactly one of these two is non-null; Center's null-conditional calls reach
        /// just that one.
        /// </summary>
        AirQualityMap _airQualityMap { get; set; }

        MapboxAirQualityMap _mapboxMap { get; set; }
        public static readonly BindableProperty DownloadTileProperty =
            BindableProperty.Create(nameof(DownloadTile), typeof(OnDownloadTile), typeof(MapContentView));

        public OnDownloadTile DownloadTile
        {
            get => (OnDownloadTile)GetValue(DownloadTileProperty);
            set => SetValue(DownloadTileProperty, value);
        }
        public static readonly BindableProperty LocationsProperty =
            BindableProperty.Create(nameof(Locations), typeof(IList<LocationPin>), typeof(MapContentView));

        public IList<LocationPin> Locations
        {
            get => (IList<LocationPin>)GetValue(LocationsProperty);
            set => SetValue(LocationsProperty, value);
        }

        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create(nameof(Location), typeof(LocationPin), typeof(MapContentView), null, BindingMode.OneWay, null, OnLocationChanged);
        /// <summary>
        /// A change of Location recentres the held map at Center's default zoom of 1/3. The new pin
        /// is not passed to the map here.
        /// </summary>
        private static void OnLocationChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var contentView = bindable as MapContentView;
            if (contentView != null)
            {
                contentView.Center();
            }
        }
        public LocationPin Location
        {
            get => (LocationPin)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }
        public static readonly BindableProperty SelectLocationCommandProperty =
            BindableProperty.Create(nameof(SelectLocationCommand), typeof(ICommand), typeof(MapContentView));

        public ICommand SelectLocationCommand
        {
            get => (ICommand)GetValue(SelectLocationCommandProperty);
            set => SetValue(SelectLocationCommandProperty, value);
        }
        public static readonly BindableProperty UseMapboxProperty =
            BindableProperty.Create(nameof(UseMapbox), typeof(bool), typeof(MapContentView), false);
            
        public static readonly BindableProperty MapGesturesEnabledProperty =
            BindableProperty.Create(nameof(MapGesturesEnabled), typeof(bool), typeof(MapContentView), false);

        /// <summary>
        /// The default is written as 0f because a bindable property's default must match its
        /// declared float type; a plain 0 is an int and would be rejected when the property is
        /// created.
        /// </summary>
        public static readonly BindableProperty ZoomLevelProperty =
            BindableProperty.Create(nameof(ZoomLevel), typeof(float), typeof(MapContentView), 0f);

        public bool UseMapbox
        {
            get => (bool)GetValue(UseMapboxProperty);
            set => SetValue(UseMapboxProperty, value);
        }
        public bool MapGesturesEnabled
        {
            get => (bool)GetValue(MapGesturesEnabledProperty);
            set => SetValue(MapGesturesEnabledProperty, value);
        }

        public float ZoomLevel
        {
            get => (float)GetValue(ZoomLevelProperty);
            set => SetValue(ZoomLevelProperty, value);
        }

        public static readonly BindableProperty IdentifierProperty = BindableProperty.Create(nameof(Identifier), typeof(string), typeof(MapContentView));
        public string Identifier
        {
            get => (string)GetValue(IdentifierProperty);
            set => SetValue(IdentifierProperty, value);
        }
        /// <summary>
        /// A non-null mapView takes precedence and map is then ignored. Otherwise map becomes the
        /// content and is centred at once, so it must not be null in that branch or the Center call
        /// throws. The Mapbox map is not centred here; it waits for a later Center call or Location
        /// change.
        /// </summary>
        public void AddMap(AirQualityMap map, MapboxAirQualityMap mapView = null)
        {

            if (mapView != null)
            {
                this.Content = mapView;
                _mapboxMap = mapView;
                _airQualityMap = null;
            }
            else
            {
                this.Content = map;
                _airQualityMap = map;
                _mapboxMap = null;
                _airQualityMap.Center();
            }
        }
        /// <summary>
        /// 1.0 / 3 is floating-point division and gives about 0.333, whereas the integer 1 / 3
        /// would give 0. Both calls are null-conditional, so the absent map is skipped.
        /// </summary>
        public void Center(double zoom = 1.0 / 3)
        {
            _airQualityMap?.Center(zoom);
            _mapboxMap?.Center(zoom);
        }
    }

}
