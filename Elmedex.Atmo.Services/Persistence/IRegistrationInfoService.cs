/*
 * Reads a unit's registration record by serial number, and saves or updates one.
 */
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Persistence
{
	public interface IRegistrationInfoService
	{
		RegistrationInfo GetUnitRegistrationInfo(string serialNumber);

		RegistrationInfo SaveOrUpdate(RegistrationInfo registration);
	}
}
