/*
 * Converts Unix-epoch timestamps to UTC DateTimes and back, and rounds DateTimes to interval
 * multiples using tick arithmetic.
 */
using System;

namespace Elmedex.ConEx.Domain.Extensions
{
    public static class DateTimeExtensions
    {
        private static readonly DateTime Epoch0 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime ToEpochDateTime(this long timestamp)
        {
            try
            {
                // Negative timestamps clamp to the epoch itself rather than producing dates before
                // 1970.
                if (timestamp < 0)
                    return Epoch0;
                return Epoch0.AddSeconds(timestamp);
            }
            catch (ArgumentOutOfRangeException)
            {
                // AddSeconds throws past year 9999, so such values are treated as milliseconds:
                // 1700000000000 is too many seconds and becomes 1700000000 seconds.
                return Epoch0.AddSeconds(timestamp/1000);
            }
        }

        public static DateTime ToEpochDateTime(this int timestamp)
        {
            return ToEpochDateTime((long)timestamp);
        }

        public static int ToEpochTimestamp(this DateTime date)
        {
            // The int cast truncates the result, and Subtract ignores Kind, so a local date is
            // treated as UTC.
            return (int)date.Subtract(Epoch0).TotalSeconds;
        }

        public static DateTime RoundDown(this DateTime date, TimeSpan interval)
        {
            // Integer division drops the remainder, so 10:07 with a 5-minute interval gives 10:05;
            // a zero interval throws.
            return new DateTime(date.Ticks / interval.Ticks * interval.Ticks, date.Kind);
        }

        public static DateTime RoundUp(this DateTime date, TimeSpan interval)
        {
            return new DateTime((long)Math.Ceiling((double)date.Ticks / interval.Ticks) * interval.Ticks, date.Kind);
        }

        public static DateTime Round(this DateTime date, TimeSpan interval)
        {
            return new DateTime((long)Math.Round((double)date.Ticks / interval.Ticks) * interval.Ticks, date.Kind);
        }
    }
}
