// Stands in for the Mapbox Maps SDK for Android as the app's map renderer calls it: the SDK
// instance, map options, a map view handing out its map, the map's camera, projection and style
// (images, sources and layers it holds), raster layers and image sources. Nothing draws; the map
// is handed over once its view is laid out, and its style loaded as soon as it is asked for.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Com.Mapbox.Mapboxsdk.Camera;
using Com.Mapbox.Mapboxsdk.Geometry;

namespace Com.Mapbox.Mapboxsdk
{
	public sealed class Mapbox : Java.Lang.Object
	{
		static Mapbox instance;

		Mapbox (Context context, string accessToken) { Context = context; AccessToken = accessToken; }

		public Context Context { get; }
		public string AccessToken { get; }

		public static Mapbox GetInstance (Context context, string accessToken)
		{
			if (instance == null || instance.AccessToken != accessToken)
				instance = new Mapbox (context, accessToken);
			return instance;
		}
	}
}

namespace Com.Mapbox.Mapboxsdk.Geometry
{
	public class LatLngQuad : Java.Lang.Object
	{
		public LatLngQuad (LatLng topLeft, LatLng topRight, LatLng bottomRight, LatLng bottomLeft)
		{
			TopLeft = topLeft; TopRight = topRight; BottomRight = bottomRight; BottomLeft = bottomLeft;
		}

		public LatLng TopLeft { get; }
		public LatLng TopRight { get; }
		public LatLng BottomRight { get; }
		public LatLng BottomLeft { get; }
	}

	public class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds (double latNorth, double lonEast, double latSouth, double lonWest)
		{
			LatNorth = latNorth; LonEast = lonEast; LatSouth = latSouth; LonWest = lonWest;
		}

		public double LatNorth { get; }
		public double LonEast { get; }
		public double LatSouth { get; }
		public double LonWest { get; }
	}

	public class VisibleRegion : Java.Lang.Object
	{
		public VisibleRegion (LatLngBounds bounds) { LatLngBounds = bounds; }
		public LatLngBounds LatLngBounds { get; }
	}
}

namespace Com.Mapbox.Mapboxsdk.Camera
{
	public sealed class CameraPosition : Java.Lang.Object
	{
		CameraPosition (LatLng target, double zoom) { Target = target; Zoom = zoom; }

		public LatLng Target { get; }
		public double Zoom { get; }

		public sealed class Builder : Java.Lang.Object
		{
			LatLng target = new LatLng ();
			double zoom;

			public Builder Target (LatLng location) { target = location; return this; }
			public Builder Zoom (double zoom) { this.zoom = zoom; return this; }
			public CameraPosition Build () => new CameraPosition (target, zoom);
		}
	}

	public sealed class CameraUpdate : Java.Lang.Object
	{
		internal CameraUpdate (CameraPosition position) { Position = position; }
		public CameraPosition Position { get; }
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewCameraPosition (CameraPosition cameraPosition) => new CameraUpdate (cameraPosition);
	}
}

namespace Com.Mapbox.Mapboxsdk.Maps
{
	public interface IOnMapReadyCallback : Android.Runtime.IJavaObject
	{
		void OnMapReady (MapboxMap mapboxMap);
	}

	public class MapboxMapOptions : Java.Lang.Object
	{
		public bool RotateGesturesEnabled { get; private set; } = true;
		public bool CompassEnabled { get; private set; } = true;
		public double MinZoomPreference { get; private set; }
		public double MaxZoomPreference { get; private set; } = 25.5;

		public MapboxMapOptions InvokeRotateGesturesEnabled (bool enabled) { RotateGesturesEnabled = enabled; return this; }
		public MapboxMapOptions InvokeCompassEnabled (bool enabled) { CompassEnabled = enabled; return this; }
		public MapboxMapOptions InvokeMinZoomPreference (double minZoom) { MinZoomPreference = minZoom; return this; }
		public MapboxMapOptions InvokeMaxZoomPreference (double maxZoom) { MaxZoomPreference = maxZoom; return this; }
	}

	public partial class MapView
	{
		MapboxMap map;

		public MapView (Context context, MapboxMapOptions options) : base (context) { Options = options; }

		public MapboxMapOptions Options { get; } = new MapboxMapOptions ();

		readonly List<IOnMapReadyCallback> waiting = new List<IOnMapReadyCallback> ();

		/// The map is handed over once the view has a size to draw on (as on a phone, where it
		/// waits for its surface), on the main thread's next turn.
		public void GetMapAsync (IOnMapReadyCallback callback)
		{
			waiting.Add (callback);
			if (Width > 0 && Height > 0)
				HandOverMap ();
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			base.OnLayout (changed, l, t, r, b);
			if (r > l && b > t)
				HandOverMap ();
		}

		/// Destroys the map: callbacks still waiting for it are dropped.
		public void OnDestroy ()
		{
			waiting.Clear ();
		}

		void HandOverMap ()
		{
			var callbacks = waiting.ToArray ();
			waiting.Clear ();
			var mainThread = System.Threading.SynchronizationContext.Current;
			foreach (var callback in callbacks) {
				// With no synchronization context the callbacks run at once on the calling thread,
				// not posted as on a phone; the first one makes the map and later ones share it.
				if (mainThread == null)
					callback.OnMapReady (map ??= new MapboxMap (this));
				else
					mainThread.Post (_ => callback.OnMapReady (map ??= new MapboxMap (this)), null);
			}
		}
	}

	/// What part of the world the map shows: the camera's target, spread over the view by zoom
	/// (the world is 512 density-independent pixels wide at zoom 0).
	public class Projection : Java.Lang.Object
	{
		readonly MapboxMap map;

		internal Projection (MapboxMap map) { this.map = map; }

		/// <summary>
		/// ignorePadding is unused here, and the region is a flat box of degrees rather than the
		/// Mercator projection Mapbox uses: at zoom 0 and density 1, a view 512 pixels wide gives
		/// 360/512 = 0.703125 degrees per pixel, so halfW is 256 × 0.703125 = 180.
		/// </summary>
		public VisibleRegion GetVisibleRegion (bool ignorePadding)
		{
			var target = map.CameraPosition.Target ?? new LatLng ();
			var view = map.View;
			double density = view?.Context?.Resources?.DisplayMetrics?.Density ?? 1;
			double degreesPerPixel = 360.0 / (512 * Math.Pow (2, map.CameraPosition.Zoom)) / density;
			double halfW = Math.Max (view?.Width ?? 0, 1) / 2.0 * degreesPerPixel;
			double halfH = Math.Max (view?.Height ?? 0, 1) / 2.0 * degreesPerPixel;
			return new VisibleRegion (new LatLngBounds (Math.Min (85, target.Latitude + halfH), Math.Min (180, target.Longitude + halfW), Math.Max (-85, target.Latitude - halfH), Math.Max (-180, target.Longitude - halfW)));
		}
	}

	public sealed partial class MapboxMap
	{
		public interface IOnCameraIdleListener : Android.Runtime.IJavaObject
		{
			void OnCameraIdle ();
		}

		readonly List<IOnCameraIdleListener> idleListeners = new List<IOnCameraIdleListener> ();

		internal MapboxMap (MapView view) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			View = view;
			var options = view.Options;
			CameraPosition = new CameraPosition.Builder ().Zoom (options.MinZoomPreference).Build ();
			Projection = new Projection (this);
		}

		internal MapView View { get; }
		public CameraPosition CameraPosition { get; private set; }
		public Projection Projection { get; }
		public Style Style { get; private set; }

		public void SetStyle (string styleUri, Style.IOnStyleLoaded callback)
		{
			// The style counts as loaded at once and the callback runs before SetStyle returns,
			// where Mapbox loads it asynchronously.
			Style = new Style (styleUri);
			callback?.OnStyleLoaded (Style);
		}

		public void AddOnCameraIdleListener (IOnCameraIdleListener listener) => idleListeners.Add (listener);
		public void RemoveOnCameraIdleListener (IOnCameraIdleListener listener) => idleListeners.Remove (listener);

		/// Moves the camera (no frames to show, so at once, within the zoom limits) and tells the idle listeners.
		public void AnimateCamera (CameraUpdate update, int durationMs)
		{
			var o = View.Options;
			var p = update.Position;
			CameraPosition = new CameraPosition.Builder ().Target (p.Target).Zoom (Math.Max (o.MinZoomPreference, Math.Min (o.MaxZoomPreference, p.Zoom))).Build ();
			foreach (var l in idleListeners.ToArray ())
				l.OnCameraIdle ();
		}
	}

	public partial class Style
	{
		public interface IOnStyleLoaded : Android.Runtime.IJavaObject
		{
			void OnStyleLoaded (Style style);
		}

		readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap> ();
		readonly Dictionary<string, Com.Mapbox.Mapboxsdk.Style.Sources.Source> sources = new Dictionary<string, Com.Mapbox.Mapboxsdk.Style.Sources.Source> ();
		readonly List<Com.Mapbox.Mapboxsdk.Style.Layers.Layer> layers = new List<Com.Mapbox.Mapboxsdk.Style.Layers.Layer> ();

		internal Style (string uri) : base (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) { Uri = uri; }

		public string Uri { get; }
		public IReadOnlyList<Com.Mapbox.Mapboxsdk.Style.Layers.Layer> Layers => layers;

		public void AddImage (string name, Bitmap image) => images [name] = image;
		public Bitmap GetImage (string id) => images.TryGetValue (id, out var b) ? b : null;

		public void AddSource (Com.Mapbox.Mapboxsdk.Style.Sources.Source source)
		{
			// A duplicate id throws InvalidOperationException here; Mapbox throws its
			// CannotAddSourceException instead.
			if (sources.ContainsKey (source.Id))
				throw new InvalidOperationException ("Source " + source.Id + " already exists");
			sources [source.Id] = source;
		}

		public Com.Mapbox.Mapboxsdk.Style.Sources.Source GetSource (string id) => sources.TryGetValue (id, out var s) ? s : null;

		public void AddLayer (Com.Mapbox.Mapboxsdk.Style.Layers.Layer layer)
		{
			// Likewise a duplicate layer id gives InvalidOperationException, not Mapbox's
			// CannotAddLayerException.
			if (layers.Exists (l => l.Id == layer.Id))
				throw new InvalidOperationException ("Layer " + layer.Id + " already exists");
			layers.Add (layer);
		}
	}
}

namespace Com.Mapbox.Mapboxsdk.Style.Sources
{
	public abstract class Source : Java.Lang.Object
	{
		protected Source (string id) { Id = id; }
		public string Id { get; }
	}

	public class ImageSource : Source
	{
		public ImageSource (string id, LatLngQuad coordinateQuad, Bitmap bitmap) : base (id)
		{
			Coordinates = coordinateQuad;
			Image = bitmap;
		}

		public LatLngQuad Coordinates { get; private set; }
		public Bitmap Image { get; private set; }

		public void SetImage (Bitmap bitmap) => Image = bitmap;
		public void SetCoordinates (LatLngQuad latLngQuad) => Coordinates = latLngQuad;
	}
}

namespace Com.Mapbox.Mapboxsdk.Style.Layers
{
	public abstract class Layer : Java.Lang.Object
	{
		protected Layer (string id) { Id = id; }
		public string Id { get; }
	}

	public class RasterLayer : Layer
	{
		public RasterLayer (string layerId, string sourceId) : base (layerId) { SourceId = sourceId; }
		public string SourceId { get; }
	}
}
