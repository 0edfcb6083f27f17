/*
 * Sky unit view model that fixes the generic unit contract to the sky connection types and adds
 * view models for the prefilter, HEPA filter and carbon filter.
 */
using Elmedex.Atmo.Domain.Models.Things;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public interface ISkyUnitViewModel : IAtmoUnitViewModel<IConnectedSkyUnit, ICloudConnectedSkyUnit, IBleConnectedSkyUnit>
    {
        PrefilterViewModel Prefilter { get; }

        FilterViewModel HepaFilter { get; }

        FilterViewModel CarbonFilter { get; }
    }
}
