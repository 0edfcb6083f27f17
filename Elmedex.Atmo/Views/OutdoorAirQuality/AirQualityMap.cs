/*
 * Extends the Xamarin.Forms map with four one-way bindable properties: a tile-download delegate, a
 * list of location pins, a current pin and a selection command. Within this class the properties
 * only hold their values. Center is the one behaviour, and it recenters the map on the current
 * Location pin after a short delay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    public class AirQualityMap : Map
    {
        public static readonly BindableProperty DownloadTileProperty = BindableProperty.Create("DownloadTile", typeof(OnDownloadTile), typeof(AirQualityMap), default(OnDownloadTile), BindingMode.OneWay);
        public static readonly BindableProperty LocationsProperty = BindableProperty.Create("Locations", typeof(IList<LocationPin>), typeof(AirQualityMap), default(IList<LocationPin>), BindingMode.OneWay);
        public static readonly BindableProperty LocationProperty = BindableProperty.Create("Location", typeof(LocationPin), typeof(AirQualityMap), default(LocationPin), BindingMode.OneWay);
        public static readonly BindableProperty SelectLocationCommandProperty = BindableProperty.Create("SelectLocationCommand", typeof(ICommand), typeof(AirQualityMap), null, BindingMode.OneWay);

        public OnDownloadTile DownloadTile
        {
            get => (OnDownloadTile) GetValue(DownloadTileProperty);
            set => SetValue(DownloadTileProperty, value);
        }

        public IList<LocationPin> Locations
        {
            get => (IList<LocationPin>) GetValue(LocationsProperty);
            set => SetValue(LocationsProperty, value);
        }

        public LocationPin Location
        {
            get => (LocationPin) GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        public ICommand SelectLocationCommand
        {
            get => (ICommand) GetValue(SelectLocationCommandProperty);
            set => SetValue(SelectLocationCommandProperty, value);
        }

        /// <summary>
        /// Does nothing when Location is null. Otherwise it schedules a single move 200 ms later.
        /// The zoom argument is the radius in miles, so the default of 0.3333333333333333 shows
        /// roughly a one-third-mile radius around the pin.
        /// </summary>
        internal void Center(double zoom = 0.3333333333333333)
        {
            if (Location != null)
                Device.StartTimer(TimeSpan.FromMilliseconds(200),
                                  () =>
                                  {
                                      // Location is read again when the timer fires, so the map
                                      // uses whatever pin is set at that moment.
                                      MoveToRegion(MapSpan.FromCenterAndRadius(new Position(Location.Latitude, Location.Longitude),
                                                                               Distance.FromMiles(zoom)));
                                      // Returning false stops Device.StartTimer from repeating, so
                                      // the move happens once per Center call.
                                      return false;
                                  });
        }
    }
}
