/*
 * Five air quality grades, ordered from Excellent (zero) to Poor.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum AirQuality
    {
        Excellent,
        Fair,
        Moderate,
        Low,
        Poor,
    }
}
