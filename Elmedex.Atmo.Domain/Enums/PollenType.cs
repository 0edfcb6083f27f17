/*
 * Pollen categories with lowercase names and values counting up from zero.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum PollenType
    {
        tree,
        grass,
        weed,
        general
    }
}
