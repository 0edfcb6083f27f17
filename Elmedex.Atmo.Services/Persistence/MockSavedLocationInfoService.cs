/*
 * Serves saved locations from one static in-memory list that is seeded with three sample entries
 * and shared by every instance, with no persistent store behind it. Favorites and RecentlyViewed
 * rebuild from that list on each read and split it by IsFavorite. SaveOrUpdate and Remove test
 * membership with the list's Contains, so an object already in the list is changed in place and is
 * never added twice. Refresh reconciles unit-linked locations against an empty unit list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;

namespace Elmedex.Atmo.Services.Persistence
{
    public class MockSavedLocationInfoService : ISavedLocationInfoService
    {
        /// <summary>
        /// Static, so all instances read and change the same entries; each LastViewedDate is set
        /// relative to when the type is first initialized.
        /// </summary>
        private static readonly IList<SavedLocationInfo> Locations = new List<SavedLocationInfo>
        {
            new SavedLocationInfo
            {
                Latitude = 42.958887,
                Longitude = -85.488993,
                Nickname = "Example Company Headquarters",
                PlaceHolderName = "100 Example Ave. Springfield",
                LastViewedDate = DateTime.UtcNow.AddHours(-3),
                IsFavorite = true
            },
            new SavedLocationInfo
            {
                Latitude = 41.878113,
                Longitude = -87.629799,
                Nickname = "Chicago, IL",
                PlaceHolderName = "Chicago, IL",
                LastViewedDate = DateTime.UtcNow.AddDays(-5),
                IsFavorite = false
            },
            new SavedLocationInfo
            {
                Latitude = 42.958826,
                Longitude = -85.488104,
                Nickname = "MINI Unit",
                PlaceHolderName = "MINI Unit",
                LastViewedDate = DateTime.UtcNow.AddDays(-1),
                IsFavorite = false,
                AtmoSerialNumber = "1234567MYSKY"
            }
        };

        /// <summary>
        /// Each read builds a new list, so adding to the result does not change the stored
        /// locations.
        /// </summary>
        public IList<SavedLocationInfo> Favorites => GetFavorites();
        public IList<SavedLocationInfo> RecentlyViewed => GetRecent();

        public async Task Refresh() => await ReconcileUnits();

        private IList<SavedLocationInfo> GetFavorites()
        {
            return Locations.Where(x => x.IsFavorite).ToList();
        }

        private IList<SavedLocationInfo> GetRecent()
        {
            return Locations.Where(x => !x.IsFavorite).ToList();
        }

        public async Task SaveOrUpdate(SavedLocationInfo locationInfo)
        {
            if (!Locations.Contains(locationInfo))
            {
                Locations.Add(locationInfo);
            }
        }

        public async Task Remove(SavedLocationInfo locationInfo)
        {
            if (Locations.Contains(locationInfo))
            {
                Locations.Remove(locationInfo);
            }
        }

        /// <summary>
        /// Compares both coordinates with exact double equality and returns null when nothing
        /// matches.
        /// </summary>
        public async Task<SavedLocationInfo> GetSavedLocation(double latitude, double longitude)
        {
            return Locations.FirstOrDefault(x => x.Latitude == latitude && x.Longitude == longitude);
        }

        /// <summary>
        /// Gives newLocation ListIndex 0 and renumbers the others from their current order plus
        /// one: with A, B, C at 0, 1, 2, choosing C gives 1, 2, 0, choosing A gives 0, 2, 3, and an
        /// Id that is not in the list shifts them all to 1, 2, 3.
        /// </summary>
        public async Task UpdateSortOrder(SavedLocationInfo newLocation)
        {
            if (newLocation == null)
            {
                return;
            }

            var saved = Locations.OrderBy(x => x.ListIndex).ToList();
            for (var i = 0; i < saved.Count(); i++)
            {
                saved[i].ListIndex = (saved[i].Id == newLocation.Id) ? 0 : (i + 1);
                await SaveOrUpdate(saved[i]);
            }
        }

        /// <summary>
        /// Locations without a serial number are never touched; a location with one is kept when a
        /// unit shares that serial number and is removed otherwise, and each unmatched unit gets a
        /// new location built from its coordinates and name.
        /// </summary>
        private async Task ReconcileUnits()
        {
            // SavedUnits starts as an empty list, so nothing matches: every location with a serial
            // number is queued for removal, and UnitsToSave adds no new locations.
            var SavedUnits = new List<Domain.Models.Things.AtmoUnit>() as IEnumerable<Domain.Models.Things.AtmoUnit>;        
            // This is a copy, so matched units can be taken out of it while SavedUnits is still
            // being iterated.
            var UnitsToSave = new List<Domain.Models.Things.AtmoUnit>(SavedUnits);            
            var LocationToRemove = new List<SavedLocationInfo>();
            var LocationsToSave = new List<SavedLocationInfo>();

            // Does the current locations contain any that were deleted or previously saved
            foreach (var location in Locations)
            {
                if (!string.IsNullOrEmpty(location.AtmoSerialNumber))
                {
                    bool isLocationInSavedUnits = false;
                    foreach (var savedUnit in SavedUnits)
                    {
                        if (savedUnit.SerialNumber == location.AtmoSerialNumber)
                        {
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

            // Removals wait until the scan is finished, because removing from Locations while
            // enumerating it would make the List enumerator throw.
            foreach (var location in LocationToRemove)
            {
                await Remove(location);
            }

            foreach (var location in LocationsToSave)
            {
                await SaveOrUpdate(location);
            }

            foreach (var unit in UnitsToSave)
            {
                await SaveOrUpdate(new SavedLocationInfo
                {
                    Latitude = unit.Latitude                    
                    , Longitude = unit.Longitude                    
                    , Nickname = unit.Name                    
                    , PlaceHolderName = ""                   
                    , AtmoSerialNumber = unit.SerialNumber                   
                });
            }
        }
    }
}
