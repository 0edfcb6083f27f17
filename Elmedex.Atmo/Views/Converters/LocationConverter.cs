/*
 * Formats a Location as text through its ToString overload that takes the LocationTranslator
 * singleton.
 */
using System;
using System.Globalization;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Internationalization;
using Xamarin.Forms;
using Elmedex.ConEx.Domain.Internationalization;

namespace Elmedex.Atmo.Views.Converters
{
    public class LocationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Any exception here, for instance from a value that is not a Location, is
                // swallowed and the binding gets null.
                return ((Location)value).ToString(Internationalization.Translators.LocationTranslator.Instance);
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Passes the target value back unchanged rather than parsing it.
            return value;
        }
    }
}
