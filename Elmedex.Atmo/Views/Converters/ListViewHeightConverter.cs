/*
 * Computes a list height as item count times row height, parsing both numbers from the ToString of
 * the bound value and the converter parameter.
 */
using Xamarin.Forms;
using System;
using System.Globalization;

namespace Elmedex.Atmo.Views.Converters
{
    public class ListViewHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int count;
            // A null or unparsable count falls back to one row.
            if (!Int32.TryParse(value?.ToString(), out count))
            {
                count = 1;
            }

            int height;
            if (!Int32.TryParse(parameter?.ToString(), out height))
            {
                // Default row height when no numeric parameter is given.
                height = 44;
            }

            if (Device.RuntimePlatform == "Android")
            {
                // Android rows get 2 extra units each: with count 3 and no parameter, Android
                // yields 3 × 46 = 138, other platforms 132.
                height += 2;
            }

            return count * height;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
