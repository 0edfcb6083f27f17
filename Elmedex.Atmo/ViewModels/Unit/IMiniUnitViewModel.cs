/*
 * Mini unit view model that fixes the generic unit contract to the mini connection types and adds
 * one filter.
 */
using Elmedex.Atmo.Domain.Models.Things;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public interface IMiniUnitViewModel : IAtmoUnitViewModel<IConnectedMiniUnit, ICloudConnectedMiniUnit, IBleConnectedMiniUnit>
    {
        FilterViewModel Filter { get; }
    }
}
