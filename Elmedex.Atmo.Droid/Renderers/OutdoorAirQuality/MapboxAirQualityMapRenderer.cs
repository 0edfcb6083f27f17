/*
 * Android renderer that shows a MapboxAirQualityMap as a native Mapbox MapView, with tappable
 * location pins and a translucent air-quality heatmap built from downloaded tiles.
 * OnElementChanged creates the MapView, whose GetMapAsync leads to OnMapReady, which sets the
 * style. OnStyleLoaded then registers the marker images, creates the SymbolManager, centers the
 * map, places the pins and starts the first heatmap. Every camera idle refreshes the heatmap: the
 * visible region is split into 256-pixel tiles, each tile is fetched through the element's
 * DownloadTile, and the tiles are painted into one bitmap shown by a single image source. A shared
 * visibility service attaches or detaches the MapView according to this map's identifier. A
 * cancellation token source makes sure that only the newest refresh updates the image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality;
using Elmedex.Atmo.Shared;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Elmedex.ConEx.Services;
using Com.Mapbox.Geojson;
using Com.Mapbox.Mapboxsdk.Camera;
using Com.Mapbox.Mapboxsdk.Geometry;
using Com.Mapbox.Mapboxsdk.Maps;
using Com.Mapbox.Mapboxsdk.Style.Layers;
using Com.Mapbox.Mapboxsdk.Style.Sources;
using static GlobalMercator;
using GoogleGson;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using FFImageLoading;
using Elmedex.Atmo.Shared.Util;
using Elmedex.Atmo.Domain.Enums;
using Color = Android.Graphics.Color;
using View = Android.Views.View;
using ImageSource = Com.Mapbox.Mapboxsdk.Style.Sources.ImageSource;
using Com.Mapbox.Mapboxsdk.Plugins.Annotation;
using System.Drawing;

[assembly: ExportRenderer(typeof(MapboxAirQualityMap), typeof(MapboxAirQualityMapRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality
{
    public class MapboxAirQualityMapRenderer : ViewRenderer<MapboxAirQualityMap, View>, IOnMapReadyCallback, Com.Mapbox.Mapboxsdk.Maps.Style.IOnStyleLoaded, IOnAnnotationClickListener, MapboxMap.IOnCameraIdleListener
    {
        /// <summary>
        /// Image names registered on the style in AddStyleAttributes; GetLocationMarkerResource
        /// picks one of them for each pin.
        /// </summary>
        private const string CURRENT = "current_location";

        private const string UNIT = "unit_location";

        private const string ARBITRARY = "arbitrary_location";

        /// <summary>
        /// Key in each symbol's JSON data that holds the pin Id as a string. OnAnnotationClick
        /// reads it back.
        /// </summary>
        private const string LOCATION_PROPERTY = "location-id";

        /// <summary>
        /// The heatmap uses one image source and one raster layer, which refers to the source by
        /// this id.
        /// </summary>
        private const string HEATMAP_SOURCE_ID = "heatmap-source";

        private const string HEATMAP_LAYER_ID = "heatmap-layer";

        /// <summary>
        /// Serves both as the map's maximum zoom preference and as the cut-off in UpdateHeatmap.
        /// Because GetZoom adds 1, a camera zoom of 16.0 gives 17, and the heatmap is then skipped.
        /// </summary>
        private const int MAXIMUM_HEATMAP_ZOOM = 16;

        /// <summary>
        /// Compared with fixed strings in OnVisibilityChanged to decide which visibility state
        /// shows this map.
        /// </summary>
        private string _identifier;
        private MapboxAirQualityMap _aqMap;

        private MapboxMap _map;
        private MapView _mapView;

        private readonly Context _context;

        // There appears to be a bug wherein the MapView does not attached 
        // when the UseMapbox switch flickers. Appears to be something to 
        // do the with Android lifecycle hook disappearing from the MapView.
        // When this occurs, it is necessary to clear/create a new MapView
        // Note: this does not seem to apply when the app is backgrounded 
        private bool _mapAttached = false; 

        /// <summary>
        /// Stays true until a style has loaded, so FocusOn does nothing before then.
        /// OnElementChanged resets it to true.
        /// </summary>
        private bool _isLoading = true;

        private bool _isChinese = true;

        /// <summary>
        /// Captured in OnStyleLoaded. UpdateHeatmap adds the heatmap source and layer to this
        /// style.
        /// </summary>
        private Com.Mapbox.Mapboxsdk.Maps.Style _mapStyle;

        private SymbolManager _symbolManager;

        private MapboxVisibilityService _visibilityService = MapboxVisibilityService.GetInstance();

        /// <summary>
        /// Kept so the previous center marker can be deleted before a new one is created.
        /// </summary>
        private Symbol _centerMarker;

        /// <summary>
        /// The source and the layer are created lazily by UpdateHeatmap. They are reset to null in
        /// OnStyleLoaded so that a newly loaded style gets its own copies.
        /// </summary>
        private ImageSource _heatmapSource;

        private RasterLayer _heatmapLayer;

        /// <summary>
        /// Token source of the latest refresh. It is cancelled when the next refresh starts, so
        /// older downloads stop before painting.
        /// </summary>
        private CancellationTokenSource _currentHeatmapQuery;

        public MapboxAirQualityMapRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<MapboxAirQualityMap> e)
        {
            base.OnElementChanged(e);
            _isLoading = true;
            if (e.NewElement == null)
            {
                return;
            }

            _aqMap = e.NewElement;
            // A CenterMapRequested event from the element re-centers the map and redraws the
            // center marker.
            _aqMap.CenterMapRequested += (_, __) => CenterMap(); // reset the map to the starting view
            _isChinese = _aqMap.IsChinese;
            _identifier = _aqMap.Identifier;
            _visibilityService.VisibilityStateChanged += OnVisibilityChanged;
            // The MapView is attached at once, whatever state the visibility service is in.
            AttachMapView();
        }

        void OnVisibilityChanged(object sender, EventArgs e)
        {
            var serviceState = _visibilityService.State;
            // While a transition is in progress the state is ignored, and the MapView is neither
            // attached nor detached.
            if (serviceState == MapboxVisibilityService.States.GlanceTransition || serviceState == MapboxVisibilityService.States.OAQTransition)
            {
                // sometimes the renderer is during this call hence attempting 
                // to re-attach the view causes an exception on Android.
                return;
            }

            // Each identifier is attached only in its matching Show state. Any other settled state
            // detaches it; for example "OAQ-MAP" is detached during ShowGlance.
            if ((_identifier == "GLANCE-VIEW-MAP" && serviceState == MapboxVisibilityService.States.ShowGlance) ||
                (_identifier == "OAQ-MAP" && serviceState == MapboxVisibilityService.States.ShowOAQ) ||
                (_identifier == "OAQ-EXPANDED-MAP" && serviceState == MapboxVisibilityService.States.ShowOAQExpanded))
            {
                AttachMapView();
                return;
            }
            
            DetatchMapView();
        }

        private void AttachMapView()
        {
            // The guard stops a second MapView from being created while one is attached.
            if (!_mapAttached)
            {
                // The map cannot be rotated, shows no compass and is limited to zooms 2 through
                // MAXIMUM_HEATMAP_ZOOM.
                var mapOptions = new MapboxMapOptions();
                mapOptions.InvokeRotateGesturesEnabled(false);
                mapOptions.InvokeCompassEnabled(false);
                mapOptions.InvokeMinZoomPreference(2);
                mapOptions.InvokeMaxZoomPreference(MAXIMUM_HEATMAP_ZOOM);
                try
                {
                    _mapView = new MapView(_context, mapOptions);
                    SetNativeControl(_mapView);
                    (Control as MapView)?.GetMapAsync(this);
                    // Set only after success, so after a failure the flag stays false and the next
                    // matching visibility event tries again.
                    _mapAttached = true;
                }
                catch
                {
                    // Do nothing, the OnVisibilityChanged will be called again
                }
            }
        }

        private void DetatchMapView()
        {
            if (_mapAttached)
            {
                try
                {
                    // The native control is replaced with an empty view before the MapView is
                    // destroyed. Clearing the flag lets AttachMapView build a new MapView later.
                    SetNativeControl(new View(_context));
                    _mapView?.OnDestroy();
                    _mapAttached = false;
                }
                catch
                {
                    // Do nothing
                }
            }
        }

        /// <summary>
        /// The base renderer does not manage the native control's lifetime; the MapView is created
        /// and destroyed only in AttachMapView and DetatchMapView.
        /// </summary>
        protected override bool ManageNativeControlLifetime => false;

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            var propertyName = e.PropertyName;
            switch (propertyName)
            {
                // nameof on a member access yields only the member name, such as "Location", so
                // the cases match the element's property names.
                case nameof(_aqMap.Location):
                    CenterMap();
                    break;
                case nameof(_aqMap.Locations):
                    SetLocationMarkers();
                    break;
                case nameof(_aqMap.IsChinese):
                    _isChinese = _aqMap.IsChinese;
                    break;
                case nameof(_aqMap.Identifier):
                    _identifier = _aqMap.Identifier;
                    break;
            }
        }

        public void OnMapReady(MapboxMap map)
        {
            _map = map;
            // Passing this as the callback makes the style load finish in OnStyleLoaded.
            map.SetStyle("mapbox://styles/mapbox/streets-v11", this);
        }

        public void OnStyleLoaded(Com.Mapbox.Mapboxsdk.Maps.Style style)
        {
            // A callback that arrives after the MapView or the map is gone, or that has no style,
            // is ignored.
            if (_mapView == null || _map == null || style == null)
            {
                return;
            }

            _mapStyle = style;
            // Cleared before CenterMap runs below, so FocusOn can animate the camera.
            _isLoading = false;
            AddStyleAttributes(style);
            _symbolManager = new SymbolManager(_mapView, _map, style);
            _symbolManager.AddClickListener(this);
            _symbolManager.IconAllowOverlap = new Java.Lang.Boolean(true);
            // The old source and layer belonged to the previous style. Clearing them makes
            // UpdateHeatmap add new ones to this style.
            _heatmapLayer = null;
            _heatmapSource = null;
            CenterMap();
            SetLocationMarkers();
            // From now on, each time the camera stops moving, OnCameraIdle refreshes the heatmap.
            _map.AddOnCameraIdleListener(this);
            RefreshHeatmap();
        }

        private void AddStyleAttributes(Com.Mapbox.Mapboxsdk.Maps.Style style)
        {
            style.AddImage(CURRENT, BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.maps_my_location));
            style.AddImage(UNIT, BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.maps_uu_icon));
            style.AddImage(ARBITRARY, BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.maps_arb_site_marker));
        }

        private int GetZoom()
        {
            if (_map == null)
            {
                return 0;
            }
            // The zoom is rounded down and then increased by one, so 12.7 gives 13. Without a map
            // the result is 0. The tile math and the heatmap cut-off both use this value.
            return (int)Math.Floor(_map.CameraPosition.Zoom) + 1;
        }

        private void CenterMap()
        {
            // If Location is null, both arguments are null and FocusOn moves the camera to
            // latitude 0, longitude 0.
            FocusOn(_aqMap.Location?.Latitude, _aqMap.Location?.Longitude);
            SetCenterMarker();
        }

        public void OnCameraIdle()
        {
            RefreshHeatmap();
        }

        public void FocusOn(double? lat, double? lng, int zoom = 13, int speed = 1000)
        {
            // the number is in milliseconds

            if (_map == null || _isLoading)
            return;

            // The default zoom is 13, and speed is the length of the animation.
            var position = new CameraPosition.Builder()
                .Target(TranslateCoordinates(lat.GetValueOrDefault(), lng.GetValueOrDefault()))
                .Zoom(zoom)
                .Build();
            _map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(position), speed);
        }

        private void SetCenterMarker()
        {
            // Deleting the previous marker first keeps only one center marker. The method returns
            // without adding one when there is no location yet or no SymbolManager.
            if (_centerMarker != null)
            {
                // Remove existing marker, if any
                _symbolManager.Delete(_centerMarker);
            }
            if (_aqMap.Location == null || _symbolManager == null)
            {
                return;
            }

            // AddLocationMarker returns null when the map or the SymbolManager is not ready.
            _centerMarker = AddLocationMarker(_aqMap.Location);

        }

        private void SetLocationMarkers()
        {
            if (_symbolManager == null)
            {
                return;
            }
            // DeleteAll removes every symbol, including the center marker made by SetCenterMarker,
            // before the pins are created again from Locations.
            _symbolManager.DeleteAll();

            // If the element or its Locations is null, no pins are added.
            _aqMap?.Locations?.AsParallel().ForEach(location =>
            {
                AddLocationMarker(location);
            });
        }

        private string GetLocationMarkerResource(LocationPin location)
        {
            switch (location.LocationType)
            {
                case LocationType.Current:
                    return CURRENT;
                
                case LocationType.Unit:
                    return UNIT;
                
                case LocationType.Arbitrary:
                    return ARBITRARY;
            }
            // Any location type other than the three handled cases falls back to the
            // arbitrary-site image.
            return ARBITRARY;
        }

        private Symbol AddLocationMarker(LocationPin location)
        {
            if (_map == null || _symbolManager == null)
            {
                return null;
            }

            // The pin Id is stored as a string so that a click can find the LocationPin again.
            var properties = new JsonObject();
            properties.AddProperty(LOCATION_PROPERTY, location.Id.ToString());
            return _symbolManager.Create(new SymbolOptions()
                .WithData(properties)
                .WithIconImage(GetLocationMarkerResource(location))
                .WithLatLng(TranslateCoordinates(location.Latitude, location.Longitude)))
                as Symbol;
        }

        /// <summary>
        /// Reads the location-id from the clicked symbol, finds the first pin in Locations whose Id
        /// string matches, and runs SelectLocationCommand with it. A click on a symbol without a
        /// matching pin does nothing.
        /// </summary>
        public void OnAnnotationClick(Java.Lang.Object obj)
        {
            var id = (obj as Symbol)?.Data.AsJsonObject.Get(LOCATION_PROPERTY).AsString;
            var location = _aqMap?.Locations?.FirstOrDefault(l => l.Id.ToString() == id);
            if (location == null)
            {
                return;
            }
            _aqMap?.SelectLocationCommand?.Execute(location);
        }

        private LatLng TranslateCoordinates(double lat, double lng)
        {
            // The values are copied into a LatLng unchanged.
            var latFlipped = lat;
            var lngFlipped = lng;
            return new(latFlipped, lngFlipped);
        }

        /// <summary>
        /// Any running refresh is cancelled and replaced before the new one starts, so only the
        /// newest token can pass the checks in the download and paint steps.
        /// </summary>
        private async void RefreshHeatmap()
        {
            if (_currentHeatmapQuery != null)
            {
                _currentHeatmapQuery.Cancel();
                _currentHeatmapQuery = null;
            }

            _currentHeatmapQuery = new CancellationTokenSource();
            await UpdateHeatmap(_currentHeatmapQuery.Token);
        }

        private async Task UpdateHeatmap(CancellationToken token)
        {
            // No heatmap is drawn above MAXIMUM_HEATMAP_ZOOM, and nothing is done once the refresh
            // has been cancelled.
            if (GetZoom() > MAXIMUM_HEATMAP_ZOOM || token.IsCancellationRequested)
            {
                // let the map pass through
                // not populated at tile sizes larger than 15
                // blocked for free tile usage
                return;
            }

            // created a new blank image/bitmap covering the tile while the request is processed
            var emptyBitmap = Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);

            // On the first run after a style load, the source is created with a degenerate quad of
            // four default coordinates and a 1x1 bitmap. The source is added before the layer that
            // refers to its id. On later runs, the blank bitmap only clears the previous image.
            if (_heatmapSource == null || _heatmapLayer == null)
            {
                var emptyLatLngQuad = new LatLngQuad(new LatLng(), new LatLng(), new LatLng(), new LatLng());
                _heatmapSource = new ImageSource(HEATMAP_SOURCE_ID, emptyLatLngQuad, emptyBitmap);
                _mapStyle.AddSource(_heatmapSource);

                _heatmapLayer = new RasterLayer(HEATMAP_LAYER_ID, HEATMAP_SOURCE_ID);
                _mapStyle.AddLayer(_heatmapLayer);
            }
            else
            {
                _heatmapSource.SetImage(emptyBitmap);
            }
            await AddHeatmapImages(CalculateDisplayTileArea(), token);
        }

        /// <summary>
        /// The south-west and north-east corners of the visible region are converted to pixel
        /// coordinates at GetZoom. The tile containing the south-west corner is found, and so is
        /// that corner's offset inside the tile. The column count is the ceiling of (width plus
        /// offset) / 256; for example, a width of 600 px with an offset of 100 px gives 3 columns.
        /// The rows are counted the same way. Each new row goes to the front, so tiles[0] holds the
        /// highest row index and tiles.Last() holds the starting row.
        /// </summary>
        private IList<IList<Pair<double>>> CalculateDisplayTileArea()
        {
            var tileList = new List<IList<Pair<double>>>();
            var cameraBounds = _map.Projection.GetVisibleRegion(true).LatLngBounds;
            var zoom = GetZoom();
            var bottomLeftWMP = GlobalMercator.LatLngToPixels(cameraBounds.LatSouth, cameraBounds.LonWest, zoom);
            var topRightWMP = GlobalMercator.LatLngToPixels(cameraBounds.LatNorth, cameraBounds.LonEast, zoom);
            var pairBottomLeft = GlobalMercator.LatLngToTile(cameraBounds.LatSouth, cameraBounds.LonWest, zoom);
            var bounds = GlobalMercator.TilePixelBounds(pairBottomLeft.First, pairBottomLeft.Second, zoom);
            var diffX = Math.Abs(topRightWMP.First - bottomLeftWMP.First);
            var diffY = Math.Abs(topRightWMP.Second - bottomLeftWMP.Second);
            var first = Math.Abs(bottomLeftWMP.First - bounds.First.First);
            var second = Math.Abs(bottomLeftWMP.Second - bounds.First.Second);
            var numCols = (int)Math.Ceiling((diffX + first) / 256);
            var numRows = (int)Math.Ceiling((diffY + second) / 256);
            for (var i = 0; i < numRows; i++)
            {
                var list = new List<Pair<double>>();
                for (var j = 0; j < numCols; j++)
                {
                    list.Add(new Pair<double>(pairBottomLeft.First + j, pairBottomLeft.Second + i));
                }
                tileList.Insert(0, list);
            }

            return tileList;
        }

        private LatLngQuad ViewPortFromTiles(IList<IList<Pair<double>>> tiles)
        {
            // The corners come from the tile in the last column of the first row and from the tile
            // in the first column of the last row. The quad's four points mix the latitudes and
            // longitudes of the two bound points taken from those tiles.
            var bottomLeft = tiles.First().Last();
            var topRight = tiles.Last().First();
            var zoom = GetZoom();
            /* 
                Cycling through each corner, starting with the top left, to make sure that the coordinates match 
                the image. The REST API call moves the coordinates to allow for drawing the aq maps (which use wms 
                tiles), however this makes it difficult to generate the matrix form the tile ids
            */
            var topLeft = GlobalMercator.TileLatLngBounds(bottomLeft.First, bottomLeft.Second, zoom).Second;
            var bottomRight = GlobalMercator.TileLatLngBounds(topRight.First, topRight.Second, zoom).First;
            var bottomLeftCoord = new LatLng(bottomRight.Latitude, topLeft.Longitude);
            return new LatLngQuad(new LatLng(topLeft.Latitude, bottomRight.Longitude), topLeft, bottomLeftCoord, bottomRight);
        }

        private async Task AddHeatmapImages(IList<IList<Pair<double>>> tiles, CancellationToken token)
        {
            // The canvas is 256 pixels per column by 256 pixels per row. offsetPair is the first
            // tile of the first row.
            var workingImage = Bitmap.CreateBitmap(tiles.First().Count * 256, tiles.Count * 256, Bitmap.Config.Argb8888);

            var offsetPair = tiles.First().First();
            var tasks = new List<Task>();

            // All tile downloads start at once and are awaited together. A failed tile leaves its
            // cell transparent.
            tiles.ForEach(list => tasks.AddRange(list.Select(tile => AddTileToImage(workingImage, offsetPair, tile, token))));

            await Task.WhenAll(tasks);

            // move the image to the coordinates generated.
            var viewPortBounds = ViewPortFromTiles(tiles);
            // The source is updated on the main thread, and only if this refresh has not been
            // superseded by a newer one.
            Device.BeginInvokeOnMainThread(() =>
             {
                 if (token.IsCancellationRequested)
                 {
                     return;
                 }
                 _heatmapSource.SetCoordinates(viewPortBounds);
                 _heatmapSource.SetImage(workingImage);
             });
        }

        private async Task AddTileToImage(Bitmap workingImage, Pair<double> offsetPair, Pair<double> tile, CancellationToken token)
        {
            var zoom = GetZoom();
            var googleCoords = GlobalMercator.GoogleTile(tile, zoom);
            try
            {
                // The tile index is converted by GoogleTile before it is passed to DownloadTile.
                await _aqMap.DownloadTile((int)googleCoords.First, (int)googleCoords.Second, zoom).ContinueWith(t =>
                {
                    // If the download failed or the refresh was cancelled, the tile is not
                    // painted.
                    if (!t.IsCompletedSuccessfully || token.IsCancellationRequested)
                    {
                        return;
                    }
                    var mapImageBytes = t.Result;
                    var options = new BitmapFactory.Options
                    {
                        OutHeight = 256,
                        OutWidth = 256
                    };
                    var tileBitmap = BitmapFactory.DecodeByteArray(mapImageBytes, 0, mapImageBytes.Length);

                    // Bytes that do not decode to a bitmap are skipped.
                    if (tileBitmap == null)
                    {
                        return;
                    }
                    // Continuations for several tiles may draw into the shared bitmap at the same
                    // time, so drawing is serialized. For example, with offset (10, 21), tile (12,
                    // 20) is drawn at x 512, y 256.
                    lock (workingImage)
                    {
                        var canvas = new Canvas(workingImage);
                        var imageOffsetX = Math.Abs(tile.First - offsetPair.First) * 256;
                        var imageOffsetY = Math.Abs(tile.Second - offsetPair.Second) * 256;
                        // paint it to match the map.
                        var paint = new Paint(PaintFlags.FilterBitmap);
                        // An alpha of 65 out of 255 makes the heatmap about 25% opaque, so the
                        // street map stays visible underneath.
                        paint.Alpha = 65;
                        canvas.DrawBitmap(tileBitmap, (int)imageOffsetX, (int)imageOffsetY, paint);
                    }
                }, token);
            }
            catch (Exception) { } // The task is rejected if the call is canceled
        }
    }
}
