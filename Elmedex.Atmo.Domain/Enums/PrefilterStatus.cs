/*
 * Prefilter state with fixed values; zero, the default, means Good.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum PrefilterStatus
    {
        Good = 0,
        NeedsClean = 1,
    }
}
