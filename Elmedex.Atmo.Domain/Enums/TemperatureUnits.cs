/*
 * Temperature scales: C is zero, the default, and F is one.
 */
namespace Elmedex.Atmo.Domain.Enums
{
    public enum TemperatureUnits
    {
        C, F
    }
}
