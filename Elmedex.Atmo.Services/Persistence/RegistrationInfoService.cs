/*
 * Resolves a serial number to a stored unit, finds that unit's registration through the session,
 * and inserts or updates it depending on its Id. GetUnitRegistrationInfo either throws or returns
 * a record tied to the unit, which callers fill in and pass to SaveOrUpdate.
 */
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Linq;

namespace Elmedex.Atmo.Services.Persistence
{
    public class RegistrationInfoService : IRegistrationInfoService
    {
        private readonly ISession _session;
        private readonly IStoredAtmoUnitsService _storedUnitsService;
        public RegistrationInfoService(ISession session, IStoredAtmoUnitsService storedUnitsService)
        {
            _session = session;
            _storedUnitsService = storedUnitsService;
        }

        public RegistrationInfo GetUnitRegistrationInfo(string serialNumber)
        {
            var atmoUnit = _storedUnitsService.FindUnit(serialNumber);

            // An unknown serial number throws instead of returning null.
            if (atmoUnit == null)
            {
                throw new Exception($"No saved unit with serial number {serialNumber}");
            }

            var registration = _session.Query<RegistrationInfo>()
                .Where(x => x.AtmoUnitId == atmoUnit.Id)
                .FirstOrDefault();

            if (registration == null)
            {
                registration = new RegistrationInfo();
            }

            registration.AtmoUnitId = atmoUnit.Id;
            return registration;
        }

        public RegistrationInfo SaveOrUpdate(RegistrationInfo registration)
        {
            // An empty Guid marks a record that has never been saved, such as the fresh one built
            // above, so it is inserted; any other Id is updated.
            if (registration.Id == default(Guid))
            {
                _session.Save(registration);
            }
            else
            {
                _session.Update(registration);
            }

            return registration;
        }
    }
}
