// Stands in for the Mapbox Maps SDK for Android: the map, style, geometry and expression types
// that the annotation plugin binding names. Nothing draws here.
using System;
using Android.Runtime;

namespace Com.Mapbox.Mapboxsdk.Maps
{
	[Register ("com/mapbox/mapboxsdk/maps/MapView", DoNotGenerateAcw = true)]
	public partial class MapView : Android.Views.ViewGroup
	{
		public MapView (Android.Content.Context context) : base (context) { }
		protected MapView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/mapbox/mapboxsdk/maps/MapboxMap", DoNotGenerateAcw = true)]
	public sealed partial class MapboxMap : Java.Lang.Object
	{
		internal MapboxMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/mapbox/mapboxsdk/maps/Style", DoNotGenerateAcw = true)]
	public partial class Style : Java.Lang.Object
	{
		protected Style (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Com.Mapbox.Mapboxsdk.Geometry
{
	[Register ("com/mapbox/mapboxsdk/geometry/LatLng", DoNotGenerateAcw = true)]
	public partial class LatLng : Java.Lang.Object
	{
		public LatLng () { }

		/// <summary>
		/// Values are stored as given; Mapbox's LatLng rejects a NaN latitude or one beyond ±90,
		/// which goes unchecked here.
		/// </summary>
		public LatLng (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		protected LatLng (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}
}

namespace Com.Mapbox.Mapboxsdk.Style.Expressions
{
	[Register ("com/mapbox/mapboxsdk/style/expressions/Expression", DoNotGenerateAcw = true)]
	public partial class Expression : Java.Lang.Object
	{
		protected Expression (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Com.Mapbox.Mapboxsdk.Style.Sources
{
	[Register ("com/mapbox/mapboxsdk/style/sources/GeoJsonOptions", DoNotGenerateAcw = true)]
	public partial class GeoJsonOptions : Java.Lang.Object
	{
		public GeoJsonOptions () { }
		protected GeoJsonOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
