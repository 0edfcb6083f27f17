/*
 * Turns a schedule's day-letter string into a short localized summary. The letters are U, M, T, W,
 * R, F and S, Sunday through Saturday, as the label keys show. The converter parameter must be the
 * Label being bound, and its BindingContext must be a ScheduleStatusViewModel with a Schedule.
 * Otherwise the value comes back unchanged, or empty for a non-bindable parameter. Three exact
 * strings map to whole-group labels. Any other string is spelled out day by day with space
 * separators.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.ConEx.Services.Persistence;
    using Elmedex.Atmo.ViewModels.Unit;
    using Xamarin.Forms;

    public class ScheduleSummaryDayConverter : IValueConverter
    {
        /// <summary>
        /// This must be assigned before a conversion reaches the day lookups; it is used without a
        /// null check.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null parameter that is not a BindableObject yields an empty string. A null
            // parameter, or a bindable object that is not a Label, returns the value as is.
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
                // A BindingContext of another type makes the cast throw, and the catch below turns
                // that into an unchanged value.
                if (((ScheduleStatusViewModel)viewModel.BindingContext)?.Schedule == null)
                {
                    return value;
                }
            }
            catch (Exception)
            {
                return value;
            }

            // value must be non-null from here on.
            string scheduleDayString = value.ToString();

            // The matches are exact and order-sensitive. "US" becomes the weekends label, but "SU"
            // is not matched here and falls through to the per-letter output.
            if (scheduleDayString.Equals("US"))
            {
                return ReplicatedContentService.GetString("Label_Schedule_Summary_Weekends");
            }

            if (scheduleDayString.Equals("MTWRF"))
            {
                return ReplicatedContentService.GetString("Label_Schedule_Summary_Weekdays");
            }

            if (scheduleDayString.Equals("UMTWRFS"))
            {
                return ReplicatedContentService.GetString("Label_Schedule_Summary_Everyday");
            }

            char[] days = scheduleDayString.ToCharArray();
            string outputDays = null;

            // if the days chosen are Tuesday and Thursday, then use the abbreviated one-letter days
            bool dayMatch1 = false;
            // Saturday and Sunday get the same treatment as Tuesday and Thursday: one-letter forms
            // only when both S and U are present.
            bool dayMatch2 = false;
            if (scheduleDayString.Contains("T") && scheduleDayString.Contains("R"))
            {
                dayMatch1 = true;
            }

            if (scheduleDayString.Contains("S") && scheduleDayString.Contains("U"))
            {
                dayMatch2 = true;
            }

            // Each separator depends only on position, not on whether a later letter is
            // recognized. So "MX" yields the Monday label followed by a trailing space, and an
            // empty string returns null.
            for (int i = 0; i < days.Length; i++)
            {
                switch (days[i])
                {
                    // Monday, Wednesday and Friday always use one-letter abbreviations.
                    case 'M':
                        string dayM = ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Monday");
                        outputDays += dayM;
                        if (i < days.Length - 1)
                        {
                            outputDays += " ";
                        }
                        break;
                    case 'T':
                        string dayT;
                        // For example, "TR" gives the one-letter Tuesday and Thursday labels,
                        // while "MTW" gives one-letter Monday, two-letter Tuesday and one-letter
                        // Wednesday.
                        if (dayMatch1)
                        {
                            dayT = ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Tuesday");
                        }
                        else
                        {
                            dayT = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Tuesday");
                        }
                        outputDays += dayT;
                        if (i < days.Length - 1)
                        {
                            outputDays += " ";
                        }
                        break;
                    case 'W':
                        string dayW = ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Wednesday");
                        outputDays += dayW;
                        if (i < days.Length - 1)
                        {
                            outputDays += " ";
                        }
                        break;
                    case 'R':
                        string dayTh;
                        if (dayMatch1)
                        {
                            dayTh = ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Thursday");
                        }
                        else
                        {
                            dayTh = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Thursday");
                        }
                        outputDays += dayTh;
                        if (i < days.Length - 1)
                        {
                            outputDays += " ";
                        }
                        break;
                    case 'F':
                        string dayF = ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Friday");
                        outputDays += dayF;
                        if (i < days.Length - 1)
                        {
                            outputDays += " ";
                        }
                        break;
                    case 'S':
                        string daySa;
                        if (dayMatch2)
                        {
                            daySa = ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Saturday");
                        }
                        else
                        {
                            daySa = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Saturday");
                        }
                        outputDays += daySa;
                        if (i < days.Length - 1)
                        {
                            outputDays += " ";
                        }
                        break;
                    case 'U':
                        string daySu;
                        if (dayMatch2)
                        {
                            daySu = ReplicatedContentService.GetString("Label_One_Letter_Abbreviation_Sunday");
                        }
                        else
                        {
                            daySu = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Sunday");
                        }
                        outputDays += daySu;
                        if (i < days.Length - 1)
                        {
                            outputDays += " ";
                        }
                        break;
                    default:
                        break;
                }
            }

            return outputDays;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
