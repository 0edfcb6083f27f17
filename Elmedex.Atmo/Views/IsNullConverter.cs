/*
 * Turns a bound value into a bool that is true when the value is null or an empty string, or the
 * reverse when the parameter is Invert; binding back always throws.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class IsNullConverter : IValueConverter
    {
        internal const string Invert = "invert"; // Using const for something that will not change and can be inlined by the compiler

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a string parameter equal to "invert" inverts the result; any other parameter,
            // including null or a non-string, leaves it as is.
            var shouldInvert = parameter as string == Invert;
            var isNull = false;

            if (value is string)
            {
                // Whitespace is not empty, so " " gives false.
                isNull |= string.IsNullOrEmpty(value as string);
            }

            isNull |= value == null;

            return shouldInvert ? !isNull : isNull;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException("IsNullConverter can only be used OneWay.");
        }
    }
}
