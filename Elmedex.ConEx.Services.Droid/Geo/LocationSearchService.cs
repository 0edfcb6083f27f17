/*
 * Resolves coordinates, free text or a chosen search completion into a GeoLocation. The service
 * picks one IGeocoder when it is constructed: MapboxGeocoder, a web geocoder, when the country
 * preference is "CN" or Google Play services are missing, and otherwise DefaultGeocoder around the
 * platform Geocoder. Both return Android Address objects. Every lookup asks for one result, throws
 * when the list is empty, and maps the first entry through Convert. MapboxGeocoder builds those
 * Address objects itself from the JSON features the web service returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Geo;
using Elmedex.ConEx.Services.Auth.Configuration;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Droid.Helpers;
using Elmedex.ConEx.Services.Geo;
using Newtonsoft.Json;
using static Android.Locations.Geocoder;

namespace Elmedex.ConEx.Services.Droid.Geo
{
    public class LocationSearchService : ILocationSearchService
    {
        private readonly IGeocoder _geocoder;

        /// <summary>
        /// The geocoder is chosen once here and kept for the life of the service, so a later change
        /// to the culture preferences does not switch it. The language preference becomes the
        /// locale of every Address the web geocoder builds.
        /// </summary>
        public LocationSearchService(Android.Content.Context context, MapboxConfig config, ICultureService cultureService)
        {           
   if(cultureService.GetCountryPreference() == "CN" || !DroidUtilities.IsGooglePlayServicesAvailable)
            {
                var geocoderMapBox = new MapboxGeocoder(config.ApiKey, cultureService.GetLanguagePreference());
                _geocoder = geocoderMapBox;
                
            }
            else
            {
                _geocoder = new DefaultGeocoder(context);
            }
           
        }

        public async Task<GeoLocation> GetLocationAsync(Coordinates coordinates, CancellationToken cancellationToken)
        {
            // Asks for a single match. An empty list ends in the exception below, and that
            // includes the empty list MapboxGeocoder returns on a non-success HTTP status.
            var addresses = await _geocoder.GetFromLocationAsync(coordinates.Latitude, coordinates.Longitude, 1);

            if (addresses == null || !addresses.Any())
            {
                throw new Exception("Unable to look up location");
            }

            return Convert(addresses.First());
        }

        public async Task<GeoLocation> GetLocationAsync(string query, CancellationToken cancellationToken)
        {
            var addresses = await _geocoder.GetFromLocationNameAsync(query, 1);

            if (addresses == null || !addresses.Any())
            {
                throw new Exception("Unable to look up location");
            }

            return Convert(addresses.First());
        }

        public async Task<GeoLocation> GetLocationAsync(LocationSearchCompletion locationSearchCompletion, CancellationToken cancellationToken)
        {
            // A completion that already carries a platform Address is converted directly, with no
            // further lookup. Anything else, including a null completion, is searched again by its
            // title.
            if (locationSearchCompletion?.NativeObject is Android.Locations.Address address)
            {
                return Convert(address);
            }

            return await GetLocationAsync(locationSearchCompletion?.Title, cancellationToken);
        }

        /// <summary>
        /// Copies the fields one to one. Addresses built by MapboxGeocoder fill only latitude,
        /// longitude, country name, postal code, thoroughfare and locality, so the other
        /// GeoLocation fields stay null on that path.
        /// </summary>
        private GeoLocation Convert(Android.Locations.Address address)
        {
            return new GeoLocation
            {
                Latitude = address.Latitude,
                Longitude = address.Longitude,
                SubThroroughfare = address.SubThoroughfare,
                Thoroughfare = address.Thoroughfare,
                SubLocality = address.SubLocality,
                Locality = address.Locality,
                SubAdministrativeArea = address.SubAdminArea,
                AdministrativeArea = address.AdminArea,
                Country = address.CountryName,
                CountryCode = address.CountryCode,
                PostalCode = address.PostalCode,
            };
        }
    }

    /// <summary>
    /// Calls the web geocoding service over HTTP and turns each returned feature into an Android
    /// Address, so callers can treat the results like those of the platform Geocoder.
    /// </summary>
    public class MapboxGeocoder : IGeocoder
    {

        private const string BASE_URL = "https://api.mapbox.com/geocoding/v5/mapbox.places";
        private const string FORWARD_GEOCODE= "https://api.mapbox.com/geocoding/v5/mapbox.places/{0}.json?access_token={1}";
        /// <summary>
        /// The service expects longitude before latitude in this path segment.
        /// </summary>
        private const string REVERSE_GEOCODE = "https://api.mapbox.com/geocoding/v5/mapbox.places/{0},{1}.json?access_token={2}";
        private const string POSTAL_FILTER = "postcode";
        private const string PLACE_FILTER = "place";
        private const string COUNTRY_FILTER = "country";
        private readonly string API_KEY;
        private readonly HttpClient _httpDroid;
        private readonly string _languageCode;

        public MapboxGeocoder(string apiKey, string languageCode = "en")
        {
            API_KEY = apiKey;
            _httpDroid = new HttpClient();
            _languageCode = languageCode;
        }

        public async Task<IList<Android.Locations.Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults)
        {

            // The arguments go in longitude, latitude order, and InvariantCulture keeps a dot as
            // the decimal separator whatever the phone's locale. For example, latitude 48.85 and
            // longitude 2.35 give the segment 2.35,48.85.json.
            var response = await _httpDroid.GetAsync(string.Format(CultureInfo.InvariantCulture, REVERSE_GEOCODE, longitude, latitude, API_KEY));
            if (response.IsSuccessStatusCode)
            {
                var responseContent = await response.Content.ReadAsStringAsync();
                var data = JsonConvert.DeserializeObject<GeocodeResponse>(responseContent);

                return ParseResponse(data);
            }

            return new List<Android.Locations.Address>();
        }

        public async Task<IList<Android.Locations.Address>> GetFromLocationNameAsync(string query, int maxResults)
        {

            // The query is URL-escaped, so spaces and slashes stay inside the one path segment. A
            // null query becomes an empty segment.
            var response = await _httpDroid.GetAsync(string.Format(FORWARD_GEOCODE, Uri.EscapeDataString(query ?? string.Empty), API_KEY));
            if (response.IsSuccessStatusCode)
            {
                var responseContent = await response.Content.ReadAsStringAsync();
                var data = JsonConvert.DeserializeObject<GeocodeResponse>(responseContent);

                return ParseResponse(data);
            }

            return new List<Android.Locations.Address>();
        }


        /// <summary>
        /// Builds one Address per feature, in the order the service returns them, so the caller's
        /// First is the service's top match.
        /// </summary>
        private IList<Android.Locations.Address> ParseResponse(GeocodeResponse response)
        {
            IList<Android.Locations.Address> addresses = new List<Android.Locations.Address>();

            foreach (var feature in response.features)
            {
                addresses.Add(ParseFeature(feature));
            }

            return addresses;
        }

        private Android.Locations.Address ParseFeature(GeocodeFeature feature)
        {
            // center holds longitude at index 0 and latitude at index 1, the same order used in
            // the reverse request.
            var latitude = feature?.center[1] ?? 0;
            var longitude = feature?.center[0] ?? 0;
            var placeName = feature?.place_name;
            var address = feature?.properties?.address;
            var contexts = feature?.context;
            string postalCode = null;
            string place = null;
            string country = null;


            if (contexts != null)
            {
                // Each context id is checked for the postcode, place and country markers. If
                // several entries match the same marker, the last one wins.
                foreach (var context in contexts)
                {
                    if (context.id.Contains(POSTAL_FILTER))
                    {
                        postalCode = context.text;
                    }

                    if (context.id.Contains(PLACE_FILTER))
                    {
                        place = context.text;
                    }

                    if (context.id.Contains(COUNTRY_FILTER))
                    {
                        country = context.text;
                    }

                }
            }

            // Locality falls back to the full place_name when no place context is present.
            var addressTemp = new Android.Locations.Address(new Java.Util.Locale(_languageCode))
            {
                Latitude = latitude,
                Longitude = longitude,
                CountryName = country,
                PostalCode = postalCode,
                Thoroughfare = address,
                Locality = place ?? placeName
            };

            if (!string.IsNullOrEmpty(address))
            {
                addressTemp.SetAddressLine(0, address);
            }

            return addressTemp;
        }

        #region Helper Classes

        /// <summary>
        /// These classes mirror only the JSON fields this parser reads. Newtonsoft.Json binds them
        /// by name, so field names such as place_name must keep matching the JSON keys, underscore
        /// included.
        /// </summary>
        public class GeocodeResponse
        {
            public GeocodeFeature[] features;
        }

        public class GeocodeFeature
        {
            public double[] center;
            public string text;
            public string place_name;
            public FeatureProperty properties;
            public FeatureContext[] context;
        }

        public class FeatureProperty
        {
            public string address;
        }

        public class FeatureContext
        {
            public string id;
            public string text;
        }

        #endregion
    }
    /// <summary>
    /// Passes calls straight through to the platform Geocoder and forwards maxResults unchanged.
    /// </summary>
    public class DefaultGeocoder : IGeocoder
    {
        private readonly Android.Locations.Geocoder _geocoder;

        public DefaultGeocoder(Android.Content.Context context)
        {
            _geocoder = new Android.Locations.Geocoder(context);
        }

        public async Task<IList<Android.Locations.Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults)
        {
            return await _geocoder.GetFromLocationAsync(latitude, longitude, maxResults);
        }

        public async Task<IList<Android.Locations.Address>> GetFromLocationNameAsync(string query, int maxResults)
        {
            return await _geocoder.GetFromLocationNameAsync(query, maxResults);
        }
    }
}
