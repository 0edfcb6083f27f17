/*
 * Turns indoor air quality readings into chart data: axis tick times, continuous time ranges
 * separated at gaps, and interpolated plot points. GenerateNativePoints groups readings into
 * domains with GenerateDomains. It walks those domains newest first so a live reading can be
 * appended to the latest one. It then fills each domain with monotone cubic spline points between
 * consecutive readings. X, Y and point objects all come from caller-supplied functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmedex.Atmo.Domain.Models.AirQuality;
using Elmedex.ConEx.Services.Helpers;

namespace Elmedex.Atmo.Services.Helpers
{
    public static class IndoorAirQualityChartHelper
    {
        /// <summary>
        /// Base tick spacing and the minimum distance of a tick from either end, in minutes, before
        /// scaling.
        /// </summary>
        private const int IntervalMinutes = 120;
        private const int MinIntervalMinutes = 70;
        public static IEnumerable<DateTime> GenerateTickTimes(DateTime start, DateTime end, float scale = 1f)
        {
            var times = new List<DateTime>();

            // Spacing is divided by scale and rounded up to whole hours; e.g. scale 2 gives
            // 120/2/60 = 1 hour, and scale 1.5 gives 1.33, rounded up to 120 minutes.
            double restDays = Math.Ceiling(IntervalMinutes / scale / 60) * 60;
            // The minimum gap is rounded up to tens of minutes; e.g. scale 2 gives 35, rounded up
            // to 40.
            double min = Math.Ceiling(MinIntervalMinutes / scale / 10) * 10;

            var interval = TimeSpan.FromMinutes(restDays);
            var minInterval = TimeSpan.FromMinutes(min);

            // Start and end are always included, and the list is not sorted: start, end, then
            // ticks in descending order.
            times.Add(start);

            times.Add(end);

            // Rounds end down to a multiple of the interval counted from DateTime tick zero; e.g.
            // an end of 13:45 with 120 minutes gives 12:00.
            var tickDate = new DateTime((end.Ticks / interval.Ticks) * interval.Ticks);

            while (tickDate > start)
            {
                // No tick is kept within minInterval of either end, which also keeps a tick equal
                // to end from being added twice. E.g. with start 09:10, end 13:45 and 70 minutes,
                // 12:00 is kept but 10:00, only 50 minutes after start, is skipped.
                if (((tickDate - start) >= minInterval) && ((end - tickDate) >= minInterval))
                {
                    times.Add(tickDate);
                }

                tickDate -= interval;
            }

            return times;
        }

        /// <summary>
        /// Sorts the times and splits them wherever neighbours are more than interval apart,
        /// returning the first and last time of each run. E.g. 10:00, 10:05 and 10:30 with 10
        /// minutes give (10:00, 10:05) and (10:30, 10:30).
        /// </summary>
        public static IEnumerable<Tuple<DateTime, DateTime>> GenerateDomains(TimeSpan interval, IEnumerable<DateTime> times)
        {
            var domains = new List<Tuple<DateTime, DateTime>>();

            var orderedTimes = times.OrderBy(x => x);
            DateTime lastDate = default(DateTime);
            DateTime firstDate = default(DateTime);
            foreach (var time in orderedTimes)
            {
                if (lastDate == default(DateTime))
                {
                    firstDate = time;
                }
                else
                {
                    // A gap exactly equal to interval keeps the times in the same domain; only a
                    // larger gap splits them.
                    if ((time - lastDate).Ticks > interval.Ticks)
                    {
                        domains.Add(new Tuple<DateTime, DateTime>(firstDate, lastDate));
                        firstDate = time;
                    }
                }
                lastDate = time;
            }
            // Empty input never sets lastDate, so no domain is added and the list stays empty.
            if (lastDate != default(DateTime))
            {
                domains.Add(new Tuple<DateTime, DateTime>(firstDate, lastDate));
            }
            return domains;
        }

        /// <summary>
        /// Returns one point list per domain, keyed by getX of that domain's last reading; null or
        /// empty data gives an empty dictionary.
        /// </summary>
        public static IDictionary<float, IList<T>> GenerateNativePoints<T>(TimeSpan interval, IList<IndoorAirQualityDataPoint> data, IndoorAirQualityDataPoint currentPoint, float numInterpolatedPoints, Func<DateTime, float> getX, Func<double, float> getY, Func<float, float, T> createNativePoint)
        {
            var retVal = new Dictionary<float, IList<T>>();

            if (data == null || !data.Any())
                return retVal;

            // ToDictionary throws ArgumentException if two readings share the same DateTime.
            var dataDict = data.ToDictionary(x => x.DateTime, x => (double)x.AirQuality);

            var domains = GenerateDomains(interval, dataDict.Keys);

            bool first = true;
            //go backwards in time so that the live point can be plotted
            foreach (var domain in domains.OrderByDescending(x => x.Item2))
            {
                var nativePoints = new List<T>();
                var startTime = domain.Item1;
                var endTime = domain.Item2;

                var dataPoints = new List<float>();
                var dataPointsQ = new List<float>();

                foreach (var time in dataDict.Keys.Where(t => t >= startTime && t <= endTime).OrderBy(t => t))
                {
                    var value = dataDict[time];
                    var x = getX(time);
                    var y = getY(value);

                    dataPoints.Add(x);
                    dataPointsQ.Add(y);
                }

                // The live reading is appended only when it is under 20 minutes past the domain's
                // last reading and not equal to it. first stays true when this test fails, so the
                // next older domain is tested as well.
                if (first && currentPoint != null && currentPoint.DateTime != endTime && (currentPoint.DateTime - endTime) < TimeSpan.FromMinutes(20))
                {
                    dataPoints.Add(getX(currentPoint.DateTime));
                    dataPointsQ.Add(getY(currentPoint.AirQuality));
                    first = false;
                }

                if (dataPoints.Count == 0)
                {
                    continue;
                }

                // A spline needs at least two points, so a lone reading is emitted as-is.
                if (dataPoints.Count < 2)
                {
                    var x = dataPoints[0];
                    var y = dataPointsQ[0];
                    nativePoints.Add(createNativePoint(x, y));
                }
                else
                {
                    var interpolator = SplineInterpolator.CreateMonotoneCubicSpline(dataPoints, dataPointsQ);

                    for (int i = 0; i < dataPoints.Count - 1; ++i)
                    {
                        var startX = dataPoints[i];
                        var endX = dataPoints[i + 1];

                        // Each segment is cut into numInterpolatedPoints steps; e.g. x from 0 to
                        // 10 with 4 gives points at 0, 2.5, 5, 7.5 and 10. The shared endpoint is
                        // emitted again as the next segment's start.
                        var interpDelta = (endX - startX) / numInterpolatedPoints;
                        var start = startX;
                        while (start <= endX)
                        {
                            var y = interpolator.Interpoloate(start);
                            nativePoints.Add(createNativePoint(start, y));
                            start += interpDelta;
                        }
                    }
                }

                retVal[getX(endTime)] = nativePoints;
            }

            return retVal;
        }
    }
}
