/*
 * A temperature in C or F, converted with the 5/9 ratio and a 32-degree offset.
 */
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class Temperature : ValueWithUnit<TemperatureUnits>
    {
        private const double ConversionRatio = 5.0 / 9.0;

        public Temperature()
        {

        }

        public Temperature(double value, TemperatureUnits unit)
        {
            this.Value = value;
            this.Unit = unit;
        }

        public Temperature ToFahrenheit()
        {
            if (this.Unit == TemperatureUnits.F)
            {
                return this;
            }

            // Dividing by 5/9 equals multiplying by 9/5: 20 C becomes 20 × 1.8 + 32 = 68 F.
            return new Temperature(this.Value / ConversionRatio + 32, TemperatureUnits.F);

        }

        public Temperature ToCelsius()
        {
            if (this.Unit == TemperatureUnits.C)
            {
                return this;
            }

            // Any unit other than C is read as Fahrenheit: 68 F becomes (68 − 32) × 5/9 = 20 C.
            return new Temperature((this.Value - 32) * ConversionRatio, TemperatureUnits.C);
        }

    }
}
