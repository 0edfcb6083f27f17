/*
 * Renders a Range as "minimum-maximum" text, using a localized pattern when one exists.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.ConEx.Domain.Util;
    using Range = Elmedex.ConEx.Domain.Util.Range;
    using Elmedex.ConEx.Services.Persistence;
    using Xamarin.Forms;

    public class RangeConverter : IValueConverter
    {
        /// <summary>
        /// This must be set before the first conversion of a Range; it is dereferenced without a
        /// null check.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Range range))
            {
                return null;
            }

            // The localized pattern must use {0} for the minimum and {1} for the maximum. If it is
            // empty or missing, "{0}-{1}" is used, so a range of 5 to 10 gives "5-10".
            var format = ReplicatedContentService.GetString("Label_Pollutant_NumericalRange_Format");
            if (string.IsNullOrEmpty(format))
            {
                format = "{0}-{1}";
            }

            // A string converter parameter is passed to each bound's ToString as a format. For
            // example, "0.0" turns 5 into "5.0".
            if (parameter is string str)
            {
                return string.Format(format, range.Minimum.ToString(str), range.Maximum.ToString(str));
            }

            return string.Format(format, range.Minimum, range.Maximum);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException("RangeConverter can only be used OneWay.");
        }
    }
}
