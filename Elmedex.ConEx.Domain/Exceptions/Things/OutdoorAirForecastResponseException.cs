/*
 * Exception type for outdoor-air forecast responses, offering the three standard Exception
 * constructors: no arguments, a message, or a message with an inner exception.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.Things
{
    public class OutdoorAirForecastResponseException : Exception
    {
        public OutdoorAirForecastResponseException()
            : base()
        {
        }

        public OutdoorAirForecastResponseException(string message) : base(message)
        {
        }

        public OutdoorAirForecastResponseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
