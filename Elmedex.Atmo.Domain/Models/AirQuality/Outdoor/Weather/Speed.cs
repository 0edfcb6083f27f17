/*
 * A speed value with a unit string that converts between km/h and mi/h using 1.609344 km per mile.
 */
namespace Elmedex.Atmo.Domain.Models.AirQuality.Outdoor.Weather
{
    public class Speed : ValueWithUnit
    {
        private const double ConversionRatio = 1.609344;
        private const string ImperialUnit = "mi/h";
        private const string MetricUnit = "km/h";

        public Speed()
        {

        }

        public Speed(double value, string unit)
        {
            this.Value = value;
            this.Unit = unit;
        }

        public Speed ToImperial()
        {
            // An exact, case-sensitive unit match returns this same instance; any other unit
            // counts as km/h, so 100 becomes 100 / 1.609344 ≈ 62.14 mi/h.
            if (this.Unit == ImperialUnit)
            {
                return this;
            }

            return new Speed(this.Value / ConversionRatio, ImperialUnit);
        }

        public Speed ToMetric()
        {
            if (this.Unit == MetricUnit)
            {
                return this;
            }

            return new Speed(this.Value * ConversionRatio, MetricUnit);

        }
    }
}
