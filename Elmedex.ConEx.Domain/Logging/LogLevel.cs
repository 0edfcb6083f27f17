/*
 * Log severities by numeric value, with Info (0) ordered before Debug (1).
 */
namespace Elmedex.ConEx.Domain.Logging
{
    public enum LogLevel
    {
        Info,
        Debug,
        Warn,
        Error,
        Fatal
    }
}
