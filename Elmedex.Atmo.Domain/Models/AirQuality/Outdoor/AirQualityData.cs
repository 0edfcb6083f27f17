/*
 * Gathers everything known about outdoor conditions at one coordinate: weather, weather forecast,
 * air quality, air-quality forecast and pollen. The + operator merges two partial payloads, and
 * GetRelativeSize gives a rough size figure based on how many items the payload holds.
 */
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather;
using System.Collections.Generic;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor
{
    public class AirQualityData
    {
        public double Latitude;
        public double Longitude;
        public WeatherConditions Weather;
        public IList<Day> WeatherForecast;
        public OutdoorAirQualityConditions AirQuality;
        public IList<OutdoorAirQualityConditions> AirQualityForecast;
        public PollenConditions Pollen;

        /// <summary>
        /// Add two structures into one.
        /// In case of conflict favor existing values
        /// </summary>
        /// <param name="first">Existing payload</param>
        /// <param name="second">New payload</param>
        /// <returns>Combined payload</returns>
        public static AirQualityData operator+(AirQualityData first, AirQualityData second)
        {
            // The coordinates always come from first. Every other field keeps first's value unless
            // it is null. first must be non-null, and second is only read for fields that are null
            // in first.
            return new AirQualityData
            {
                Latitude = first.Latitude,
                Longitude = first.Longitude,
                Weather = first.Weather ?? second.Weather,
                AirQuality = first.AirQuality ?? second.AirQuality,
                WeatherForecast = first.WeatherForecast ?? second.WeatherForecast,
                AirQualityForecast = first.AirQualityForecast ?? second.AirQualityForecast,
                Pollen = first.Pollen ?? second.Pollen
            };
        }

        public int GetRelativeSize()
        {
            // Example with 5 forecast days and 6 pollutants: (2 + 11 + 5 + 6 + 2) * 8 = 208. If
            // AirQuality or its Pollutants is null, the lifted sum is null and that part counts as
            // 0. The forecast term always adds 0.
            return (2 // lat-long
                + 11 // weather
                + (WeatherForecast?.Count ??0) // weather forecast
                + (AirQuality?.Pollutants?.Count + 2 ?? 0) // aqi
                + 0) * 8; // aqi forecast
        }
    }
}
