/*
 * Declares asynchronous address lookups, from coordinates and from a text query, each capped at
 * maxResults.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Locations;

namespace Elmedex.ConEx.Services.Droid.Geo
{
    public interface IGeocoder
    {
         Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults);
         Task<IList<Address>> GetFromLocationNameAsync(string query, int maxResults);
    }
}
