/*
 * Maps a PollenQuality value to a display color.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.Atmo.Domain.Enums;
    using Xamarin.Forms;

    public class PollenQualityColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // None and VeryLow share green. Low, Moderate and High use fixed hex colors that match
            // the Fair, Moderate and Low entries in PollutantQualityColorConverter. VeryHigh is
            // red.
            if (value is PollenQuality pQ)
            {
                switch (pQ)
                {
                    case PollenQuality.None:
                        return AtmoColor.Green;
                    case PollenQuality.VeryLow:
                        return AtmoColor.Green;
                    case PollenQuality.Low:
                        return Color.FromHex("#AAD873");
                    case PollenQuality.Moderate:
                        return Color.FromHex("#E8D466");
                    case PollenQuality.High:
                        return Color.FromHex("#FF9F43");
                    case PollenQuality.VeryHigh:
                        return AtmoColor.Red;
                    // Unavailable, any unlisted enum value and any non-PollenQuality input all end
                    // up gray.
                    case PollenQuality.Unavailable:
                        return AtmoColor.Gray2;
                    default:
                        return AtmoColor.Gray2;
                }
            }
            return AtmoColor.Gray2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
