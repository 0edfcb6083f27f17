/*
 * Converts a 24-hour "hour:minutes" string into 12-hour text followed by a space and a localized
 * AM or PM label.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.ConEx.Services.Persistence;
    using Xamarin.Forms;

    public class TimeConverter : IValueConverter
    {
        /// <summary>
        /// This must be set before use; the meridian lookups have no null check.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws here. A string without a colon makes the Split index fail.
            string timeString = value.ToString();

            string minutes = timeString.Split(':')[0];
            // Only the segment right after the first colon is kept, so "19:05:30" becomes "7:05
            // PM" and the seconds are dropped.
            string seconds = timeString.Split(':')[1];

            string meridian;
            int hour = int.Parse(minutes);
            if (hour < 12)
            {
                meridian = ReplicatedContentService.GetString("Label_AM");
            }
            else
            {
                meridian = ReplicatedContentService.GetString("Label_PM");
            }

            // Hours 0 and 12 both reduce to 0 and display as 12. The meridian has already been
            // chosen from the unreduced hour.
            hour = hour % 12;

            string time;
            if (hour == 0)
            {
                time = 12.ToString() + ":" + seconds;
            }
            else
            {
                time = hour.ToString() + ":" + seconds;
            }

            time = time + " " + meridian;

            return time;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
