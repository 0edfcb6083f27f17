/*
 * Filter kinds with implicit values counting up from Hepa at zero.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum FilterType
    {
        Hepa,
        Carbon,
        ThreeInOne,
        PreFilter,
        Standard,
        UV,
    }
}
