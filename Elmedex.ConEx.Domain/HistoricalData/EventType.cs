/*
 * Historical record kinds numbered from 1, so the default value 0 names no kind.
 */
namespace Elmedex.ConEx.Domain.HistoricalData
{
    public enum EventType
    {
        Telemetry = 1,
        Event = 2,
        DailyStatus = 3
    }
}
