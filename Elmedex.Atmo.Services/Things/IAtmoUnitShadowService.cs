/*
 * Extends the thing shadow service to connect a cloud-discovered Atmo unit, yielding a
 * cloud-connected one.
 */
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Services.Things;

namespace Elmedex.Atmo.Services.Things
{
	public interface IAtmoUnitShadowService : IThingShadowService
	{
		Task<ICloudConnectedAtmoUnit> ConnectAsync(ICloudDiscoveredAtmoUnit cloudDiscoveredAtmoUnit);
	}
}
