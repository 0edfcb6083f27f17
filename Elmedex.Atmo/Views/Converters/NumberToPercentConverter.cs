/*
 * Divides a bound number by a bindable Denominator (default 100) to produce a fraction. For
 * example, 45 becomes 0.45.
 */
namespace Elmedex.Atmo.Views.Converters
{
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class NumberToPercentConverter : BindableObject, IValueConverter
    {
        /// <summary>
        /// Being bindable, the denominator can itself come from a binding. A value of 0 makes the
        /// result infinity, or NaN for an input of 0.
        /// </summary>
        public static readonly BindableProperty DenominatorProperty =
            BindableProperty.Create(
                nameof(Denominator), typeof(double), typeof(NumberToPercentConverter), 100.0, BindingMode.OneWay);

        public double Denominator
        {
            get => (double)this.GetValue(DenominatorProperty);
            set => this.SetValue(DenominatorProperty, value);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double number;
            switch (value)
            {
                case double f:
                    number = f;
                    break;
                default:
                    // Values that are not doubles, such as an int or a string, are parsed from
                    // ToString with the current culture. For example, int 45 becomes 45.0.
                    // Anything unparseable, including null, is passed through unchanged.
                    if (!Double.TryParse(value?.ToString(), out number))
                    {
                        return value;
                    }
                    break;
            }

            return number / this.Denominator;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
