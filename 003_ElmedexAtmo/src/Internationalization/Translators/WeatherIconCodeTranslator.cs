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

                case Description:
                default:
                    return GetDescription(iconCode);
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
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

        public string GetAccessibility(WeatherIconCode iconCode)
        {
            var label = ReplicatedContentService?.GetString("OAQ_Accessibility_Label_Weather");
            var description = ReplicatedContentService?.GetString($"OAQ_Accessibility_Label_Weather_{iconCode}");

            return string.IsNullOrEmpty(description) ? label : $"{label}, {description}";
        }

        private string GetDescription(WeatherIconCode iconCode)
        {
            switch (iconCode)
            {
                /*** Clear ***/
                case WeatherIconCode.Clear_Sunny:
                case WeatherIconCode.Clear_MostlySunny:
                    return ReplicatedContentService?.GetString("Label_WeatherClear");
                /*** Partly Sunny ***/
                case WeatherIconCode.PartlySunny_Sunny1:
                case WeatherIconCode.PartlySunny_Mostully:
                case WeatherIconCode.PartlySunny_Partially:
                case WeatherIconCode.PartlySunny_AAA:
                    return ReplicatedContentService?.GetString("Label_WeatherPartlyCloudy");
                /*** Mostly Sunny ***/
                case WeatherIconCode.MostSunny_MostSunny:
                case WeatherIconCode.MostSunny_Partially:
                case WeatherIconCode.MostSunny_AAA:
                    return ReplicatedContentService?.GetString("Label_WeatherPartlyCloudy");
                /*** Rain - Showers/AAA ***/
                case WeatherIconCode.RainShowers_Scattered1:
                case WeatherIconCode.RainShowers_Scattered2:
                case WeatherIconCode.RainShowers_Few:
                case WeatherIconCode.RainShowers:
                    return ReplicatedContentService?.GetString("Label_WeatherRain");
                /*** Strong or Severe Thunderstorms ***/
                case WeatherIconCode.StrongThunderstorms_Isolated:
                case WeatherIconCode.StrongThunderstorms_Scattered:
                case WeatherIconCode.StrongThunderstorms_Widespread:
                    return ReplicatedContentService?.GetString("Label_WeatherPartlyCloudy");
                /*** Raining - Poor ***/
                case WeatherIconCode.PoorThunderstorms_Isolated:
                case WeatherIconCode.PoorThunderstorms_Scattered:
                case WeatherIconCode.PoorThunderstorms_Widespread:
                    return ReplicatedContentService?.GetString("Label_WeatherPartlyCloudy");
                /*** Cloudy ***/
                case WeatherIconCode.Cloudy_MostlyCloudy:
                case WeatherIconCode.Cloudy_Partially:
                case WeatherIconCode.Cloudy_Scatterd:
                case WeatherIconCode.Cloudy_AAA:
                    return ReplicatedContentService?.GetString("Label_WeatherMostlyCloudy");
                /*** Rain - Showers/Mixed Rain and Snow - Showers/Mix to Snow ***/
                case WeatherIconCode.RainShowers_Mixed_Rain_and_Snow_Showers:
                case WeatherIconCode.RainShowers_Mixed_Snow_to_Rain_Showers:
                    return ReplicatedContentService?.GetString("Label_WeatherRain");
                /*** Rain - Poor and Mixed Rain and Snow ***/
                case WeatherIconCode.PoorThunderstorms_Mixed_Rain_and_Snow:
                case WeatherIconCode.PoorThunderstorms_Mix_to_Snow:
                    return ReplicatedContentService?.GetString("Label_WeatherSnow");
                /*** Poor Thunderstorms - Isolated ***/
                case WeatherIconCode.PoorThunderstorms_Isolated2:
                    return ReplicatedContentService?.GetString("Label_WeatherRain");
                /*** Cloudy - Showers and Cloudy - AAA ***/
                case WeatherIconCode.Cloudy_Showers:
                case WeatherIconCode.Cloudy_AAA2:
                    return ReplicatedContentService?.GetString("Label_WeatherSnow");
                /*** Cloudy - Isolated Thunderstorms and Cloudy - Scattered Thunderstorms ***/
                case WeatherIconCode.Cloudy_Isolated_Thunderstorms:
                case WeatherIconCode.Cloudy_Scattered_Thunderstorms:
                    return ReplicatedContentService?.GetString("Label_WeatherThunderstorms");
                /*** Raining - Snow Showers - Few, Raining - AAA and Snow Showers - AAA ***/
                case WeatherIconCode.Cloudy_Snow_Showers_Few2:
                case WeatherIconCode.Cloudy_AAA3:
                case WeatherIconCode.Showers_AAA:
                    return ReplicatedContentService?.GetString("Label_WeatherSnowShower");
                default:
                    return string.Empty;
            }
        }
    }
}
