/*
 * Maps an AirQuality value to a Xamarin.Forms Color for a binding, running from AtmoColor.Green
 * for Excellent, through fixed hex shades for Fair, Moderate and Low, to AtmoColor.Red for Poor.
 * Values that are not an AirQuality, including null, and enum values with no case all get the same
 * fallback colour.
 */
using System;
using System.Globalization;
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Converters
{
    using AirQuality = Elmedex.Atmo.Domain.Enums.AirQuality;

    public class AirQualityColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The type pattern fails for null and for any other boxed type, so those skip the
            // switch and reach the fallback.
            if (value is AirQuality airQuality)
            {
                switch (airQuality)
                {
                    case AirQuality.Excellent:
                        return AtmoColor.Green;
                    case AirQuality.Fair:
                        return Color.FromHex("#AAD873");
                    case AirQuality.Moderate:
                        return Color.FromHex("#E8D466");
                    case AirQuality.Low:
                        return Color.FromHex("#FF9F43");
                    case AirQuality.Poor:
                        return AtmoColor.Red;
                }
            }

            // Reached by unmatched enum values as well as non-AirQuality input.
            return Color.FromHex("#E9E9E9");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws, so bindings using this converter must be one-way.
            throw new NotImplementedException();
        }
    }
}
