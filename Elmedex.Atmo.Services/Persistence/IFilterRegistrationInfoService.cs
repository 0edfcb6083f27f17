/*
 * Reads and saves filter registration records, which are looked up by unit serial number together
 * with filter type.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;

namespace Elmedex.Atmo.Services.Persistence
{
	public interface IFilterRegistrationInfoService
	{
		FilterRegistrationInfo GetFilterRegistrationInfo(string unitSerialNumber, FilterType filterType);

		FilterRegistrationInfo SaveOrUpdate(FilterRegistrationInfo filterRegistration);
	}
}
