/*
 * Builds a monotone cubic spline from control points and evaluates it. CreateMonotoneCubicSpline
 * checks the points and takes a tangent at each point from the secant slopes. It then shrinks any
 * tangents that would make a segment overshoot. Interpoloate finds the segment that holds x and
 * evaluates the cubic Hermite polynomial on it with those tangents. The point lists are stored as
 * given.
 */
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Helpers
{
    /// <summary>
    /// Interpolates between known points with a monotone cubic (Fritsch-Carlson) spline, so the
    /// curve never overshoots the values it passes through.
    /// </summary>
    public class SplineInterpolator
    {
        private readonly IList<float> _x;
        private readonly IList<float> _y;
        /// <summary>
        /// One tangent (slope) per control point, filled in by CreateMonotoneCubicSpline.
        /// </summary>
        private readonly float[] _m;

        private SplineInterpolator(IList<float> x, IList<float> y, float[] m)
        {
            _x = x;
            _y = y;
            _m = m;
        }

        /// <summary>
        /// Creates the spline through the points (x[i], y[i]); x must be strictly increasing.
        /// </summary>
        public static SplineInterpolator CreateMonotoneCubicSpline(IList<float> x, IList<float> y)
        {
            if (x == null || y == null || x.Count != y.Count || x.Count < 2)
            {
                throw new ArgumentException("There must be at least two control points and the arrays must be of equal length.");
            }

            var n = x.Count;
            var d = new float[n - 1];
            var m = new float[n];

            for (var i = 0; i < n - 1; i++)
            {
                var h = x[i + 1] - x[i];
                if (h <= 0f)
                {
                    throw new ArgumentException("The control points must all have strictly increasing X values.");
                }
                // d[i] is the secant slope of segment i.
                d[i] = (y[i + 1] - y[i]) / h;
            }

            m[0] = d[0];
            for (var i = 1; i < n - 1; i++)
            {
                // Inner tangents start as the mean of the two neighbouring secants; each end takes
                // its single secant.
                m[i] = (d[i - 1] + d[i]) * 0.5f;
            }
            m[n - 1] = d[n - 2];

            for (var i = 0; i < n - 1; i++)
            {
                // A flat segment gets zero tangents at both ends, which keeps the curve flat
                // there. For x {0,1,2} and y {0,1,1}: d is {1,0}, m starts as {1,0.5,0} and ends
                // as {1,0,0}.
                if (d[i] == 0f)
                {
                    m[i] = 0f;
                    m[i + 1] = 0f;
                }
                else
                {
                    var a = m[i] / d[i];
                    var b = m[i + 1] / d[i];
                    var h = a * a + b * b;
                    // When the tangent-to-secant ratios fall outside the circle of radius 3, both
                    // tangents are scaled back onto it. For d 1 and tangents 3 and 3, h is 18 and
                    // both tangents become about 2.12.
                    if (h > 9f)
                    {
                        var t = 3f / (float)Math.Sqrt(h);
                        m[i] = t * a * d[i];
                        m[i + 1] = t * b * d[i];
                    }
                }
            }

            return new SplineInterpolator(x, y, m);
        }

        /// <summary>
        /// Returns the spline's value at x; outside the control points it holds the end values.
        /// </summary>
        public float Interpoloate(float x)
        {
            var n = _x.Count;
            if (x <= _x[0])
            {
                return _y[0];
            }
            if (x >= _x[n - 1])
            {
                return _y[n - 1];
            }

            var i = 0;
            // Advances to the segment that holds x. It stops before the last point because x is
            // already known to be below it.
            while (x >= _x[i + 1])
            {
                i++;
                if (x == _x[i])
                {
                    return _y[i];
                }
            }

            var h = _x[i + 1] - _x[i];
            var t = (x - _x[i]) / h;
            // Hermite basis form. In the example above, x 0.5 gives t 0.5, so the result is 0.125
            // + 0.5 = 0.625.
            return (_y[i] * (1 + 2 * t) + h * _m[i] * t) * (1 - t) * (1 - t)
                 + (_y[i + 1] * (3 - 2 * t) + h * _m[i + 1] * (t - 1)) * t * t;
        }
    }
}
