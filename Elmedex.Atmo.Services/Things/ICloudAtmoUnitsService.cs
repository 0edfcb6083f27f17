/*
 * Extends the cloud things service with an async query for the Atmo units discovered in the cloud,
 * which takes a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Services.Things;

namespace Elmedex.Atmo.Services.Things
{
	public interface ICloudAtmoUnitsService : ICloudThingsService
	{
		Task<IEnumerable<ICloudDiscoveredAtmoUnit>> GetAtmoUnitsAsync(CancellationToken clt);
	}
}
