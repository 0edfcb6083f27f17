// Stands in for the Google Maps Android API (com.google.android.gms.maps): a map view handing out
// its map, and a map that keeps its markers and tile overlays. Nothing draws.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : Android.Runtime.IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool ZoomControlsEnabled { get; set; } = true;
    }

    public class GoogleMap : Java.Lang.Object
    {
        public interface IInfoWindowAdapter : Android.Runtime.IJavaObject
        {
            Android.Views.View GetInfoContents(Marker marker);
            Android.Views.View GetInfoWindow(Marker marker);
        }

        public interface IOnMarkerClickListener : Android.Runtime.IJavaObject
        {
            bool OnMarkerClick(Marker marker);
        }

        readonly List<Marker> markers = new List<Marker>();
        readonly List<TileOverlay> overlays = new List<TileOverlay>();

        public UiSettings UiSettings { get; } = new UiSettings();
        public IInfoWindowAdapter InfoWindowAdapter { get; private set; }
        public IOnMarkerClickListener MarkerClickListener { get; private set; }
        public IReadOnlyList<Marker> Markers => markers;
        public IReadOnlyList<TileOverlay> TileOverlays => overlays;

        public void SetInfoWindowAdapter(IInfoWindowAdapter adapter) => InfoWindowAdapter = adapter;
        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => MarkerClickListener = listener;

        /// <summary>
        /// A marker whose options have no position is still added here. The Maps API throws
        /// IllegalArgumentException for it.
        /// </summary>
        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options, m => markers.Remove(m));
            markers.Add(marker);
            return marker;
        }

        public TileOverlay AddTileOverlay(TileOverlayOptions options)
        {
            var overlay = new TileOverlay(options, o => overlays.Remove(o));
            overlays.Add(overlay);
            return overlay;
        }
    }

    /// The view that shows a map; its map is ready as soon as it is asked for.
    public class MapView : Android.Widget.FrameLayout
    {
        readonly GoogleMap map = new GoogleMap();

        public MapView(Context context) : base(context) { }

        public bool IsResumed { get; private set; }

        public void GetMapAsync(IOnMapReadyCallback callback) => callback.OnMapReady(map);
        public void OnResume() => IsResumed = true;
        public void OnPause() => IsResumed = false;
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// Both values are kept as given. The Maps API clamps latitude to [-90, 90] and wraps
        /// longitude into [-180, 180).
        /// </summary>
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(int resourceId) { ResourceId = resourceId; }
        public int ResourceId { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(resourceId);
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public BitmapDescriptor Icon { get; private set; }
        public LatLng Position { get; private set; }
        public float AnchorU { get; private set; } = 0.5f;
        public float AnchorV { get; private set; } = 1f;

        public MarkerOptions SetIcon(BitmapDescriptor icon) { Icon = icon; return this; }
        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions Anchor(float u, float v) { AnchorU = u; AnchorV = v; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        readonly Action<Marker> remove;

        internal Marker(MarkerOptions options, Action<Marker> remove)
        {
            Options = options;
            this.remove = remove;
        }

        public MarkerOptions Options { get; }
        public Java.Lang.Object Tag { get; set; }
        public bool IsInfoWindowShown { get; private set; }

        public void HideInfoWindow() => IsInfoWindowShown = false;
        public void Remove() => remove(this);
    }

    public interface ITileProvider : Android.Runtime.IJavaObject
    {
        Tile GetTile(int x, int y, int zoom);
    }

    public static class TileProvider
    {
        public static Tile NoTile { get; } = new Tile(-1, -1, null);
    }

    public sealed class Tile : Java.Lang.Object
    {
        public Tile(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            Data = data;
        }

        public int Width { get; }
        public int Height { get; }
        public byte[] Data { get; }
    }

    public class TileOverlayOptions : Java.Lang.Object
    {
        public ITileProvider TileProvider { get; private set; }
        public float Transparency { get; private set; }

        public TileOverlayOptions InvokeTileProvider(ITileProvider tileProvider) { TileProvider = tileProvider; return this; }
        public TileOverlayOptions InvokeTransparency(float transparency) { Transparency = transparency; return this; }
    }

    public class TileOverlay : Java.Lang.Object
    {
        readonly Action<TileOverlay> remove;

        internal TileOverlay(TileOverlayOptions options, Action<TileOverlay> remove)
        {
            Options = options;
            this.remove = remove;
        }

        public TileOverlayOptions Options { get; }
        public void Remove() => remove(this);
    }
}
