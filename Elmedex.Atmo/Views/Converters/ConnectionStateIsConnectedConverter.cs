/*
 * Converts a ConnectionState to a bool that is true only for ConnectionState.Connected, so bool
 * properties can bind to the connection state.
 */
using System;
using System.Globalization;
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Converters
{
    public class ConnectionStateIsConnectedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ConnectionState connectionState)
            {
                return connectionState == ConnectionState.Connected;
            }
            // Null or any non-ConnectionState value counts as not connected.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
