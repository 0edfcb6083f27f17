/*
 * Turns a schedule's start and end times into a localized 12-hour range like "9:00 - 11:30AM". It
 * applies the same converter-parameter guards as ScheduleSummaryDayConverter. The value must be
 * ten characters: start and end back to back, each as two-digit-hour colon minutes. The start
 * shows its AM/PM label only when the two times fall in different halves of the day. The end
 * always shows it.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.ConEx.Services.Persistence;
    using Elmedex.Atmo.ViewModels.Unit;
    using Xamarin.Forms;

    public class ScheduleSummaryTimeConverter : IValueConverter
    {
        /// <summary>
        /// This must be set before any time is formatted; the AM and PM lookups do not check for
        /// null.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null && !(parameter is BindableObject))
            {
                return string.Empty;
            }

            if (!(parameter is Label viewModel))
            {
                return value;
            }

            try
            {
                if (((ScheduleStatusViewModel)viewModel.BindingContext)?.Schedule == null)
                {
                    return value;
                }
            }
            catch (Exception)
            {
                return value;
            }

            // Inputs shorter than ten characters make Substring throw, and non-digit hours make
            // int.Parse throw.
            string timeString = value.ToString();

            // These "AM"/"PM" results are fixed strings used only for the comparison. The
            // displayed labels come from the content service.
            string startMeridian = DetermineMeridian(timeString.Substring(0, 2));
            string endMeridian = DetermineMeridian(timeString.Substring(5, 2));

            string startTime;
            // For example, "09:0011:30" gives "9:00 - 11:30" plus the AM label, while "08:0017:30"
            // gives "8:00" plus AM, then " - 5:30" plus PM.
            if ((startMeridian == "AM" && endMeridian == "AM") ||
                (startMeridian == "PM" && endMeridian == "PM"))
            {
                startTime = DetermineDisplayTime(timeString.Substring(0, 5), false);
            }
            else
            {
                startTime = DetermineDisplayTime(timeString.Substring(0, 5), true);
            }

            string endTime = DetermineDisplayTime(timeString.Substring(5, 5), true);

            return startTime + " - " + endTime;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The text before the colon is parsed as a 24-hour hour. The text after it is kept
        /// verbatim. Any localized meridian is appended with no space.
        /// </summary>
        private string DetermineDisplayTime(string time, bool addMeridian)
        {
            string returnTime;
            string minutes = time.Split(':')[0];
            string seconds = time.Split(':')[1];

            int hour = int.Parse(minutes);

            // The modulo maps 0 and 12 to 0, which is shown as 12. For example, "00:15" gives
            // "12:15" with the AM label and "12:45" gives "12:45" with the PM label.
            int display = hour % 12;

            if (display == 0)
            {
                returnTime = 12.ToString();
            }
            else
            {
                returnTime = display.ToString();
            }

            if (addMeridian)
            {
                string meridian;
                if (hour < 12)
                {
                    meridian = ReplicatedContentService.GetString("Label_AM");
                }
                else
                {
                    meridian = ReplicatedContentService.GetString("Label_PM");
                }

                returnTime = returnTime + ":" + seconds + meridian;
            }
            else
            {
                returnTime = returnTime + ":" + seconds;
            }

            return returnTime;
        }

        private string DetermineMeridian(string twentyFourHourTime)
        {
            string meridian;
            if (int.Parse(twentyFourHourTime) < 12)
            {
                meridian = "AM";
            }
            else
            {
                meridian = "PM";
            }

            return meridian;
        }
    }
}
