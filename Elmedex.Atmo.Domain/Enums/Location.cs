/*
 * Room names for a unit, numbered from zero with Bedroom first.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum Location
    {
        Bedroom,
        LivingRoom,
        DiningRoom,
        Office,
        Kitchen,
        Other,
    }
}
