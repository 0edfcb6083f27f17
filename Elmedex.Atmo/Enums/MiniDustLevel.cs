/*
 * Three dust levels for the mini unit, numbered 1 (Great) to 3 (Bad), so no member has the default
 * value 0.
 */
namespace Elmedex.Atmo.Enums
{
    public enum MiniDustLevel
    {
        Great = 1,
        Ok = 2,
        Bad = 3
    }
}
