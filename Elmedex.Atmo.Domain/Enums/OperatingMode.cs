namespace Elmedex.Atmo.Domain.Enums
{
    public enum OperatingMode
    {
        Initializing,
        Standby,
        Manual,
        Auto,
        Night,
        Turbo,
        PrepareForShutdown,
        WaitForShutdownTrigger,
        ExecuteShutdown,

        /// <summary>
        /// Interesting, this is 597 in the device's .h.
        /// </summary>
        Invalid = 597,
    }
}
