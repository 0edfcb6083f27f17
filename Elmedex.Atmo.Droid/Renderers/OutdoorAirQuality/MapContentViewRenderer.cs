/*
 * Android renderer for MapContentView that, once an element is attached, builds either a
 * MapboxAirQualityMap or an AirQualityMap from the view's own values and passes it to the view
 * through AddMap. After that it forwards later changes of Location, Locations, DownloadTile,
 * IsVisible and Identifier to whichever of those two map types the view's Content currently holds.
 * The map type is chosen once, from UseMapbox, when the element is set.
 */
using System.ComponentModel;
using Android.Content;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Maps.Android;
using Xamarin.Forms.Platform.Android;
using MapContentView = Elmedex.Atmo.Views.OutdoorAirQuality.MapContentView;

[assembly: ExportRenderer(typeof(MapContentView), typeof(Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality.MapContentViewRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality
{
    public class MapContentViewRenderer : ViewRenderer
    {
        public MapContentViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Holds the rendered element. It is set in OnElementChanged and set again from the sender
        /// on every property change.
        /// </summary>
        private MapContentView _mapView { get; set; }

        protected override void OnElementChanged(ElementChangedEventArgs<View> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                _mapView = e.NewElement as MapContentView;
                if (_mapView != null)
                {
                    // UseMapbox is read only here, when a new element arrives.
                    // OnElementPropertyChanged below does not react to it.
                    if (_mapView.UseMapbox)
                    {
                        // The Mapbox map gets IsChinese fixed to true and takes the view's
                        // Identifier. IsEnabled and MapType are not copied to it.
                        var mbAqMap = new MapboxAirQualityMap
                        {
                            Location = _mapView.Location,
                            Locations = _mapView.Locations,
                            DownloadTile = _mapView.DownloadTile,
                            IsVisible = _mapView.IsVisible,
                            SelectLocationCommand = _mapView.SelectLocationCommand,
                            IsChinese = true,
                            Identifier = _mapView.Identifier
                        };
                        // AddMap takes the map in the slot for its type and null in the other
                        // slot.
                        _mapView.AddMap(null, mbAqMap);
                    }
                    else
                    {
                        // The Forms map always starts with the street map type and copies
                        // IsEnabled. It gets no Identifier.
                        var aqMap = new AirQualityMap
                        {
                            Location = _mapView.Location,
                            Locations = _mapView.Locations,
                            DownloadTile = _mapView.DownloadTile,
                            IsVisible = _mapView.IsVisible,
                            IsEnabled = _mapView.IsEnabled,
                            MapType = MapType.Street,
                            SelectLocationCommand = _mapView.SelectLocationCommand
                        };
                        _mapView.AddMap(aqMap, null);
                    }
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            _mapView = sender as MapContentView;
            // Content is cast to both map types. Each forwarded property below goes to the Forms
            // map if the cast succeeds, otherwise to the Mapbox map. If Content is neither type,
            // the change is dropped.
            var map = _mapView.Content as AirQualityMap;
            var mapboxMap = _mapView.Content as MapboxAirQualityMap;
            if (e.PropertyName == nameof(MapContentView.Location))
            {
                if (map != null)
                {
                    map.Location = _mapView.Location;
                } else if (mapboxMap != null)
                {
                    mapboxMap.Location = _mapView.Location;
                }
            }

            if (e.PropertyName == nameof(MapContentView.Locations))
            {
                if (map != null)
                {
                    map.Locations = _mapView.Locations;
                } else if (mapboxMap != null)
                {
                    mapboxMap.Locations = _mapView.Locations;
                }
            }

            if (e.PropertyName == nameof(MapContentView.DownloadTile))
            {
                if (map != null)
                {
                    map.DownloadTile = _mapView.DownloadTile;
                } else if (mapboxMap != null)
                {
                    mapboxMap.DownloadTile = _mapView.DownloadTile;
                }
            }

            if (e.PropertyName == nameof(MapContentView.IsVisible))
            {
                if (map != null)
                {
                    map.IsVisible = _mapView.IsVisible;
                } else if (mapboxMap != null)
                {
                    mapboxMap.IsVisible = _mapView.IsVisible;
                }
            }

            // Only the Mapbox map has an Identifier, so this property is forwarded only when
            // Content is a MapboxAirQualityMap.
            if (e.PropertyName == nameof(MapContentView.Identifier) && mapboxMap != null)
            {
                mapboxMap.Identifier = _mapView.Identifier;
            }
        }
    }
}
