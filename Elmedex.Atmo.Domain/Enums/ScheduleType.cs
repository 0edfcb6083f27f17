/*
 * Schedule kinds with fixed values; zero, the default, is Night.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum ScheduleType
    {
        Night = 0,
        Turbo = 1,
        Auto = 2,
    }
}
