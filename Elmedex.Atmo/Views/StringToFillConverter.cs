/*
 * Binding converter that turns any bound value into a shape fill by passing its ToString text
 * through one shared ShapeFillTypeConverter, so bindings accept the same comma-separated color
 * text as markup. A null value yields a null fill, and ConvertBack always returns null.
 * ProvideValue returns the instance itself, so it can be used inline in markup without a resource
 * entry.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views {
    public class StringToFillConverter : IMarkupExtension, IValueConverter {
        /// <summary>
        /// ShapeFillTypeConverter holds no fields, so one static instance can serve every
        /// conversion.
        /// </summary>
        private static readonly ShapeFillTypeConverter _converter;

        static StringToFillConverter() {
            _converter = new ShapeFillTypeConverter();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) {
                return null;
            }

            var valueString = value.ToString();
            return _converter.ConvertFromInvariantString(valueString);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return null;
        }

        public object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
