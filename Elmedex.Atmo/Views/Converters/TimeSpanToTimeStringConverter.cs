/*
 * Formats a time-of-day TimeSpan using the current culture's long time pattern with its seconds
 * removed.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class TimeSpanToTimeStringConverter : IValueConverter
    {
        /// <summary>
        /// One shared instance is exposed for static references from markup or code.
        /// </summary>
        public static TimeSpanToTimeStringConverter Instance = new TimeSpanToTimeStringConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws on null or on any type other than TimeSpan.
            var timeSpan = (TimeSpan)value;

            // Adding the span to DateTime.MinValue yields a date with that time of day. Spans of a
            // day or more roll into later days and show only the remaining time. Negative spans
            // throw.
            var dateTime = DateTime.MinValue + timeSpan;

            // localized format pattern for "07:00 PM" format
            var timeStringFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Replace(":ss", string.Empty).Replace(":s", string.Empty);

            return dateTime.ToString(timeStringFormat);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("TimeSpanToTimeStringConverter.ConvertBack");
        }
    }
}
