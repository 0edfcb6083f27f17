/*
 * Formats a count of seconds as a whole number of hours followed by an hours label, and shows a
 * no-data label for input that is not a whole number. Both labels come from the static
 * ReplicatedContentService.
 */
using System;
using System.Globalization;

using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class SecondsToHoursConverter : IValueConverter
    {
        /// <summary>
        /// Static and set from outside. While it is null, the no-data result is null and the hours
        /// text ends in a bare space.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            long asLong;

            if (value is long)
            {
                asLong = (long) value;
            }
            else if (!long.TryParse(value?.ToString(), out asLong))
            {
                // Null, or text such as "1.5", lands here. An int value passes, because its text
                // parses as a long.
                return ReplicatedContentService?.GetString("Label_No_Data");
            }

            // N0 uses the culture's group separator, so 36000000 seconds becomes 10000 hours and
            // is shown as "10,000" in en-US.
            var hours = (double)asLong / 60 / 60;
            return string.Format("{0} {1}", hours.ToString("N0", culture), ReplicatedContentService?.GetString("Label_Hours"));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
