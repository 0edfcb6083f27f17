/*
 * Place record holding latitude, longitude, a name, and address parts ranging from thoroughfare up
 * to country, country code and postal code. All of it is settable, and nothing here validates the
 * values or ties them together.
 */
namespace Elmedex.ConEx.Domain.Models.Geo
{
	public class GeoLocation
	{
		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public string Name { get; set; }

		public string Thoroughfare { get; set; }

		public string SubThroroughfare { get; set; }

		public string Locality { get; set; }

		public string SubLocality { get; set; }

		public string AdministrativeArea { get; set; }

		public string SubAdministrativeArea { get; set; }

		public string Country { get; set; }

		public string CountryCode { get; set; }

		public string PostalCode { get; set; }
	}
}
