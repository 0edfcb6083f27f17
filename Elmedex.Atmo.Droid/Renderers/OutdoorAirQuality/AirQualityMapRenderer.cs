/*
 * Shows an air-quality map on Android with a center marker for the element's Location, one marker
 * per entry in Locations, and optionally a semi-transparent heatmap tile layer fed by the
 * element's DownloadTile callback. Markers and the overlay can only be built once GoogleMap
 * exists, so OnMapReady repeats the setup that property changes also trigger. Each marker's Tag
 * holds its location's Id as a string, which OnMarkerClick parses back to find the LocationPin and
 * run SelectLocationCommand. The Locations collection is observed, so any change to it rebuilds
 * every location marker.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Shared;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Java.Interop;
using Java.Lang;
using Xamarin.Forms.Maps;
using AView = Android.Views.View;
using Bitmap = Android.Graphics.Bitmap;
using Point = Android.Graphics.Point;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(AirQualityMap), typeof(Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality.AirQualityMapRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality
{
    public class AirQualityMapRenderer : Xamarin.Forms.Maps.Android.MapRenderer, GoogleMap.IInfoWindowAdapter, GoogleMap.IOnMarkerClickListener
    {
        /// <summary>
        /// Marker for the element's Location; it is replaced whole whenever Location changes, and
        /// there is none while Location is null.
        /// </summary>
        private Marker _centerMarker;
        /// <summary>
        /// Markers created from Locations, kept so the next rebuild can remove them from the map
        /// first.
        /// </summary>
        private readonly IList<Marker> _locationMarkers;
        /// <summary>
        /// The collection whose CollectionChanged is currently hooked, held so it can be unhooked
        /// when Locations is replaced; otherwise an old collection would keep rebuilding markers.
        /// </summary>
        private INotifyCollectionChanged _subscribedLocations;

        private AirQualityMap _aqMap => Element as AirQualityMap;
        private Android.Gms.Maps.Model.TileOverlay TileOverlay { get; set; }

        public AirQualityMapRenderer(Context context) : base(context)
        {
            _locationMarkers = new List<Marker>();

            // On every global layout pass the native MapView is resumed, and exceptions from that
            // call are discarded.
            ViewTreeObserver.GlobalLayout += ViewTreeObserver_GlobalLayout;
        }

        void ViewTreeObserver_GlobalLayout(object sender, EventArgs e)
        {
            try
            {
                if (Control != null)
                {
                    Control.OnResume();
                }
            }
            catch
            { }
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Maps.Map> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // Requests the GoogleMap; OnMapReady runs once it is available.
                Control.GetMapAsync(this);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == AirQualityMap.LocationProperty.PropertyName)
            {
                SetCenterMarker();
            }

            if (e.PropertyName == AirQualityMap.LocationsProperty.PropertyName)
            {
                SetLocations();
            }
        }

        protected override void OnMapReady(GoogleMap map)
        {
            base.OnMapReady(map);
            // Routes info-window requests to this class; together with the click listener on the
            // next line, tapping a marker leaves no info window open.
            NativeMap.SetInfoWindowAdapter(this);
            map.SetOnMarkerClickListener(this);
            NativeMap.UiSettings.ZoomControlsEnabled = false;

            SetCenterMarker();
            SetLocations();

            // The heatmap is set up only here, so a DownloadTile assigned after the map is ready
            // adds no overlay.
            if (_aqMap.DownloadTile != null)
                SetHeatmap();
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // Runs only when the laid-out view has nonzero width and height, so a 0-pixel-wide
            // layout pass is skipped.
            if (r - l > 0 && b - t > 0)
            {
                try
                {
                    // temporary solution to avoid incorrectly displayed map after user location permission granted
                    if (Element.LastMoveToRegion != null)
                        Map.MoveToRegion(Element.LastMoveToRegion);
                }
                catch { }
            }
        }

        void SetCenterMarker()
        {
            // The old marker is removed from the map before a new one is made, so at most one
            // center marker exists.
            if (_centerMarker != null)
            {
                _centerMarker.Remove();
                _centerMarker = null;
            }

            if (_aqMap.Location == null)
            {
                return;
            }

            // This is null while the map is not ready; OnMapReady calls this method again.
            _centerMarker = CreateLocationMarker(_aqMap.Location);
        }

        void SetLocations()
        {
            // Unhooks first, so switching from collection A to collection B leaves A with no
            // handler.
            if (_subscribedLocations != null)
            {
                _subscribedLocations.CollectionChanged -= Locations_CollectionChanged;
                _subscribedLocations = null;
            }

            if (_aqMap == null || _aqMap.Locations == null)
            {
                return;
            }

            if (_aqMap.Locations is INotifyCollectionChanged notifyCollectionChanged)
            {
                notifyCollectionChanged.CollectionChanged += Locations_CollectionChanged;
                _subscribedLocations = notifyCollectionChanged;
            }

            // Rebuilds the markers even when the new collection cannot send change notifications.
            RefreshLocationMarkers();
        }

        void SetHeatmap()
        {
            try
            {
                // Drops the previous overlay so that repeated calls don't stack layers.
                TileOverlay?.Remove();
                var tileProvider = new HeatmapTileProvider(256, 256, _aqMap.DownloadTile);
                var tileOverlayOptions = new TileOverlayOptions().InvokeTileProvider(tileProvider);
                // A transparency of 0.65 means the tiles are drawn at 35% opacity.
                tileOverlayOptions.InvokeTransparency(0.65f);
                TileOverlay = NativeMap.AddTileOverlay(tileOverlayOptions);
            }
            catch (System.Exception)
            {
            }
        }

        void RefreshLocationMarkers()
        {
            // Full rebuild: every existing marker is removed and recreated, whatever kind of
            // change triggered it.
            foreach (var marker in _locationMarkers)
            {
                marker.Remove();
            }

            _locationMarkers.Clear();

            if (_aqMap == null || _aqMap.Locations == null)
            {
                return;
            }

            foreach (var location in _aqMap.Locations)
            {
                var marker = CreateLocationMarker(location);

                // CreateLocationMarker yields null before the map is ready, and such locations are
                // skipped; OnMapReady's SetLocations call fills them in later.
                if (marker != null)
                {
                    _locationMarkers.Add(marker);
                }
            }
        }

        public bool OnMarkerClick(Marker marker)
        {
            // Returning false lets the map apply its default marker-click handling, while
            // returning true at the end consumes the click.
            if (_aqMap == null || _aqMap.Locations == null || _aqMap.SelectLocationCommand == null)
            {
                return false;
            }

            if (marker.Tag == null)
            {
                return false;
            }

            // Tag is the Id string set in CreateLocationMarker. The center marker also carries its
            // location's Id, so its click reaches SelectLocationCommand only if that Id is also in
            // Locations.
            if (!Guid.TryParse(marker.Tag.ToString(), out Guid id))
            {
                return false;
            }

            var location = _aqMap.Locations.FirstOrDefault(x => x.Id == id);

            if (location == null)
            {
                return false;
            }

            _aqMap.SelectLocationCommand.Execute(location);

            return true;
        }

        Marker CreateLocationMarker(LocationPin location)
        {
            var iconResourceId = 0;
            // Current and Favorite dots are centered on the coordinate (anchor 0.5, 0.5). The
            // Arbitrary pin, and any other type, is anchored at its bottom-center (0.5, 1.0) so
            // the pin's tip sits on the point.
            var anchorY = 0.5f;

            if (NativeMap == null)
            {
                return null;
            }

            switch (location.LocationType)
            {
                case LocationType.Current:
                    iconResourceId = Resource.Drawable.ic_pin_greydot_foreground;
                    break;

                case LocationType.Favorite:
                    iconResourceId = Resource.Drawable.ic_pin_blackdot_foreground;
                    break;

                case LocationType.Arbitrary:
                default:
                    iconResourceId = Resource.Drawable.ic_pin_preview_foreground;
                    anchorY = 1.0f;
                    break;
            }
            
            var icon = BitmapDescriptorFactory.FromResource(iconResourceId);

            var markerOptions = new MarkerOptions()
                .SetIcon(icon)
                .SetPosition(new LatLng(location.Latitude, location.Longitude))
                .Anchor(0.5f, anchorY);

            var marker = NativeMap.AddMarker(markerOptions);
            // Stored as a Java string because Marker.Tag takes a Java object; OnMarkerClick parses
            // it back into a Guid.
            marker.Tag = new Java.Lang.String(location.Id.ToString());

            return marker;
        }

        void Locations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Ignores the event details, so any add, remove, move or reset triggers a full
            // rebuild.
            RefreshLocationMarkers();
        }

        /// <summary>
        /// Together with GetInfoWindow, this hides any info window the map tries to open and
        /// supplies no custom view.
        /// </summary>
        public AView GetInfoContents(Marker marker)
        {
            marker.HideInfoWindow();
            return null;
        }

        public AView GetInfoWindow(Marker marker)
        {
            marker.HideInfoWindow();
            return null;
        }

        float Resize(float input)
        {
            return input * Resources.DisplayMetrics.Density;
        }

        /// <summary>
        /// Serves heatmap tiles of a fixed pixel size by calling the OnDownloadTile delegate with
        /// the map's x, y and zoom tile coordinates.
        /// </summary>
        internal class HeatmapTileProvider : Java.Lang.Object, ITileProvider
        {
            private readonly int _width;
            private readonly int _height;
            private readonly OnDownloadTile _downloadTile;

            public HeatmapTileProvider(int width, int height, OnDownloadTile downloadTile)
            {
                _width = width;
                _height = height;
                _downloadTile = downloadTile;
            }

            public Tile GetTile(int x, int y, int zoom)
            {
                try
                {
                    // Waits synchronously on the download task, which blocks the thread that asked
                    // the provider for the tile.
                    byte[] bitmapData = _downloadTile(x, y, zoom).Result;
                    // Null data is reported as NoTile, meaning there is nothing to draw at that
                    // tile.
                    if (bitmapData == null)
                    {
                        return TileProvider.NoTile;
                    }

                    return new Tile(_width, _height, bitmapData);
                }
                catch
                {
                    // Any failure, including one wrapped by Result, returns null rather than
                    // NoTile.
                    return null;
                }
            }
        }
    }
}
