/*
 * A closed interval: Contains includes both ends, so Range(1, 3) contains both 1 and 3. NaN never
 * falls inside, and neither does any value when the bounds are inverted.
 */
using System;
namespace Elmedex.ConEx.Domain.Util
{
    public class Range
    {
        public double Minimum { get; private set; }

        public double Maximum { get; private set; }

        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public bool Contains(double value) =>
            Minimum <= value && value <= Maximum;
    }
}
