// Stands in for the Android host runtime: android.location's Address and Geocoder. The Geocoder
// needs a phone's geocoding backend, which this host has none of, so it fails its lookups as
// Android does on such a device, with "Service not Available".
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;

namespace Android.Locations
{
	public class Address : Java.Lang.Object
	{
		readonly SortedDictionary<int, string> lines = new SortedDictionary<int, string> ();

		public Address (Java.Util.Locale locale) { Locale = locale; }

		public Java.Util.Locale Locale { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public string CountryName { get; set; }
		public string CountryCode { get; set; }
		public string PostalCode { get; set; }
		public string Thoroughfare { get; set; }
		public string SubThoroughfare { get; set; }
		public string Locality { get; set; }
		public string SubLocality { get; set; }
		public string AdminArea { get; set; }
		public string SubAdminArea { get; set; }

		/// The largest index with an address line, or -1 when there is none.
		public int MaxAddressLineIndex {
			get {
				int max = -1;
				foreach (var k in lines.Keys)
					max = k;
				return max;
			}
		}

		public string GetAddressLine (int index) => lines.TryGetValue (index, out var l) ? l : null;
		public void SetAddressLine (int index, string line) => lines [index] = line;
	}

	public sealed class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context) { }

		public static bool IsPresent => false;

		public Task<IList<Address>> GetFromLocationAsync (double latitude, double longitude, int maxResults)
			=> Task.FromException<IList<Address>> (new Java.IO.IOException ("Service not Available"));

		public Task<IList<Address>> GetFromLocationNameAsync (string locationName, int maxResults)
			=> Task.FromException<IList<Address>> (new Java.IO.IOException ("Service not Available"));
	}
}
