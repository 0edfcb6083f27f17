using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    public class BlueWeatherImage : Image
    {
        public static readonly BindableProperty IsDayTimeProperty = BindableProperty.Create("IsDayTime", typeof(bool), typeof(BlueWeatherImage), true,
                                                                                            propertyChanged: OnValueChanged);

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
            if (img.IsSmall)
            {
                img.WidthRequest  = 16;
                img.HeightRequest = 16;
            }

            img.Source = GetImageSource(img.IconCode, img.IsSmall, img.IsDayTime);
        }

        private static string GetImageSource(WeatherIconCode? iconCode, bool isSmall, bool isDayTime)
        {
            var result = "";

            var format = isSmall ? ".png" : "_Big.png";

            if (iconCode != null)
                switch (iconCode)
                {
                    case WeatherIconCode.IconTypeMostlyClearSunny:
                    case WeatherIconCode.IconTypeSunny:
                        result = isDayTime ? "ClearDay" : "NightClear";
                        break;
                    case WeatherIconCode.IconTypePartlySunnyFewShowers:
                    case WeatherIconCode.IconTypePartlySunnyScatteredShowers:
                    case WeatherIconCode.IconTypeMostlyClearScatteredShowers:
                    case WeatherIconCode.IconTypeSunnyShowers:
                        result = isDayTime ? "PartlyClearDay" : "PartlyClearNight";
                        break;
                    case WeatherIconCode.IconTypePartlyCloudyPm:
                    case WeatherIconCode.IconTypePartlyCloudyAm:
                    case WeatherIconCode.IconTypePartlyCloudy:
                        result = isDayTime ? "PartlyCloudyDay" : "PartlyCloudyNight";
                        break;
                    case WeatherIconCode.IconTypePartlyCloudyThunderstormsPm:
                    case WeatherIconCode.IconTypePartlyCloudyThunderstormsAm:
                    case WeatherIconCode.IconTypeMostlyClearThunderstorms:
                    case WeatherIconCode.IconTypeThunderstorms:
                        result = "ThunderstormsLight";
                        break;
                    case WeatherIconCode.IconTypeHazeSunPm:
                    case WeatherIconCode.IconTypeHazeSunAm:
                    case WeatherIconCode.IconTypeHaze:
                        result = "Hazy";
                        break;
                    case WeatherIconCode.IconTypeFog:
                    case WeatherIconCode.IconTypeFogSunPm:
                    case WeatherIconCode.IconTypeFogSunAm:
                        result = "Fog";
                        break;
                    case WeatherIconCode.IconTypeCloudOvercast:
                    case WeatherIconCode.IconTypeCloudOvercast1:
                    case WeatherIconCode.IconTypeOvercast:
                    case WeatherIconCode.IconTypeCloudOvercast2:
                        result = "Overcast";
                        break;
                    case WeatherIconCode.IconTypeFewShowers:
                    case WeatherIconCode.IconTypeScatteredShowers:
                        result = "RainLight";
                        break;
                    case WeatherIconCode.IconTypeFewSnowShowers:
                    case WeatherIconCode.IconTypeScatteredSnowShowers:
                        result = "SnowLight";
                        break;
                    case WeatherIconCode.IconTypeShowers:
                        result = "RainHeavy";
                        break;
                    case WeatherIconCode.IconTypeSnowShowers:
                    case WeatherIconCode.IconTypeHeavySnowShowers:
                        result = "SnowHeavy";
                        break;
                    case WeatherIconCode.IconTypeHeavyShowersThunderstorms:
                    case WeatherIconCode.IconTypeHeavySnowShowersThunderstorms:
                        result = "ThunderstormsHeavy";
                        break;
                    case WeatherIconCode.IconTypeSnow:
                    case WeatherIconCode.IconTypeLightSleet:
                    case WeatherIconCode.IconTypeSmokeShowerSunPm:
                    case WeatherIconCode.IconTypeSmokeShowerSunAm:
                        result = "RainSnow";
                        break;
                }

            return result + format;
        }
    }
}
