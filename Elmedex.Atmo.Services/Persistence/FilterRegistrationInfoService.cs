/*
 * Loads and saves filter registration details for a saved unit, keyed by unit and filter type.
 * GetFilterRegistrationInfo returns the stored record, or a fresh one, with the unit and type
 * filled in. SaveOrUpdate inserts or updates depending on whether the record already has an id, so
 * callers get, edit, then save.
 */
using System;
using System.Linq;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Persistence
{
    public class FilterRegistrationInfoService : IFilterRegistrationInfoService
    {
        private readonly ISession _session;
        private readonly IStoredAtmoUnitsService _storedUnitsService;

        public FilterRegistrationInfoService(ISession session, IStoredAtmoUnitsService storedUnitsService)
        {
            _session = session;
            _storedUnitsService = storedUnitsService;
        }

        public FilterRegistrationInfo GetFilterRegistrationInfo(string unitSerialNumber, FilterType filterType)
        {
            var unit = _storedUnitsService.FindUnit(unitSerialNumber);
            // Throws a plain Exception instead of returning null when the serial number has no
            // saved unit.
            if (unit == null) throw new Exception("No saved unit with serial number " + unitSerialNumber);
            var filterRegistrationInfo = _session.Query<FilterRegistrationInfo>().Where(x => x.AtmoUnitId == unit.Id && x.FilterType == filterType).FirstOrDefault();
            if (filterRegistrationInfo == null)
                filterRegistrationInfo = new FilterRegistrationInfo();
            // Set on both found and new records, so a new record carries its key into
            // SaveOrUpdate.
            filterRegistrationInfo.AtmoUnitId = unit.Id;
            filterRegistrationInfo.FilterType = filterType;
            return filterRegistrationInfo;
        }
       
        public FilterRegistrationInfo SaveOrUpdate(FilterRegistrationInfo filterRegistration)
        {
            
            // An empty Guid Id is treated as not yet saved and is inserted; any other Id is
            // updated in place.
            if(filterRegistration.Id == default(Guid))
            {
                _session.Save(filterRegistration);
            }
            else
            {
                _session.Update(filterRegistration);
            }

            return filterRegistration;
        }

    }
}
