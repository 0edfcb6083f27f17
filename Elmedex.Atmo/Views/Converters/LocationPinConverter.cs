/*
 * Turns a single AirQualityLocationViewModel, or an IList of them, into location pins via
 * ToLocationPin; any other value passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality.Location;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Converters
{
    public class LocationPinConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is AirQualityLocationViewModel vm)
            {
                return vm.ToLocationPin();
            }

            // Matches only lists typed as IList<AirQualityLocationViewModel>; the result is a new
            // List, so later changes to the source list are not reflected in it.
            if(value is IList<AirQualityLocationViewModel> vms)
            {
                return vms.Select(x => x.ToLocationPin()).ToList();
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only.
            throw new NotImplementedException($"{nameof(LocationPinConverter)} is a one-way converter");
        }
    }
}
