/*
 * Formats a Temperature for bindings as either a visible degree string or an accessibility phrase.
 * Fahrenheit is chosen when the culture service reports the country preference "US", and Celsius
 * otherwise, including while that service is unset.
 */
using System;
using System.Globalization;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Internationalization.Translators
{
    public class TemperatureTranslator : IValueConverter
    {
        internal const string Degrees = "degrees";
        internal const string Accessibility = "accessibility";

        public static IReplicatedContentService ReplicatedContentService { get; set; }
        public static ICultureService CultureService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isImperial = CultureService?.GetCountryPreference() == "US";
            double? temperature;

            if (value is Temperature temperature1)
            {
                temperature = isImperial
                    ? ((ValueWithUnit<TemperatureUnits>)temperature1.ToFahrenheit()).Value
                    : ((ValueWithUnit<TemperatureUnits>)temperature1.ToCelsius()).Value;
            }
            else
            {
                // Anything other than a Temperature, including null, is passed through
                // unformatted.
                return value;
            }

            // The parameter must be "degrees" or "accessibility"; any other value, or none, makes
            // the converter return null.
            switch (parameter as string)
            {
                case Degrees:
                    return GetDegrees(temperature, isImperial);

                case Accessibility:
                    return GetAccessibility(temperature, isImperial);
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private string GetDegrees(double? temperature, bool isImperial)
        {
            var degreeUnit = isImperial
                                ? "OAQ_Details_Label_TemperatureScale_Fahrenheit"
                                : "OAQ_Details_Label_TemperatureScale_Celsius";
            
            var unit = ReplicatedContentService?.GetString(degreeUnit);

            // Math.Round rounds halves to even, so 22.5 shows as 22, and "N0" adds the culture's
            // group separators to large values. A missing value shows a dash. For example, 21.6 in
            // Celsius gives "22°" followed directly by the unit label.
            return $"{(temperature.HasValue ? Math.Round(temperature.Value).ToString("N0") : "—")}°{unit}";
        }

        private string GetAccessibility(double? temperature, bool isImperial)
        {
            var degreeUnit = isImperial
                                ? "OAQ_Accessibility_Label_TemperatureScale_Fahrenheit"
                                : "OAQ_Accessibility_Label_TemperatureScale_Celsius";
            
            var unit = ReplicatedContentService?.GetString(degreeUnit);

            // Unlike GetDegrees, the number is formatted with the "0" pattern, a space separates
            // the degree sign from the unit, and the unit label comes from the accessibility keys.
            return $"{(temperature.HasValue ? temperature.Value.ToString("0") : "—")}° {unit}";
        }
    }
}
