/*
 * Reads the two-digit month at character positions 4–5 of a time string and returns the matching
 * localized month name from the static ReplicatedContentService. For example "202403" yields "03"
 * and the March label. Every failure path, whether bad input, an unknown month or an exception,
 * returns null instead of throwing.
 */
using System;
using System.Globalization;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Converters
{
    public class MonthlySummaryMonthConverter : IValueConverter
    {
        /// <summary>
        /// Static and shared by every instance; it must be assigned before use, though a missing
        /// service here ends in null from the catch rather than an exception.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Rejects non-strings, null, empty strings and anything shorter than six characters,
            // which guarantees that the Substring below stays in range.
            if (!(value is string timeString) || string.IsNullOrEmpty(timeString) || timeString?.Length < 6)
            {
                return null;
            }

            try
            {
                // Takes two characters starting at index 4: for "20241105" that is "11", giving
                // November.
                var dateString = timeString.Substring(4, 2);
                // Only the exact strings "01" to "12" match; "13", "00" or " 3" fall through to
                // null.
                switch (dateString)
                {
                    case "01":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_January");
                    case "02":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_February");
                    case "03":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_March");
                    case "04":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_April");
                    case "05":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_May");
                    case "06":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_June");
                    case "07":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_July");
                    case "08":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_August");
                    case "09":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_September");
                    case "10":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_October");
                    case "11":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_November");
                    case "12":
                        return ReplicatedContentService.GetString("Label_MonthlySummary_December");
                }
            }
            catch { }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only.
            throw new NotSupportedException();
        }
    }
}
