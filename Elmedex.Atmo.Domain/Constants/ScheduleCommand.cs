/*
 * Schedule command strings for night, auto and turbo modes, each ending in "On".
 */
namespace Elmedex.Atmo.Domain.Constants
{
    public static class ScheduleCommand
    {
        public const string Night = "NightOn";
        public const string Auto = "AutoOn";
        public const string Turbo = "TurboOn";
    }
}
