// Stands in for Mapbox GeoJSON (com.mapbox.geojson): the geometry types the annotation plugin
// binding names.
using System;
using Android.Runtime;

namespace Com.Mapbox.Geojson
{
	[Register ("com/mapbox/geojson/FeatureCollection", DoNotGenerateAcw = true)]
	public sealed partial class FeatureCollection : Java.Lang.Object
	{
		/// <summary>
		/// Only a JNI handle constructor exists; the GeoJSON factory methods such as
		/// Point.fromLngLat are absent here.
		/// </summary>
		internal FeatureCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/mapbox/geojson/Point", DoNotGenerateAcw = true)]
	public sealed partial class Point : Java.Lang.Object
	{
		internal Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/mapbox/geojson/LineString", DoNotGenerateAcw = true)]
	public sealed partial class LineString : Java.Lang.Object
	{
		internal LineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/mapbox/geojson/Polygon", DoNotGenerateAcw = true)]
	public sealed partial class Polygon : Java.Lang.Object
	{
		internal Polygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
