/*
 * Turns a wind bearing in degrees into a localized eight-point compass label fetched from the
 * static ReplicatedContentService. The bearing is reduced modulo 360 and compared against
 * 45-degree sectors centred on each point, so N covers values below 22.5 and from 337.5 upward.
 * Non-double values are returned unchanged.
 */
using System;
using System.Globalization;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Converters
{
    public class CompassPointConverter : IValueConverter
    {
        /// <summary>
        /// Static and shared by every instance; it must be assigned before a double reaches
        /// Convert, or the GetString calls throw NullReferenceException.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is double degrees))
            {
                return value;
            }

            // The C# remainder keeps the sign of the dividend: 370 gives 10 (N) and 200 gives S,
            // but -90 stays -90, which is below 22.5 and so also gives N.
            var wind = degrees % 360;
            if (wind < 22.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_N");
            }
            else if (wind < 67.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_NE");
            }
            else if (wind < 112.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_E");
            }
            else if (wind < 157.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_SE");
            }
            else if (wind < 202.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_S");
            }
            else if (wind < 247.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_SW");
            }
            else if (wind < 292.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_W");
            }
            else if (wind < 337.5)
            {
                return ReplicatedContentService.GetString("Label_WindDirection_NW");
            }

            // Covers 337.5 up to 360, and also NaN, since NaN fails every comparison above.
            return ReplicatedContentService.GetString("Label_WindDirection_N");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only.
            throw new NotImplementedException(GetType().Name + " is a one-way converter");
        }
    }
}
