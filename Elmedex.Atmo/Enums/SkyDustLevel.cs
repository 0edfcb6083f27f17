/*
 * Five dust levels for the sky unit, numbered 1 (Great) to 5 (Bad), so no member has the default
 * value 0.
 */
namespace Elmedex.Atmo.Enums
{
    public enum SkyDustLevel
    {
        Great = 1,
        Good = 2,
        Ok = 3,
        Poor = 4,
        Bad = 5
    }
}
