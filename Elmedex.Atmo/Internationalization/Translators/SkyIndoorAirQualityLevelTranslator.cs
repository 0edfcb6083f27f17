/*
 * Turns a numeric indoor air-quality level into one of six localized dust-level labels, and works
 * as a binding converter that hands back unchanged any value it cannot read as a double.
 */
using System;
using System.Globalization;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Internationalization.Translators
{
    public class SkyIndoorAirQualityLevelTranslator : ITranslator<double>, IValueConverter
    {
        public static SkyIndoorAirQualityLevelTranslator Instance { get; private set; }
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        static SkyIndoorAirQualityLevelTranslator()
        {
            Instance = new SkyIndoorAirQualityLevelTranslator();
        }

        /// <summary>
        /// Thresholds are tested from the highest down, so each label covers a half-open band: 5
        /// and above Bad, [4,5) Poor, [3,4) Ok, [2,3) Good. For example, 3.7 fails the first two
        /// tests and returns Ok.
        /// </summary>
        public string Translate(double airQuality)
        {
            if (airQuality >= 5)
            {
                return ReplicatedContentService?.GetString("Label_DustLevel_Bad");
            }
            if (airQuality >= 4)
            {
                return ReplicatedContentService?.GetString("Label_DustLevel_Poor");
            }
            if (airQuality >= 3)
            {
                return ReplicatedContentService?.GetString("Label_DustLevel_Ok");
            }
            if (airQuality >= 2)
            {
                return ReplicatedContentService?.GetString("Label_DustLevel_Good");
            }
            // Since > 0 already covers >= 1, Great spans (0,2); zero, negative values and NaN,
            // which fails every comparison, reach Unavailable.
            if (airQuality >= 1 || airQuality > 0)
            {
                return ReplicatedContentService?.GetString("Label_DustLevel_Great");
            }

            return ReplicatedContentService?.GetString("Label_DustLevel_Unavailable");
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double airQuality;

            if (value is double value1)
            {
                airQuality = value1;
            }
            else
            {
                // Unboxing succeeds only for a boxed double, so null or another boxed type such as
                // int throws here and the original value is returned.
                try
                {
                    airQuality = (double) value;
                }
                catch
                {
                    return value;
                }
            }

            return Translate(airQuality);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
