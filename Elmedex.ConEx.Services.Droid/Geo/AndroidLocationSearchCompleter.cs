/*
 * Android autocomplete for place searches. Each query goes to a geocoder that returns up to 15
 * addresses; these become completions published through the inherited Results property. The
 * constructor uses a Mapbox-backed geocoder when the country preference is "CN" or Google Play
 * services are unavailable, and the device's default geocoder otherwise. Each new search cancels
 * the previous search's token source, and every continuation checks the source it captured, so a
 * late response cannot overwrite newer results. Results is assigned under a lock.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Elmedex.ConEx.Domain.Models.Geo;
using Elmedex.ConEx.Services.Auth.Configuration;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Geo;
using Android.Content;
using Android.Locations;

namespace Elmedex.ConEx.Services.Droid.Geo
{
    public class AndroidLocationSearchCompleter : LocationSearchCompleter
    {
        /// <summary>
        /// The largest number of addresses requested for one query.
        /// </summary>
        const int MaxResults = 15;

        readonly IGeocoder _geocoder;
        /// <summary>
        /// Token source of the most recent search; PerformSearch replaces it on every call.
        /// </summary>
        CancellationTokenSource _searchCts;
        object _lock = new object();

        public AndroidLocationSearchCompleter(Context context, MapboxConfig config, ICultureService cultureService)
        {
            // For example, a country preference of "CN" uses Mapbox even when Play services are
            // present.
            if (cultureService.GetCountryPreference() == "CN" || !DroidUtilities.IsGooglePlayServicesAvailable)
            {
                _geocoder = new MapboxGeocoder(config.ApiKey, cultureService.GetLanguagePreference());
            }
            else
            {
                _geocoder = new DefaultGeocoder(context);
            }
        }

        protected override void PerformSearch(string query)
        {
            System.Diagnostics.Debug.WriteLine($"E-S | PerformSearch ->");
            System.Diagnostics.Debug.Flush(); 

            CancellationTokenSource searchCts;

            try
            {
                System.Diagnostics.Debug.WriteLine($"E-S | PerformSearch -> cancel");
                System.Diagnostics.Debug.Flush();
                // Marks the previous search as stale. The geocoder call is not given the token, so
                // that request still runs and only its result is ignored.
                _searchCts?.Cancel();

                System.Diagnostics.Debug.WriteLine($"E-S | PerformSearch -> init");
                System.Diagnostics.Debug.Flush();
                // The local copy is captured by the continuation, which therefore checks its own
                // search's source and not whichever search is newest.
                searchCts = _searchCts = new CancellationTokenSource();

                System.Diagnostics.Debug.WriteLine($"E-S | PerformSearch -> GetFromLocationNameAsync");
                System.Diagnostics.Debug.Flush();
                // PerformSearch returns without waiting; the results arrive later in the
                // continuation.
                _geocoder.GetFromLocationNameAsync(query, MaxResults)
                         .ContinueWith(t =>
                         {
                             if (t.IsFaulted)
                             {
                                 System.Diagnostics.Debug.WriteLine($"E-S | PerformSearch -> Exception! {t.Exception?.ToString()}");
                                 System.Diagnostics.Debug.Flush();

                                 // A failed search that is still current replaces Results with an
                                 // empty list, so the previous query's entries are not left
                                 // showing.
                                 if (!searchCts.IsCancellationRequested)
                                 {
                                     lock (_lock)
                                     {
                                         Results = new ObservableCollection<LocationSearchCompletion>();
                                     }
                                 }
                                 return;
                             }

                             // A cancelled task or a null result leaves Results unchanged.
                             if (!t.IsCompletedSuccessfully || t.Result == null)
                                 return;

                             if (searchCts.IsCancellationRequested)
                                 return;

                             lock (_lock)
                             {
                                 Results = new ObservableCollection<LocationSearchCompletion>(t.Result
                                         .Where(x => x != null)
                                         .Select(x => new LocationSearchCompletion()
                                         {
                                             Title = x.MaxAddressLineIndex >= 0 ? x.GetAddressLine(0) : x.Locality,
                                             Subtitle = x.MaxAddressLineIndex >= 1 ? x.GetAddressLine(1) : x.AdminArea,
                                             NativeObject = x
                                         }));
                             }
                         });
            }
            catch (System.Exception e)
            {
                // Exceptions thrown before the task exists are only logged, and Results keeps its
                // previous value.
                System.Diagnostics.Debug.WriteLine($"E-S | PerformSearch -> Exception! {e.ToString()}");
                System.Diagnostics.Debug.Flush();
            }

            System.Diagnostics.Debug.WriteLine($"E-S | PerformSearch <-");
            System.Diagnostics.Debug.Flush();
            
        }
    }
}
