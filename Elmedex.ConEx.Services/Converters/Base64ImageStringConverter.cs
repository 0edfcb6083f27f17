/*
 * Turns a bound base64 string into an image source; null, non-string or empty values give null,
 * and converting back is not supported.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Converters
{
    public class Base64ImageStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string base64String = value as string;
            ImageSource imageSource = null;
            if (!string.IsNullOrEmpty(base64String))
            {
                // Decoding happens inside the stream factory, so malformed base64 throws
                // FormatException only when the image is loaded, not during binding.
                imageSource = ImageSource.FromStream(() => new MemoryStream(System.Convert.FromBase64String(base64String)));
            }
            return imageSource;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
