/*
 * Spherical (web) Mercator tile arithmetic: coordinates to metres, to pixels of a zoom level and to
 * TMS tiles of 256 pixels (y counting from the south), tile bounds back in pixels and in
 * coordinates, and a TMS tile's Google/XYZ numbering (y counting from the north).
 */
using System;
using Com.Mapbox.Mapboxsdk.Geometry;
using Elmedex.Atmo.Shared.Util;

public static class GlobalMercator
{
    private const int TileSize = 256;
    private const double EarthRadius = 6378137;
    private const double OriginShift = Math.PI * EarthRadius;
    private const double InitialResolution = 2 * Math.PI * EarthRadius / TileSize;

    public static double Resolution(int zoom) => InitialResolution / Math.Pow(2, zoom);

    public static Pair<double> LatLngToMeters(double lat, double lng)
    {
        var mx = lng * OriginShift / 180.0;
        var my = Math.Log(Math.Tan((90 + lat) * Math.PI / 360.0)) / (Math.PI / 180.0);
        return new Pair<double>(mx, my * OriginShift / 180.0);
    }

    public static Pair<double> MetersToLatLng(double mx, double my)
    {
        var lng = mx / OriginShift * 180.0;
        var lat = my / OriginShift * 180.0;
        lat = 180 / Math.PI * (2 * Math.Atan(Math.Exp(lat * Math.PI / 180.0)) - Math.PI / 2.0);
        return new Pair<double>(lat, lng);
    }

    public static Pair<double> LatLngToPixels(double lat, double lng, int zoom)
    {
        var m = LatLngToMeters(lat, lng);
        var res = Resolution(zoom);
        return new Pair<double>((m.First + OriginShift) / res, (m.Second + OriginShift) / res);
    }

    public static Pair<double> PixelsToTile(double px, double py)
        => new Pair<double>(Math.Ceiling(px / TileSize) - 1, Math.Ceiling(py / TileSize) - 1);

    public static Pair<double> LatLngToTile(double lat, double lng, int zoom)
    {
        var p = LatLngToPixels(lat, lng, zoom);
        return PixelsToTile(p.First, p.Second);
    }

    /// The tile's corners in pixels: south-west first, north-east second.
    public static Pair<Pair<double>> TilePixelBounds(double tx, double ty, int zoom)
        => new Pair<Pair<double>>(new Pair<double>(tx * TileSize, ty * TileSize), new Pair<double>((tx + 1) * TileSize, (ty + 1) * TileSize));

    /// The tile's corners as coordinates: south-west first, north-east second.
    public static Pair<LatLng> TileLatLngBounds(double tx, double ty, int zoom)
    {
        var res = Resolution(zoom);
        var min = MetersToLatLng(tx * TileSize * res - OriginShift, ty * TileSize * res - OriginShift);
        var max = MetersToLatLng((tx + 1) * TileSize * res - OriginShift, (ty + 1) * TileSize * res - OriginShift);
        return new Pair<LatLng>(new LatLng(min.First, min.Second), new LatLng(max.First, max.Second));
    }

    public static Pair<double> GoogleTile(Pair<double> tile, int zoom)
        => new Pair<double>(tile.First, Math.Pow(2, zoom) - 1 - tile.Second);
}
