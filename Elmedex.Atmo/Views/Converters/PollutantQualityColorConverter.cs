/*
 * Maps a PollutantLevel value to a display color, best to worst.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.Atmo.Domain.Enums;
    using Xamarin.Forms;

    public class PollutantQualityColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is PollutantLevel pQ)
            {
                // Excellent is green and Poor is red. The hex colors in between are the same ones
                // PollenQualityColorConverter uses for Low, Moderate and High, so the two scales
                // stay visually aligned.
                switch (pQ)
                {
                    case PollutantLevel.Excellent:
                        return AtmoColor.Green;
                    case PollutantLevel.Fair:
                        return Color.FromHex("#AAD873");
                    case PollutantLevel.Moderate:
                        return Color.FromHex("#E8D466");
                    case PollutantLevel.Low:
                        return Color.FromHex("#FF9F43");
                    case PollutantLevel.Poor:
                        return AtmoColor.Red;
                    // Unlisted levels fall through to the light hex color below, which is also
                    // returned for null or a non-PollutantLevel value.
                    default:
                        break;
                }
            }
            return Color.FromHex("#E9E9E9");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
