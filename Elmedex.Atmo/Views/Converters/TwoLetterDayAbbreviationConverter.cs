/*
 * Expands a day-letter string into localized two-letter day abbreviations separated by commas. The
 * letters are U, M, T, W, R, F and S, Sunday through Saturday, as the label keys show.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Elmedex.ConEx.Services.Persistence;
    using Xamarin.Forms;

    public class TwoLetterDayAbbreviationConverter : IValueConverter
    {
        /// <summary>
        /// This must be assigned before conversion; every recognized letter looks up a label
        /// without a null check.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws here. Letters are handled in the order given, and duplicates
            // repeat their label.
            char[] days = value.ToString().ToCharArray();

            string outputDays = null;

            // For example, "MWF" gives the Monday, Wednesday and Friday labels as "A, B, C". An
            // empty string returns null.
            for (int i = 0; i < days.Length; i++)
            {
                switch (days[i])
                {
                    case 'M':
                        string dayM = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Monday");
                        outputDays += dayM;
                        // The separator depends only on position. An unrecognized trailing letter,
                        // as in "MX", leaves the Monday label followed by ", ".
                        if (i < days.Length - 1)
                        {
                            outputDays += ", ";
                        }

                        break;
                    case 'T':
                        string dayT = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Tuesday");
                        outputDays += dayT;
                        if (i < days.Length - 1)
                        {
                            outputDays += ", ";
                        }

                        break;
                    case 'W':
                        string dayW = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Wednesday");
                        outputDays += dayW;
                        if (i < days.Length - 1)
                        {
                            outputDays += ", ";
                        }

                        break;
                    case 'R':
                        string dayTh = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Thursday");
                        outputDays += dayTh;
                        if (i < days.Length - 1)
                        {
                            outputDays += ", ";
                        }

                        break;
                    case 'F':
                        string dayF = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Friday");
                        outputDays += dayF;
                        if (i < days.Length - 1)
                        {
                            outputDays += ", ";
                        }

                        break;
                    case 'S':
                        string daySa = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Saturday");
                        outputDays += daySa;
                        if (i < days.Length - 1)
                        {
                            outputDays += ", ";
                        }

                        break;
                    case 'U':
                        string daySu = ReplicatedContentService.GetString("Label_Two_Letter_Abbreviation_Sunday");
                        outputDays += daySu;
                        if (i < days.Length - 1)
                        {
                            outputDays += ", ";
                        }

                        break;
                    // Unrecognized characters add no label, but a separator already appended for
                    // the letter before them remains.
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
