/*
 * Names the two unit models; Sky is zero and so the default.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum AtmoUnitType
    {
        Sky,
        Mini,
    }
}
