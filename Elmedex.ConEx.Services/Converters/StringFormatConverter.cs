/*
 * Formats a bound value using the converter parameter as a composite format string and the binding
 * culture; converting back passes the value through untouched.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Converters
{
    public class StringFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var format = parameter as string;
            if (format == null)
            {
                return value;
            }

            // An object array is spread as separate arguments, so format "{0} of {1}" with {2, 5}
            // gives "2 of 5".
            if (value is object[])
            {
                return string.Format(culture, format, value as object[]);
            }

            return string.Format(culture, format, value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
