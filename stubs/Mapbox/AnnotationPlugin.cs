// Stands in for the Java classes of the Mapbox annotation plugin (com.mapbox.mapboxsdk.plugins.annotation)
// that the annotation plugin's binding (AnnotationsPlugin) calls through JNI: a symbol manager holding the symbols made on its map
// (each with a fresh id, from options carrying its data, icon and position), their deletion and the
// manager's icon overlap setting. Nothing draws.
using System.Collections.Generic;
using Android.Runtime;
using Com.Mapbox.Mapboxsdk.Geometry;
using Com.Mapbox.Mapboxsdk.Maps;

namespace MapboxAnnotationPlugin
{
	[JavaClass ("com/mapbox/mapboxsdk/plugins/annotation/SymbolOptions")]
	public sealed class SymbolOptions
	{
		public object Data { get; private set; }
		public string IconImage { get; private set; }
		public LatLng LatLng { get; private set; }

		public SymbolOptions withData (object data) { Data = data; return this; }
		public SymbolOptions withIconImage (string iconImage) { IconImage = iconImage; return this; }
		public SymbolOptions withLatLng (LatLng latLng) { LatLng = latLng; return this; }
	}

	[JavaClass ("com/mapbox/mapboxsdk/plugins/annotation/Symbol")]
	public sealed class Symbol
	{
		internal Symbol (long id, SymbolOptions options)
		{
			Id = id;
			Data = options.Data;
			IconImage = options.IconImage;
			LatLng = options.LatLng;
		}

		public long Id { get; }
		public object Data { get; }
		public string IconImage { get; }
		public LatLng LatLng { get; }

		public object getData () => Data;
	}

	[JavaClass ("com/mapbox/mapboxsdk/plugins/annotation/SymbolManager")]
	public sealed class SymbolManager
	{
		readonly object gate = new object ();
		readonly Dictionary<long, Symbol> symbols = new Dictionary<long, Symbol> ();
		long nextId;

		// Made for a map view, its map and style; with nothing to draw, the symbols are only held here.
		public SymbolManager (MapView mapView, MapboxMap mapboxMap, Style style) { }

		public object IconAllowOverlap { get; private set; }

		/// The symbols on the map, by id.
		public IReadOnlyCollection<Symbol> Symbols {
			get { lock (gate) return new List<Symbol> (symbols.Values); }
		}

		public object getIconAllowOverlap () => IconAllowOverlap;
		public void setIconAllowOverlap (object value) => IconAllowOverlap = value;

		public Symbol create (SymbolOptions options)
		{
			lock (gate) {
				var symbol = new Symbol (nextId++, options);
				symbols [symbol.Id] = symbol;
				return symbol;
			}
		}

		public void delete (Symbol symbol)
		{
			lock (gate)
				symbols.Remove (symbol.Id);
		}

		public void deleteAll ()
		{
			lock (gate)
				symbols.Clear ();
		}
	}
}
