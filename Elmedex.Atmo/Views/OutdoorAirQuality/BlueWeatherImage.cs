/*
 * Shows a weather icon whose file name comes from three bindable properties: the icon code, day or
 * night, and small or large. A change to any of them runs OnValueChanged. That method applies the
 * small size when needed and then rebuilds Source through GetImageSource, so the image always
 * matches the latest combination of the three values.
 */
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    public class BlueWeatherImage : Image
    {
        /// <summary>
        /// Defaults to true, so day variants are chosen until a binding says otherwise.
        /// </summary>
        public static readonly BindableProperty IsDayTimeProperty = BindableProperty.Create("IsDayTime", typeof(bool), typeof(BlueWeatherImage), true,
                                                                                            propertyChanged: OnValueChanged);

        /// <summary>
        /// Nullable with no default given, so it starts as null until an icon code is bound.
        /// </summary>
        public static readonly BindableProperty IconCodeProperty = BindableProperty.Create("IconCode", typeof(WeatherIconCode?), typeof(BlueWeatherImage),
                                                                                           propertyChanged: OnValueChanged);

        public static readonly BindableProperty IsSmallProperty = BindableProperty.Create("IsSmall", typeof(bool), typeof(BlueWeatherImage), false,
                                                                                          propertyChanged: OnValueChanged);

        public bool IsDayTime
        {
            get => (bool) GetValue(IsDayTimeProperty);
            set => SetValue(IsDayTimeProperty, value);
        }

        public WeatherIconCode? IconCode
        {
            get => (WeatherIconCode?) GetValue(IconCodeProperty);
            set => SetValue(IconCodeProperty, value);
        }

        public bool IsSmall
        {
            get => (bool) GetValue(IsSmallProperty);
            set => SetValue(IsSmallProperty, value);
        }

        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BlueWeatherImage img))
                return;
            // Small icons get a fixed 16×16 size request; for the large case this method sets no
            // size.
            if (img.IsSmall)
            {
                img.WidthRequest  = 16;
                img.HeightRequest = 16;
            }

            // The returned file name is a string, which converts implicitly to an ImageSource.
            img.Source = GetImageSource(img.IconCode, img.IsSmall, img.IsDayTime);
        }

        /// <summary>
        /// Builds the name from an icon base plus a size suffix. For example, OvercastWithRain
        /// gives "RainHeavy.png" when small and "RainHeavy_Big.png" when large. ClearCloudlessSky
        /// at night and large gives "NightClear_Big.png".
        /// </summary>
        private static string GetImageSource(WeatherIconCode? iconCode, bool isSmall, bool isDayTime)
        {
            // Stays unchanged when iconCode is null or matches no case, so the result is then just
            // the suffix.
            var result = "";

            // Only the suffix differs between sizes; the base names are shared.
            var format = isSmall ? ".png" : "_Big.png";

            if (iconCode != null)
                switch (iconCode)
                {
                    // Only the first three groups, clear, partly clear and partly cloudy, pick
                    // different day and night icons; every later group uses one icon at any time
                    // of day.
                    case WeatherIconCode.ClearCloudlessSky:
                    case WeatherIconCode.ClearFewCirrus:
                    case WeatherIconCode.ClearWithCirrus:
                        result = isDayTime ? "ClearDay" : "NightClear";
                        break;
                    case WeatherIconCode.ClearWithFewLowClouds:
                    case WeatherIconCode.ClearWithFewLowCloudsAndFewCirrus:
                    case WeatherIconCode.ClearWithFewLowCloudsAndCirrus:
                        result = isDayTime ? "PartlyClearDay" : "PartlyClearNight";
                        break;
                    case WeatherIconCode.PartlyCloudy:
                    case WeatherIconCode.PartlyCloudyAndFewCirrus:
                    case WeatherIconCode.PartlyCloudyAndCirrus:
                        result = isDayTime ? "PartlyCloudyDay" : "PartlyCloudyNight";
                        break;
                    // The mixed-sky codes that allow thunderstorms share the light thunderstorm
                    // icon with LightRainThunderstormsLikely.
                    case WeatherIconCode.MixedWithSomeThunderstormCloudsPossible:
                    case WeatherIconCode.MixedWithFewCirrusWithSomeThunderstormCloudsPossible:
                    case WeatherIconCode.MixedWithCirrusAndSomeThunderstormsCloudsPossible:
                    case WeatherIconCode.LightRainThunderstormsLikely:
                        result = "ThunderstormsLight";
                        break;
                    case WeatherIconCode.ClearButHazy:
                    case WeatherIconCode.ClearButHazyWithFewCirrus:
                    case WeatherIconCode.ClearButHazyWithCirrus:
                        result = "Hazy";
                        break;
                    case WeatherIconCode.FogLowStratusClouds:
                    case WeatherIconCode.FogLowStratusCloudsWithFewCirrus:
                    case WeatherIconCode.FogLowStratusCloudsWithCirrus:
                        result = "Fog";
                        break;
                    // Mostly cloudy codes use the same Overcast icon as Overcast itself.
                    case WeatherIconCode.MostlyCloudy:
                    case WeatherIconCode.MostlyCloudyAndFewCirrus:
                    case WeatherIconCode.MostlyCloudyAndCirrus:
                    case WeatherIconCode.Overcast:
                        result = "Overcast";
                        break;
                    case WeatherIconCode.MixedWithShowers:
                    case WeatherIconCode.OvercastWithLightRain:
                        result = "RainLight";
                        break;
                    case WeatherIconCode.MixedWithSnowShowers:
                    case WeatherIconCode.OvercastWithLightSnow:
                        result = "SnowLight";
                        break;
                    case WeatherIconCode.OvercastWithRain:
                    case WeatherIconCode.OvercastWithHeavyRain:
                        result = "RainHeavy";
                        break;
                    case WeatherIconCode.OvercastWithSnow:
                    case WeatherIconCode.OvercastWithHeavySnow:
                        result = "SnowHeavy";
                        break;
                    // StormWithHeavySnow is grouped with the heavy thunderstorm codes, not with
                    // the snow codes.
                    case WeatherIconCode.RainThunderstormsLikely:
                    case WeatherIconCode.HeavyRainThunderstormsLikely:
                    case WeatherIconCode.StormWithHeavySnow:
                        result = "ThunderstormsHeavy";
                        break;
                    // This is the only code that maps to the mixed rain-and-snow icon.
                    case WeatherIconCode.OvercastWithMixtureOfSnowAndRain:
                        result = "RainSnow";
                        break;
                }

            return result + format;
        }
    }
}
