/*
 * The first five values match AirQuality's grades; Unavailable is added last.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum PollutantLevel
    {
        Excellent,
        Fair,
        Moderate,
        Low,
        Poor,
        Unavailable
    }
}
