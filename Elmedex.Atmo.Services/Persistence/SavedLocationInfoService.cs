/*
 * Stores saved locations as JSON strings in the sync service's Atmo:FavoriteLocations collection,
 * keyed by their coordinates, so one coordinate pair holds at most one location. Reads deserialize
 * the whole collection on every call, and Favorites and RecentlyViewed split it by IsFavorite.
 * Single saves and removals sync immediately. Refresh reconciles unit-linked locations against the
 * stored units using unsynced writes and then syncs once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.ConEx.Services.Synchronization;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.Domain.Models.Things;
using Newtonsoft.Json;

namespace Elmedex.Atmo.Services.Persistence
{
    public class SavedLocationInfoService : ISavedLocationInfoService
    {
        private readonly ISyncService _syncService;
        private readonly IStoredAtmoUnitsService _storedAtmoUnitsService;

        public IList<SavedLocationInfo> Favorites => GetFavorites();

        public IList<SavedLocationInfo> RecentlyViewed => GetRecent();

        public SavedLocationInfoService(ISyncService syncService, IStoredAtmoUnitsService atmoStoredThingsService)
        {
            _syncService = syncService;
            _storedAtmoUnitsService = atmoStoredThingsService;
        }

        public async Task Refresh() => await ReconcileUnits();

        private IList<SavedLocationInfo> GetFavorites()
        {
            return GetSavedLocations().Where(x => x.IsFavorite).ToList();
        }

        private IList<SavedLocationInfo> GetRecent()
        {
            return GetSavedLocations().Where(x => !x.IsFavorite).ToList();
        }

        /// <summary>
        /// The key comes from the coordinates, so this replaces an entry at the same coordinates,
        /// and a location at different coordinates is stored as a separate entry.
        /// </summary>
        public async Task SaveOrUpdate(SavedLocationInfo locationInfo)
        {
            await _syncService.PutAndSync(
                "Atmo:FavoriteLocations",
                GetKey(locationInfo),
                Serialize(locationInfo));
        }

        public async Task Remove(SavedLocationInfo locationInfo)
        {
            await _syncService.RemoveAndSync(
                "Atmo:FavoriteLocations",
                GetKey(locationInfo));
        }

        /// <summary>
        /// Syncs before reading the single key; a missing or empty value yields null.
        /// </summary>
        public async Task<SavedLocationInfo> GetSavedLocation(double latitude, double longitude)
        {
            var value = await _syncService.SyncAndGet(
                "Atmo:FavoriteLocations",
                GetKey(latitude, longitude));

            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            return Deserialize(value);
        }

        /// <summary>
        /// The chosen Id gets 0 and every other location gets its sorted position plus one, so A,
        /// B, C at 0, 1, 2 with B chosen become 1, 0, 3. Each record is then written back with its
        /// own PutAndSync.
        /// </summary>
        public async Task UpdateSortOrder(SavedLocationInfo newLocation)
        {
            if (newLocation == null)
            {
                return;
            }

            var saved = GetSavedLocations().OrderBy(x => x.ListIndex).ToList();
            for (var i = 0; i < saved.Count(); i++)
            {
                saved[i].ListIndex = (saved[i].Id == newLocation.Id) ? 0 : (i + 1);
                await SaveOrUpdate(saved[i]);
            }
        }

        /// <summary>
        /// Each serial-numbered location is kept and renamed after the stored unit with the same
        /// serial number, or removed when no unit has it. Each stored unit that no location refers
        /// to gets a new location from its coordinates and name.
        /// </summary>
        private async Task ReconcileUnits()
        {
            var SavedUnits = _storedAtmoUnitsService.RetrieveStoredUnits();
            // This is a copy, so matched units can be taken out while SavedUnits is still being
            // looped over; the units left over have no location yet.
            var UnitsToSave = new List<AtmoUnit>(SavedUnits);
            var LocationToRemove = new List<SavedLocationInfo>();
            var LocationsToSave = new List<SavedLocationInfo>();

            // Does the current locations contain any that were deleted or previously saved
            foreach (var location in GetSavedLocations())
            {
                if (!string.IsNullOrEmpty(location.AtmoSerialNumber))
                {
                    bool isLocationInSavedUnits = false;
                    foreach (var savedUnit in SavedUnits)
                    {
                        if (savedUnit.SerialNumber == location.AtmoSerialNumber)
                        {
                            // GetSavedLocations returns freshly deserialized objects, so this
                            // rename exists only in memory until the Put below writes it back.
                            location.Nickname = savedUnit.Name;
                            LocationsToSave.Add(location);
                            UnitsToSave.Remove(savedUnit);
                            isLocationInSavedUnits = true;
                            break;
                        }
                    }

                    if (!isLocationInSavedUnits)
                    {
                        LocationToRemove.Add(location);
                    }
                }
            }

            foreach (var location in LocationToRemove)
            {
                // Put and Remove here do not sync each record; the single Sync at the end pushes
                // all of these changes together.
                _syncService.Remove("Atmo:FavoriteLocations", GetKey(location));
            }

            foreach (var location in LocationsToSave)
            {
                _syncService.Put("Atmo:FavoriteLocations",
                    GetKey(location),
                    Serialize(location));
            }

            foreach (var unit in UnitsToSave)
            {
                var savedLocation = new SavedLocationInfo
                {
                    Latitude = unit.Latitude
                    ,
                    Longitude = unit.Longitude
                    ,
                    Nickname = unit.Name
                    ,
                    PlaceHolderName = ""
                    ,
                    AtmoSerialNumber = unit.SerialNumber
                };

                _syncService.Put("Atmo:FavoriteLocations",
                    GetKey(savedLocation),
                    Serialize(savedLocation));
            }

            await _syncService.Sync("Atmo:FavoriteLocations");
        }

        /// <summary>
        /// Deferred: each enumeration deserializes the current values again, and a value that is
        /// not valid JSON makes Json.NET throw.
        /// </summary>
        private IEnumerable<SavedLocationInfo> GetSavedLocations()
        {
            return _syncService
                .GetAllRecords("Atmo:FavoriteLocations")
                .Values.Select(Deserialize);
        }

        /// <summary>
        /// Invariant culture keeps the decimal point fixed, so 1.5 and -2.25 always give "1.5,
        /// -2.25" and never a comma-decimal form such as "1,5, -2,25" that would store one location
        /// under two keys on devices with different cultures.
        /// </summary>
        private string GetKey(double latitude, double longitude)
        {
            return $"{latitude.ToString(CultureInfo.InvariantCulture)}, {longitude.ToString(CultureInfo.InvariantCulture)}";
        }

        private string GetKey(SavedLocationInfo savedLocation)
        {
            return GetKey(savedLocation.Latitude, savedLocation.Longitude);
        }

        private SavedLocationInfo Deserialize(string value)
        {
            return JsonConvert.DeserializeObject<SavedLocationInfo>(value);
        }

        private string Serialize(SavedLocationInfo value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
