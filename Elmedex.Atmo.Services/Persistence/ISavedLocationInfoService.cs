/*
 * Keeps saved locations in two lists, favorites and recently viewed. Saving, removal, reordering
 * and refresh run asynchronously, and a single saved location can be looked up by latitude and
 * longitude.
 */
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Persistence
{
    public interface ISavedLocationInfoService
    {
        IList<SavedLocationInfo> Favorites { get; }
        IList<SavedLocationInfo> RecentlyViewed { get; }

        Task Refresh();

        Task SaveOrUpdate(SavedLocationInfo locationInfo);

        Task Remove(SavedLocationInfo locationInfo);

        Task UpdateSortOrder(SavedLocationInfo locationInfo);

        Task<SavedLocationInfo> GetSavedLocation(double latitude, double longitude);
    }
}
