/*
 * Reports whether a bound number is at least a minimum given as the converter parameter, either a
 * double or a string that is parsed as one, with 0 as the minimum otherwise.
 */
namespace Elmedex.Atmo.Views
{
    using System;
    using System.Globalization;

    using Xamarin.Forms;

    public class MinimumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var val = System.Convert.ToDouble(value);
                var minimum = 0.0d;
                // If the string fails to parse, the minimum stays 0. For example, a value of 12
                // with the parameter "10" gives true, and with "abc" it also gives true.
                if ((parameter is string) && !double.TryParse(parameter as string, out minimum))
                {
                    minimum = 0.0d;
                }

                if (parameter is double)
                {
                    minimum = (double)parameter;
                }

                return val >= minimum;
            }
            catch
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
