/*
 * Turns a bound URI string into an image source loaded from that address; null, non-string or
 * empty values give null, and converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Converters
{
    public class UriImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string uriString = value as string;
            ImageSource imageSource = null;
            if (!string.IsNullOrEmpty(uriString))
            {
                // A string that is not an absolute URI, including whitespace, makes the Uri
                // constructor throw UriFormatException here, during binding.
                imageSource = ImageSource.FromUri(new Uri(uriString));
            }
            return imageSource;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
