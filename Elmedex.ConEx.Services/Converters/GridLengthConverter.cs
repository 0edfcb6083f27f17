/*
 * Maps a number to a star-sized grid length and back, so a bound double sets a proportional row or
 * column share.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Converters
{
    public class GridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Value must be a boxed double; anything else, such as a boxed int or null, throws
            // here.
            var doubleValue = (double)value;
            return new GridLength(doubleValue, GridUnitType.Star);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((GridLength)value).Value;
        }
    }
}
