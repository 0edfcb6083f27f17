/*
 * Builds the file name of a filter status image from status enums. Each filter status becomes one
 * letter: G for normal, O for near end of life, R for end of life, or a caller-chosen letter
 * otherwise. FromStatus repeats one letter three times. FromStatuses joins a letter for the
 * prefilter, one for HEPA and one for carbon, in that order. Both methods only format a string and
 * never check that an image with that name exists.
 */
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo {
    public class FiltersImageHelper {

        /// <summary>
        /// Converts a pre-filter, HEPA, or carbon filter status into its composite image.
        /// </summary>
        public static string FromStatus(FilterStatus filterStatus, char uninstalled = 'U') {
            // Unknown, Uninstalled and any unlisted value all fall to the uninstalled letter,
            // which defaults to 'U'.
            char status;
            switch (filterStatus) {
                case FilterStatus.Good:
                    status = 'G';
                    break;
                case FilterStatus.Warning:
                    status = 'O';
                    break;
                case FilterStatus.Replace:
                    status = 'R';
                    break;
                case FilterStatus.Unknown:
                case FilterStatus.Missing:
                default:
                    status = uninstalled;
                    break;


            }
            // The same letter fills all three positions; for example, NearEndOfLife gives
            // "Filters_OOO.png", and Uninstalled with the default gives "Filters_UUU.png".
            return string.Format("Filters_{0}{1}{2}.png", status, status, status);
        }


        /// <summary>
        /// Converts the pre-filter, HEPA, and carbon filter statuses into a composite image name.
        /// </summary>
        public static string FromStatuses(PrefilterStatus prefilterStatus, 
                                    FilterStatus hepaFilterStatus, FilterStatus carbonFilterStatus, 
                                    char uninstalled = 'U') {

            // The prefilter has only two outcomes: Normal gives G and every other value gives R.
            // It never yields O or the uninstalled letter, so an uninstalled prefilter still shows
            // R.
            char prefilterStatusAbbreviation;
            switch (prefilterStatus) {
                case PrefilterStatus.Good:
                    prefilterStatusAbbreviation = 'G';
                    break;
                default:
                    prefilterStatusAbbreviation = 'R';
                    break;
            }            

            // The HEPA and carbon switches use the same mapping as FromStatus, so a change to one
            // letter rule must be made in all three switches.
            char hepaStatusAbbreviation;
            switch (hepaFilterStatus) {
                case FilterStatus.Good:
                    hepaStatusAbbreviation = 'G';
                    break;
                case FilterStatus.Warning:
                    hepaStatusAbbreviation = 'O';
                    break;
                case FilterStatus.Replace:
                    hepaStatusAbbreviation = 'R';
                    break;
                case FilterStatus.Unknown:
                case FilterStatus.Missing:
                default:
                    hepaStatusAbbreviation = uninstalled;
                    break;
            }
            char carbonStatusAbbreviation;
            switch (carbonFilterStatus) {
                case FilterStatus.Good:
                    carbonStatusAbbreviation = 'G';
                    break;
                case FilterStatus.Warning:
                    carbonStatusAbbreviation = 'O';
                    break;
                case FilterStatus.Replace:
                    carbonStatusAbbreviation = 'R';
                    break;
                case FilterStatus.Unknown:
                case FilterStatus.Missing:
                default:
                    carbonStatusAbbreviation = uninstalled;
                    break;
            }

            // Position order is prefilter, HEPA, carbon; for example, a Normal prefilter, an
            // EndOfLife HEPA filter and an Uninstalled carbon filter with the default letter give
            // "Filters_GRU.png".
            return string.Format("Filters_{0}{1}{2}.png", prefilterStatusAbbreviation, hepaStatusAbbreviation, carbonStatusAbbreviation);
        }
    }
}
