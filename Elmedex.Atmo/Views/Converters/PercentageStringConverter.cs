/*
 * Formats a number as a whole percentage with spaces removed. When the value cannot be read as a
 * number, it falls back to a localized no-data label.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.ConEx.Services.Persistence;
    using Xamarin.Forms;

    public class PercentageStringConverter : IValueConverter
    {
        /// <summary>
        /// This must be assigned before conversions need the no-data text. If it is unset, the
        /// fallback returns null.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double number;
            switch (value)
            {
                case double num:
                    number = num;
                    break;
                default:
                    // A null value gives a null string here, which fails to parse and so reaches
                    // the no-data branch.
                    if (!Double.TryParse(value?.ToString(), out number))
                    {
                        return ReplicatedContentService?.GetString("Label_No_Data");
                    }
                    break;
            }

            // P0 multiplies by 100 and rounds to no decimals using the binding culture. For
            // example, 0.456 becomes "46%". The Replace strips the space some cultures put before
            // the percent sign.
            return String.Format(culture, "{0:P0}", number).Replace(" ", "");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
