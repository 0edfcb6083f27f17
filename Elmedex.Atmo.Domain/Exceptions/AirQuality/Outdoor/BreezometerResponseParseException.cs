/*
 * Exception that carries a message about a Breezometer response that could not be parsed.
 */
using System;

namespace Elmedex.Atmo.Domain.Exceptions.AirQuality.Outdoor
{
    public class BreezometerResponseParseException : Exception
    {
        public BreezometerResponseParseException(string message) : base(message)
        {

        }
    }
}
