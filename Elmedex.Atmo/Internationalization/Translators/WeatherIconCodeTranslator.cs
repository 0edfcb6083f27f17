/*
 * Turns a WeatherIconCode into either a short localized weather description or an accessibility
 * phrase for Xamarin.Forms bindings. Convert stores the converter parameter in the instance field
 * _key and calls Translate, which picks the output by that key, so a direct Translate call uses
 * the key from the last Convert on that instance. Descriptions collapse the many icon codes into a
 * handful of shared labels, while the accessibility text looks up one key per code built from the
 * enum value's name and adds it to a common prefix label.
 */
using System;
using System.Globalization;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Internationalization.Translators
{
    public class WeatherIconCodeTranslator : ITranslator<WeatherIconCode>, IValueConverter
    {
        internal const string Description = "description";
        internal const string Accessibility = "accessibility";

        /// <summary>
        /// Shared between Convert and Translate and never cleared; on the static Instance it holds
        /// whatever parameter the most recent Convert passed.
        /// </summary>
        private string _key;

        public static WeatherIconCodeTranslator Instance { get; private set; }
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        static WeatherIconCodeTranslator()
        {
            Instance = new WeatherIconCodeTranslator();
        }

        public string Translate(WeatherIconCode iconCode)
        {
            switch (_key)
            {
                case Accessibility:
                    return GetAccessibility(iconCode);

                // Null, "description" and any unrecognised parameter all give the short
                // description.
                case Description:
                default:
                    return GetDescription(iconCode);
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not a WeatherIconCode, including null, are handed back unchanged.
            if (!(value is WeatherIconCode))
            {
                return value;
            }

            _key = parameter as string;

            return Translate((WeatherIconCode)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Can be called directly without going through _key. The per-code key comes from the enum
        /// value's name, so Overcast looks up "OAQ_Accessibility_Label_Weather_Overcast". When that
        /// lookup is null or empty, only the generic label is returned; otherwise the two are
        /// joined with a comma and a space.
        /// </summary>
        public string GetAccessibility(WeatherIconCode iconCode)
        {
            var label = ReplicatedContentService?.GetString("OAQ_Accessibility_Label_Weather");
            var description = ReplicatedContentService?.GetString($"OAQ_Accessibility_Label_Weather_{iconCode}");

            return string.IsNullOrEmpty(description) ? label : $"{label}, {description}";
        }

        private string GetDescription(WeatherIconCode iconCode)
        {
            // Several groups share a label: the few-low-clouds and partly-cloudy groups both give
            // PartlyCloudy, both rain groups give Rain, the rain-and-snow mixture gives Snow, and
            // the fog codes count as MostlyCloudy.
            switch (iconCode)
            {
                /*** Clear ***/
                case WeatherIconCode.ClearCloudlessSky:
                case WeatherIconCode.ClearFewCirrus:
                case WeatherIconCode.ClearWithCirrus:
                case WeatherIconCode.ClearButHazy:
                case WeatherIconCode.ClearButHazyWithFewCirrus:
                case WeatherIconCode.ClearButHazyWithCirrus:
                    return ReplicatedContentService?.GetString("Label_WeatherClear");
                /*** Partly Sunny ***/
                case WeatherIconCode.ClearWithFewLowClouds:
                case WeatherIconCode.ClearWithFewLowCloudsAndFewCirrus:
                case WeatherIconCode.ClearWithFewLowCloudsAndCirrus:
                    return ReplicatedContentService?.GetString("Label_WeatherPartlyCloudy");
                /*** Mostly Sunny ***/
                case WeatherIconCode.PartlyCloudy:
                case WeatherIconCode.PartlyCloudyAndFewCirrus:
                case WeatherIconCode.PartlyCloudyAndCirrus:
                    return ReplicatedContentService?.GetString("Label_WeatherPartlyCloudy");
                /*** Rain - Showers/AAA ***/
                case WeatherIconCode.MixedWithShowers:
                case WeatherIconCode.OvercastWithLightRain:
                    return ReplicatedContentService?.GetString("Label_WeatherRain");
                /*** Strong or Severe Thunderstorms ***/
                case WeatherIconCode.MixedWithSomeThunderstormCloudsPossible:
                case WeatherIconCode.MixedWithFewCirrusWithSomeThunderstormCloudsPossible:
                case WeatherIconCode.MixedWithCirrusAndSomeThunderstormsCloudsPossible:
                    return ReplicatedContentService?.GetString("Label_WeatherThunderstorms");
                /*** Cloudy ***/
                case WeatherIconCode.MostlyCloudy:
                case WeatherIconCode.MostlyCloudyAndFewCirrus:
                case WeatherIconCode.MostlyCloudyAndCirrus:
                case WeatherIconCode.Overcast:
                case WeatherIconCode.FogLowStratusClouds:
                case WeatherIconCode.FogLowStratusCloudsWithFewCirrus:
                case WeatherIconCode.FogLowStratusCloudsWithCirrus:
                    return ReplicatedContentService?.GetString("Label_WeatherMostlyCloudy");
                /*** Rain - Showers/Mixed Rain and Snow - Showers/Mix to Snow ***/
                case WeatherIconCode.OvercastWithRain:
                case WeatherIconCode.OvercastWithHeavyRain:
                    return ReplicatedContentService?.GetString("Label_WeatherRain");
                /*** Rain - Poor and Mixed Rain and Snow ***/
                case WeatherIconCode.OvercastWithMixtureOfSnowAndRain:
                    return ReplicatedContentService?.GetString("Label_WeatherSnow");
                /*** Cloudy - Showers and Cloudy - AAA ***/
                case WeatherIconCode.OvercastWithSnow:
                case WeatherIconCode.OvercastWithHeavySnow:
                case WeatherIconCode.StormWithHeavySnow:
                    return ReplicatedContentService?.GetString("Label_WeatherSnow");
                /*** Cloudy - Isolated Thunderstorms and Cloudy - Scattered Thunderstorms ***/
                case WeatherIconCode.RainThunderstormsLikely:
                case WeatherIconCode.LightRainThunderstormsLikely:
                case WeatherIconCode.HeavyRainThunderstormsLikely:
                    return ReplicatedContentService?.GetString("Label_WeatherThunderstorms");
                /*** Raining - Snow Showers - Few, Raining - AAA and Snow Showers - AAA ***/
                case WeatherIconCode.MixedWithSnowShowers:
                case WeatherIconCode.OvercastWithLightSnow:
                    return ReplicatedContentService?.GetString("Label_WeatherSnowShower");
                // Codes not listed return an empty string without a lookup; listed codes return
                // null instead while ReplicatedContentService is unset.
                default:
                    return string.Empty;
            }
        }
    }
}
