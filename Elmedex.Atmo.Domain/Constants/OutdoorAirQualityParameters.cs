/*
 * Lists outdoor data kinds with explicit values starting at 0; AirQualityHourly comes last as 5.
 */
namespace Elmedex.Atmo.Domain.Constants
{
    public enum OutdoorAirQualityParameters
    {
        AirQuality = 0,
        Pollen = 1,
        WeatherCurrent = 2,
        WeatherForecastsDaily = 3,
        WeatherForecastToday = 4,
        AirQualityHourly = 5
    }
}
