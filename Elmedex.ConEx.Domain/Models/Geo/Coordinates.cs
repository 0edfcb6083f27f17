/*
 * Latitude and longitude pair with value equality. Two instances are equal when both doubles match
 * exactly, and the hash adds the two component hashes so that equal pairs hash alike.
 */
using System;

namespace Elmedex.ConEx.Domain.Models.Geo
{
	public class Coordinates
	{
		public Coordinates(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}

			if(!(obj is Coordinates))
			{
				return false;
			}

			var otherCoordinate = (Coordinates)obj;
			// double.Equals treats NaN as equal to NaN, unlike ==, so two coordinates holding NaN
			// compare equal.
			var lat = Latitude.Equals(otherCoordinate.Latitude);
			var lon = Longitude.Equals(otherCoordinate.Longitude);
			return lat && lon;
		}

		public override int GetHashCode()
		{
			return Latitude.GetHashCode() + Longitude.GetHashCode();
		}
	}
}
