// Stands in for Xamarin.Forms.Maps.Position, Distance and MapSpan: a point, a length and the
// region of a map around a centre.
using System;

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90.0), 90.0);
            Longitude = Math.Min(Math.Max(longitude, -180.0), 180.0);
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public struct Distance
    {
        private const double MetersPerMile = 1609.344;

        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public double Kilometers => Meters / 1000.0;

        public double Miles => Meters / MetersPerMile;

        public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);

        public static Distance FromKilometers(double kilometers) => new Distance(kilometers * 1000.0);
    }

    public sealed class MapSpan
    {
        private const double KilometersPerDegreeLatitude = 111.32;

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            // Unlike the library's MapSpan, which takes the absolute value of each span before
            // capping it, this stub only caps, so a negative span stays negative.
            LatitudeDegrees = Math.Min(latitudeDegrees, 90.0);
            LongitudeDegrees = Math.Min(longitudeDegrees, 180.0);
        }

        public Position Center { get; }

        public double LatitudeDegrees { get; }

        public double LongitudeDegrees { get; }

        public Distance Radius => Distance.FromKilometers(LatitudeDegrees / 2 * KilometersPerDegreeLatitude);

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            var latitudeDegrees = 2 * radius.Kilometers / KilometersPerDegreeLatitude;
            var longitudeDegrees = latitudeDegrees / Math.Max(Math.Cos(center.Latitude * Math.PI / 180.0), 0.0001);
            return new MapSpan(center, latitudeDegrees, longitudeDegrees);
        }
    }
}
